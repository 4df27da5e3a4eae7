using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LanScanner;
using Xunit;
using static FastLanScanner;

public class OnvifTests
{
    static T get<T>(Form f, string name) where T : Control { return TestEnv.Find<T>(f, name); }

    static void start(FormOnvif o, string user, string pass)
    {
        get<ComboBox>(o, "comboBoxUser").Text = user;
        get<TextBox>(o, "textBoxPass").Text = pass;
        TestEnv.Click(o, "buttonStart");
    }

    [Fact]
    public void OnvifStreamsWriteTheCamerasPageAfterAWrongThenTheRightPassword()
    {
        ProgramRun.FirstStart();
        var camera = ProgramRun.StandIn("camera.py", "127.0.0.5", 80, "admin", "admin123");
        string logAfterWrong = null;
        try
        {
            Func<FormMain> main = () => Application.OpenForms.OfType<FormMain>().First();
            ProgramRun.Run(f =>
            {
                f.scanRange = "127.0.0.5/32";
                ProgramRun.MenuItem(f, "scanToolStripMenuItem").PerformClick();
            }, () => !main().scanning && main().dataGridView1.Rows.Count == 1, f =>
            {
                var cam = (DeviceInfo)f.dataGridView1.Rows[0].Tag;
                Assert.True(cam.IsOnvif);
                f.dataGridView1.CurrentCell = f.dataGridView1.Rows[0].Cells[0];
                TestEnv.WhenShown<FormOnvif>(o =>
                {
                    Assert.Equal("http://127.0.0.5/onvif/device_service", get<TextBox>(o, "textBoxUrl").Text);
                    start(o, "admin", "wrong");
                    var log = get<TextBox>(o, "txtLog");
                    Assert.True(ProgramRun.WaitFor(() => log.Text.Contains("Authorization error – tasks terminated"), 20000));
                    logAfterWrong = log.Text;
                    start(o, "admin", "admin123");
                });
                f.defaultAction = FormMain.DEFAULT_ACTION.OPEN_ONVIF_OR_HTTP;
                f.runDefaultAction();

                Assert.True(ProgramRun.WaitFor(() => ProgramRun.Recorded().Contains("onvif.html")));
                string page = File.ReadAllText(Path.Combine(FormMain.onvifWebPageDir, "onvif.html"));
                Assert.Contains("MAIN", page);
                Assert.Contains("SUB", page);
                Assert.Contains("rtsp://admin:admin123@127.0.0.5:554/Streaming/Channels/101", page);
                Assert.Contains("rtsp://admin:admin123@127.0.0.5:554/Streaming/Channels/102", page);
                Assert.Contains("mainStream (1920x1080)", page);
                Assert.Contains("thumb_1.jpg", page);
                Assert.True(new FileInfo(Path.Combine(FormMain.onvifWebPageDir, "thumb_1.jpg")).Length > 100);

                // the menu shows the page again
                File.Delete(ProgramRun.Record);
                ProgramRun.MenuItem(f, "pokażOknoKamerOnvifToolStripMenuItem").PerformClick();
                Assert.True(ProgramRun.WaitFor(() => ProgramRun.Recorded().Contains("onvif.html")));
            });
        }
        finally
        {
            camera.Kill();
        }
        Assert.DoesNotContain("MAIN", logAfterWrong);
    }

    [Fact]
    public void AnEmptyUrlIsRefusedAndRememberSavesTheLoginOnlyForADeviceWithAMac()
    {
        ProgramRun.FirstStart();
        var camera = ProgramRun.StandIn("camera.py", "127.0.0.5", 80, "admin", "admin123");
        var noSnapshots = ProgramRun.StandIn("camera.py", "127.0.0.6", 80, "admin", "admin123", "nosnapshot");
        string urlError = null, macError = null;
        try
        {
            ProgramRun.Run(f =>
            {
                // an empty URL
                TestEnv.WhenShown<FormOnvif>(o =>
                {
                    get<TextBox>(o, "textBoxUrl").Text = "";
                    start(o, "admin", "admin123");
                    urlError = TestEnv.Error(o, "textBoxUrl");
                    o.Close();
                });
                using (var o = new FormOnvif(f, "http://127.0.0.5/onvif/device_service", "00:11:22:33:44:05"))
                    o.ShowDialog(f);

                // Remember, on a device with a MAC: the login is saved with its MAC
                TestEnv.WhenShown<FormOnvif>(o =>
                {
                    get<CheckBox>(o, "checkBoxRemember").Checked = true;
                    TestEnv.Each<FormAddCredentials>(a => { get<TextBox>(a, "xTextDisplayName").Text = "cam5"; TestEnv.Click(a, "xButtonOK"); });
                    start(o, "admin", "admin123");
                });
                using (var o = new FormOnvif(f, "http://127.0.0.5/onvif/device_service", "00:11:22:33:44:05"))
                    Assert.Equal(DialogResult.OK, o.ShowDialog(f));
                Assert.Equal("admin123", f.cred.FindByMAC("00:11:22:33:44:05").Pass);

                // the stored login is chosen and its out-of-date password corrected in the box
                f.cred.FindByMAC("00:11:22:33:44:05").Pass = "old";
                TestEnv.WhenShown<FormOnvif>(o =>
                {
                    Assert.Equal("old", get<TextBox>(o, "textBoxPass").Text);
                    get<TextBox>(o, "textBoxPass").Text = "admin123";
                    TestEnv.Click(o, "buttonStart");
                    if (!ProgramRun.WaitFor(() => o.DialogResult == DialogResult.OK, 20000)) o.Close();
                });
                using (var o = new FormOnvif(f, "http://127.0.0.5/onvif/device_service", "00:11:22:33:44:05"))
                    Assert.Equal(DialogResult.OK, o.ShowDialog(f));
                Assert.Equal("admin123", f.cred.FindByMAC("00:11:22:33:44:05").Pass);

                // a camera without snapshots still gets its page
                TestEnv.WhenShown<FormOnvif>(o =>
                {
                    get<CheckBox>(o, "checkBoxRemember").Checked = false;
                    start(o, "admin", "admin123");
                    if (!ProgramRun.WaitFor(() => o.DialogResult == DialogResult.OK, 20000)) o.Close();
                });
                using (var o = new FormOnvif(f, "http://127.0.0.6/onvif/device_service", ""))
                    Assert.Equal(DialogResult.OK, o.ShowDialog(f));
                Assert.Contains("rtsp://admin:admin123@127.0.0.6:554/Streaming/Channels/102", File.ReadAllText(Path.Combine(FormMain.onvifWebPageDir, "onvif.html")));

                // on a loopback address without a MAC, FormAddCredentials refuses it
                TestEnv.WhenShown<FormOnvif>(o =>
                {
                    get<CheckBox>(o, "checkBoxRemember").Checked = true;
                    TestEnv.Each<FormAddCredentials>(a =>
                    {
                        get<TextBox>(a, "xTextDisplayName").Text = "lo";
                        TestEnv.Click(a, "xButtonOK");
                        macError = TestEnv.Error(a, "xTextMac");
                        TestEnv.Click(a, "xButtonCancel");
                    });
                    start(o, "admin", "admin123");
                });
                using (var o = new FormOnvif(f, "http://127.0.0.5/onvif/device_service", ""))
                    o.ShowDialog(f);
                Assert.Single(f.cred.Items);
            });
        }
        finally
        {
            camera.Kill();
            noSnapshots.Kill();
        }
        Assert.Equal("Please enter the ONVIF camera URL.", urlError);
        Assert.Equal("Invalid or missing MAC address format.", macError);
    }

    static FormOnvif.OnvifChannel channel(string name, string snapshot, params string[] urls)
    {
        var c = new FormOnvif.OnvifChannel { DisplayName = name, LocalSnapshot = snapshot };
        c.Streams.AddRange(urls.Select((u, i) => new FormOnvif.OnvifStream { Url = u, Type = i == 0 ? "MAIN" : "SUB", ProfileName = "p" + i }));
        return c;
    }

    [Fact]
    public void TheCamerasPageHasABlockPerChannelAndEncodesItsTexts()
    {
        Assert.Equal("", OnvifToWeb.BuildOnvifWebPage(new List<FormOnvif.OnvifChannel>(), "u", "p"));
        var page = OnvifToWeb.BuildOnvifWebPage(new List<FormOnvif.OnvifChannel>
        {
            channel("Cam <1>", "thumb_1.jpg", "rtsp://10.0.0.1:554/a", "rtsp://10.0.0.1:554/b"),
            channel("Cam 2", "", "rtsp://10.0.0.2/x")
        }, "us@r", "p&ss");
        Assert.Contains("Cam &lt;1&gt;", page);
        Assert.Contains("src='thumb_1.jpg'", page);
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(page, "<img"));
        Assert.Contains("rtsp://us%40r:p%26ss@10.0.0.1:554/a", page);
        Assert.Contains("rtsp://us%40r:p%26ss@10.0.0.2/x", page);
        Assert.Equal(3, System.Text.RegularExpressions.Regex.Matches(page, "copyToClipboard\\('").Count);
        // without a user the addresses stay as they are
        Assert.Contains("'rtsp://10.0.0.2/x'", OnvifToWeb.BuildOnvifWebPage(new List<FormOnvif.OnvifChannel> { channel("c", "", "rtsp://10.0.0.2/x") }, "", ""));
    }
}
