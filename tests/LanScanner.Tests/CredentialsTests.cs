using System;
using System.Linq;
using DrareTor.PASS;
using LanScanner;
using LanScanner.ONVIF;
using Xunit;
using static FastLanScanner;

public class CredentialsTests
{
    static T get<T>(Form f, string name) where T : Control { return TestEnv.Find<T>(f, name); }

    internal static DataGridViewRow addDevice(FormMain f, string ip, string mac)
    {
        int i = f.dataGridView1.Rows.Add(ip, mac);
        var row = f.dataGridView1.Rows[i];
        row.Tag = new DeviceInfo { Ip = ip, Mac = mac, IsAlive = true, Probe = ProbeResult.Http80 };
        f.dataGridView1.CurrentCell = row.Cells[0];
        return row;
    }

    internal static void rowMenu(FormMain f, string item)
    {
        f.dataGridView1.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Name == item).PerformClick();
    }

    internal static Action<FormAddCredentials> fill(string name, string user, string pass, string mac, Action<FormAddCredentials> after = null)
    {
        return a =>
        {
            whole(a);
            if (name != null) get<TextBox>(a, "xTextDisplayName").Text = name;
            if (user != null) get<TextBox>(a, "xTextUser").Text = user;
            if (pass != null) get<TextBox>(a, "xTextPass").Text = pass;
            if (mac != null) get<TextBox>(a, "xTextMac").Text = mac;
            TestEnv.Click(a, "xButtonOK");
            after?.Invoke(a);
        };
    }

    /// <summary>
    /// The dialog shows its buttons, whatever size was saved for it. A cut-off dialog fails the run
    /// after its steps, which go on.
    /// </summary>
    static void whole(FormAddCredentials a)
    {
        if (a.ClientSize.Height < get<Control>(a, "xButtonOK").Bottom && TestEnv.callbackError == null)
            TestEnv.callbackError = new Exception("the dialog is cut off at " + a.ClientSize);
    }

    static void inEditor(FormMain f, Action<FormPassEditor> work)
    {
        TestEnv.WhenShown<FormConfig>(c =>
        {
            TestEnv.WhenShown(work);
            TestEnv.Click(c, "xButtonSavedOnvifPasswords");
            TestEnv.Click(c, "xButtonCancel");
        });
        ProgramRun.MenuItem(f, "settingsToolStripMenuItem").PerformClick();
    }

    [Fact]
    public void EditorAddsEditsDeletesShowsAndSaves()
    {
        ProgramRun.FirstStart();
        string duplicate = null;
        ProgramRun.Run(f =>
        {
            f.cred.Add("cam1", "admin", "pw1", "00:11:22:33:44:01");
            inEditor(f, e =>
            {
                var grid = get<DataGridView>(e, "dataGridView1");
                TestEnv.Each(fill("cam2", "root", "pw2", "00:11:22:33:44:02"));
                TestEnv.Click(e, "xButtonAdd");
                Assert.Equal(2, grid.Rows.Count);

                TestEnv.Each(fill("CAM1", "x", "y", "", a => { duplicate = TestEnv.Error(a, "xTextDisplayName"); TestEnv.Click(a, "xButtonCancel"); }));
                TestEnv.Click(e, "xButtonAdd");
                Assert.Equal(2, grid.Rows.Count);

                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                TestEnv.Each(fill(null, "root2", null, null));
                TestEnv.Click(e, "xButtonEdit");
                Assert.Equal("root2", grid.Rows[1].Cells["user"].Value);

                Assert.Equal("●●●", grid.Rows[0].Cells["password"].FormattedValue);
                get<CheckBox>(e, "checkBoxShowPasswords").Checked = true;
                Assert.Equal("pw1", grid.Rows[0].Cells["password"].FormattedValue);

                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                TestEnv.Answer("Yes");
                TestEnv.Click(e, "xButtonClear");
                Assert.Equal(1, grid.Rows.Count);
                TestEnv.Click(e, "xButtonOK");
            });
            Assert.Equal("This name already exists.", duplicate);
            Assert.Equal(new[] { "cam2" }, f.cred.Items.Select(c => c.DisplayedName));
            Assert.Equal("root2", f.cred.Items[0].User);
            Assert.Equal("root2", f.cred.FindByMAC("00:11:22:33:44:02").User);
        });
    }

    [Fact]
    public void EditorRefusesThe101stEntryAndAsksBeforeDroppingChanges()
    {
        ProgramRun.FirstStart();
        string warning = null;
        ProgramRun.Run(f =>
        {
            for (int i = 0; i < 100; i++)
                f.cred.Add("cam" + i, "u", "p", "", true);
            f.cred.SAVE();
            inEditor(f, e =>
            {
                var grid = get<DataGridView>(e, "dataGridView1");
                TestEnv.Each<FastQuestion>(q => { warning = get<Label>(q, "labelMessage").Text; q.AcceptButton.PerformClick(); });
                TestEnv.Click(e, "xButtonAdd");
                Assert.Equal(100, grid.Rows.Count);

                TestEnv.Answer("Yes");
                TestEnv.Click(e, "xButtonClearAll");
                Assert.Equal(0, grid.Rows.Count);
                // closing with changes: return, then discard
                TestEnv.Answer("Yes, return to editing (I'll save manually).");
                e.Close();
                Assert.True(e.Visible);
                TestEnv.Answer("No, discard all changes.");
                e.Close();
            });
            Assert.Equal(100, f.cred.Items.Count);

            // all deleted and OK: the empty list is saved and the editor closes
            inEditor(f, e =>
            {
                TestEnv.Answer("Yes");
                TestEnv.Click(e, "xButtonClearAll");
                TestEnv.Click(e, "xButtonOK");
                if (e.DialogResult != DialogResult.OK) { TestEnv.Answer("No, discard all changes."); e.Close(); }
            });
            Assert.DoesNotContain("cam0", PROCKI.decode(Config.ReadMultiLineValue("OnvifCredentials", "credentials").Substring(4)));
        });
        Assert.Contains("The maximum number of passwords is 100.", warning);
    }

    [Fact]
    public void CredentialsAreSavedForADeviceNewOrAddedToAnExistingLogin()
    {
        ProgramRun.FirstStart();
        string badMac = null;
        ProgramRun.Run(f =>
        {
            addDevice(f, "127.0.0.9", "00:11:22:33:44:09");
            // made larger by the user: its next opening still fits its fields and buttons
            TestEnv.Each<FormAddCredentials>(a => { a.Height += 150; fill("dev9", "u9", "p9", null)(a); });
            rowMenu(f, "saveCredentialsToolStripMenuItem");
            Assert.Equal("u9", f.cred.FindByMAC("00:11:22:33:44:09").User);

            Action<FormAddCredentials> pickDev9 = a =>
            {
                whole(a);
                get<RadioButton>(a, "xRadioButtonAddToExisting").Checked = true;
                var combo = get<ComboBox>(a, "comboBoxDisplayName");
                combo.SelectedIndex = combo.Items.Cast<object>().ToList().FindIndex(o => o.ToString().Contains("dev9"));
            };
            // picked, then cancelled: the login keeps its MACs
            addDevice(f, "127.0.0.12", "00:11:22:33:44:12");
            TestEnv.Each<FormAddCredentials>(a => { pickDev9(a); TestEnv.Click(a, "xButtonCancel"); });
            rowMenu(f, "saveCredentialsToolStripMenuItem");
            Assert.Null(f.cred.FindByMAC("00:11:22:33:44:12"));

            // the MAC list, edited before OK, is the one stored
            addDevice(f, "127.0.0.10", "00:11:22:33:44:10");
            TestEnv.Each<FormAddCredentials>(a =>
            {
                pickDev9(a);
                get<TextBox>(a, "xTextMac").Text += ", 00-11-22-33-44-11";
                TestEnv.Click(a, "xButtonOK");
            });
            rowMenu(f, "saveCredentialsToolStripMenuItem");
            Assert.Equal("dev9", f.cred.FindByMAC("00:11:22:33:44:10").DisplayedName);
            Assert.Equal("dev9", f.cred.FindByMAC("00:11:22:33:44:11").DisplayedName);
            Assert.Single(f.cred.Items);

            addDevice(f, "127.0.0.1", "");
            TestEnv.Each(fill("lo", "u", "p", null, a => { badMac = TestEnv.Error(a, "xTextMac"); TestEnv.Click(a, "xButtonCancel"); }));
            rowMenu(f, "saveCredentialsToolStripMenuItem");
            Assert.Single(f.cred.Items);
        });
        Assert.Equal("Invalid or missing MAC address format.", badMac);
    }

    [Fact]
    public void TheGlobalWebAdminIsSetUsedAndCleared()
    {
        ProgramRun.FirstStart();
        string userError = null, passError = null;
        ProgramRun.Run(f =>
        {
            TestEnv.WhenShown<FormConfig>(c =>
            {
                TestEnv.Each<FormNewWWWPass>(w =>
                {
                    get<TextBox>(w, "xTextPassword").Text = get<TextBox>(w, "xTextConfirmPassword").Text = "password";
                    TestEnv.Click(w, "xButtonOK");
                    userError = TestEnv.Error(w, "xTextUserName");
                    passError = TestEnv.Error(w, "xTextPassword");
                    get<TextBox>(w, "xTextUserName").Text = "boss";
                    get<TextBox>(w, "xTextPassword").Text = get<TextBox>(w, "xTextConfirmPassword").Text = "adm123";
                    TestEnv.Click(w, "xButtonOK");
                });
                TestEnv.Click(c, "xButtonSetGlobalWWWadmin");
                get<CheckBox>(c, "xCheckBoxuseGlobalAdminForWWW").Checked = true;
                TestEnv.Click(c, "xButtonOK");
            });
            ProgramRun.MenuItem(f, "settingsToolStripMenuItem").PerformClick();
            Assert.Equal("boss", f.cred.wwwAdmin.User);
            Assert.True(FormMain.globalAdminForWWW);

            addDevice(f, "127.0.0.5", "00:11:22:33:44:05");
            TestEnv.Answer("Yes");
            rowMenu(f, "openHttpRowToolStripMenuItem");
            Assert.True(ProgramRun.WaitFor(() => ProgramRun.Recorded() != ""));
            Assert.Equal("xdg-open http://boss:adm123@127.0.0.5", ProgramRun.Recorded().Trim());

            TestEnv.WhenShown<FormConfig>(c =>
            {
                TestEnv.Answer("Yes");
                TestEnv.Click(c, "xButtonClearGlobalWWWadmin");
                TestEnv.Click(c, "xButtonOK");
            });
            ProgramRun.MenuItem(f, "settingsToolStripMenuItem").PerformClick();
            Assert.Equal("", f.cred.wwwAdmin.User);
            FormMain.globalAdminForWWW = false;
        });
        Assert.Equal("User name can't be empty", userError);
        Assert.Equal("Password is too simple", passError);
    }

    [Fact]
    public void WebLoginsAreOfferedAndFilledAsTheOptionsSay()
    {
        ProgramRun.FirstStart();
        ProgramRun.Run(f =>
        {
            f.cred.Add("cam", "u1", "p:1", "00:11:22:33:44:05");
            addDevice(f, "127.0.0.5", "00:11:22:33:44:05");
            Func<string> open = () =>
            {
                System.IO.File.Delete(ProgramRun.Record);
                rowMenu(f, "openHttpRowToolStripMenuItem");
                ProgramRun.WaitFor(() => ProgramRun.Recorded() != "");
                return ProgramRun.Recorded().Trim();
            };
            try
            {
                FormMain.passwordsSugestionsWWW = true;
                FormMain.autoFillWWW = true;
                Assert.Equal("xdg-open http://u1:p%3A1@127.0.0.5", open());

                FormMain.autoFillWWW = false;
                TestEnv.Answer("No");
                Assert.Equal("xdg-open http://127.0.0.5", open());
                TestEnv.Answer("Yes");
                Assert.Equal("xdg-open http://u1:p%3A1@127.0.0.5", open());

                FormMain.passwordsSugestionsWWW = false;
                Assert.Equal("xdg-open http://127.0.0.5", open());
            }
            finally
            {
                FormMain.passwordsSugestionsWWW = true;
                FormMain.autoFillWWW = false;
            }
        });
    }
}
