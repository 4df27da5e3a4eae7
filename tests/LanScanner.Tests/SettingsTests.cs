using System;
using System.Linq;
using LanScanner;
using Xunit;

public class SettingsTests
{
    static T get<T>(Form f, string name) where T : Control { return TestEnv.Find<T>(f, name); }

    static void openSettings(FormMain f)
    {
        ProgramRun.MenuItem(f, "settingsToolStripMenuItem").PerformClick();
    }

    static object privateField(object o, string name)
    {
        return o.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(o);
    }

    [Fact]
    public void OkAppliesAndSavesTheSettingsAndCancelChangesNothing()
    {
        ProgramRun.FirstStart();
        bool allOnAfterDefault = false, macColumnAfterSync = true, vendorColumnAfterMinimum = true;
        ProgramRun.Run(f =>
        {
            TestEnv.WhenShown<FormConfig>(c =>
            {
                TestEnv.Click(c, "buttonDefault");
                allOnAfterDefault = new[] { "checkBox_doTcp", "checkBox_doMac", "checkBox_doHttp", "checkBox_doOnvif", "checkBox_doRDP", "checkBox_doHostname", "checkBox_doVendor" }
                    .All(n => get<CheckBox>(c, n).Checked) && !get<CheckBox>(c, "xCheckBoxScanTwice").Checked;
                TestEnv.Click(c, "xButtonFast");
                get<CheckBox>(c, "xCheckBoxScanTwice").Checked = true;
                TestEnv.Click(c, "xButtonColumnSync");
                macColumnAfterSync = get<CheckBox>(c, "xCheckBoxMAC").Checked;
                get<CheckBox>(c, "checkBox_doVendor").Checked = true;
                TestEnv.Click(c, "xButtonColumnsMinimum");
                vendorColumnAfterMinimum = get<CheckBox>(c, "xCheckBoxVendor").Checked;
                TestEnv.Click(c, "xButtonOpenHttp");
                get<CheckBox>(c, "checkBoxScanOnStart").Checked = true;
                TestEnv.Click(c, "xButtonOK");
            });
            openSettings(f);
            Assert.True(allOnAfterDefault);
            Assert.False(macColumnAfterSync);
            Assert.True(vendorColumnAfterMinimum);
            Assert.True(f.scanner._doTcp);
            Assert.False(f.scanner._doMac);
            Assert.True(f.scanner._doVendor);
            Assert.True(f.scanTwice);
            Assert.True(f.scanOnStart);
            Assert.False(f.dataGridView1.Columns["mac"].Visible);
            Assert.True(f.dataGridView1.Columns["vendor"].Visible);
            Assert.Equal(FormMain.DEFAULT_ACTION.OPEN_HTTP, f.defaultAction);
            Assert.True(ProgramRun.MenuItem(f, "openHttpToolStripMenuItem").Checked);

            // Cancel changes nothing
            TestEnv.WhenShown<FormConfig>(c =>
            {
                get<CheckBox>(c, "checkBox_doTcp").Checked = false;
                get<RadioButton>(c, "xRadioButtonOpenDetails").Checked = true;
                TestEnv.Click(c, "xButtonCancel");
            });
            openSettings(f);
            Assert.True(f.scanner._doTcp);
            Assert.Equal(FormMain.DEFAULT_ACTION.OPEN_HTTP, f.defaultAction);

            // the column reset works on the main window at once
            f.dataGridView1.Columns["vendor"].Width = 333;
            TestEnv.WhenShown<FormConfig>(c =>
            {
                TestEnv.Click(c, "xButtonResetColumns");
                TestEnv.Click(c, "xButtonCancel");
            });
            openSettings(f);
            Assert.NotEqual(333, f.dataGridView1.Columns["vendor"].Width);
        });

        // after a restart: the same settings, and the scan starts on launch
        Func<FormMain> main = () => Application.OpenForms.OfType<FormMain>().First();
        ProgramRun.Run(f => { }, () => ProgramRun.LogText().Contains("Scan finished") && !main().scanning, f =>
        {
            Assert.False(f.scanner._doMac);
            Assert.True(f.scanTwice);
            Assert.False(f.dataGridView1.Columns["mac"].Visible);
            Assert.Equal(FormMain.DEFAULT_ACTION.OPEN_HTTP, f.defaultAction);
            Assert.Equal(10, f.dataGridView1.Rows.Count);
        });
    }

    [Fact]
    public void ClearCacheEmptiesTheCachesAfterItsQuestion()
    {
        ProgramRun.FirstStart();
        ProgramRun.Run(f =>
        {
            FastLanScanner.arpCache["127.0.0.9"] = "00:11:22:33:44:55";
            FastLanScanner.hostnameCache["127.0.0.9"] = "nine";
            FastLanScanner.rdpCache["127.0.0.9"] = true;
            FastLanScanner.deviceFingerprintCache["127.0.0.9"] = new FastLanScanner.DeviceInfo { Hostname = "nine" };
            f.onvifListener.devices["127.0.0.9"] = "http://127.0.0.9/onvif/device_service";

            TestEnv.WhenShown<FormConfig>(c =>
            {
                TestEnv.Answer("No");
                TestEnv.Click(c, "xButtonClearCache");
                TestEnv.Click(c, "xButtonCancel");
            });
            openSettings(f);
            Assert.Single(FastLanScanner.hostnameCache);
            Assert.Single(f.onvifListener.devices);

            TestEnv.WhenShown<FormConfig>(c =>
            {
                TestEnv.Answer("Yes");
                TestEnv.Click(c, "xButtonClearCache");
                TestEnv.Click(c, "xButtonCancel");
            });
            openSettings(f);
            Assert.Empty(FastLanScanner.arpCache);
            Assert.Empty(FastLanScanner.hostnameCache);
            Assert.Empty(FastLanScanner.rdpCache);
            Assert.Empty(FastLanScanner.deviceFingerprintCache);
            Assert.Empty(f.onvifListener.devices);
        });
    }

    [Fact]
    public void TheLicensePageShowsItsHeadingsAndTheThirdPartyList()
    {
        ProgramRun.FirstStart();
        ProgramRun.Run(f => ProgramRun.MenuItem(f, "licenseToolStripMenuItem").PerformClick(),
            () => ProgramRun.Recorded().Contains("license.html"), f =>
            {
                string page = System.IO.File.ReadAllText(ProgramRun.Recorded().Trim().Substring("xdg-open ".Length));
                Assert.Contains("<h2>📜 License</h2>", page);
                Assert.Contains("System.Text.Json                        8.0.5   MIT License", page);
            });
    }

    [Fact]
    public void AboutShowsTheVersionTheLicenseAndTheWebLink()
    {
        ProgramRun.FirstStart();
        string version = null, license = null;
        bool updateShown = true;
        ProgramRun.Run(f =>
        {
            TestEnv.WhenShown<FormConfig>(c =>
            {
                version = get<Label>(c, "labelVer").Text;
                TestEnv.Each<FastQuestion>(q =>
                {
                    license = TestEnv.Find<Label>(q, "labelMessage").Text;
                    q.AcceptButton.PerformClick();
                });
                c.GetType().GetMethod("linkLabelLicense_LinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(c, new object[] { null, null });
                c.GetType().GetMethod("linkLabel1_LinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(c, new object[] { null, null });
                // the update check finds no server and stays silent
                var worker = (System.ComponentModel.BackgroundWorker)privateField(c, "backgroundWorker1");
                ProgramRun.WaitFor(() => !worker.IsBusy, 8000);
                Application.DoEvents();
                updateShown = get<LinkLabel>(c, "labelUpdates").Visible;
                TestEnv.Click(c, "xButtonCancel");
            });
            openSettings(f);
        });
        Assert.Equal("ver.: " + Program.AppVersion, version);
        Assert.Contains("as is", license);
        Assert.False(updateShown);
        Assert.True(ProgramRun.WaitFor(() => ProgramRun.Recorded().Contains("xdg-open https://valdatia.example/lanscanner")));
    }
}
