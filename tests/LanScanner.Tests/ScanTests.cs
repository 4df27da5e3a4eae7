using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using DrareTor;
using LanScanner;
using LanScanner.Classes;
using Xunit;
using static FastLanScanner;

public class ScanTests
{
    static DeviceInfo row(FormMain f, string ip)
    {
        return f.dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => (DeviceInfo)r.Tag).First(d => d.Ip == ip);
    }

    static void select(FormMain f, string ip)
    {
        var r = f.dataGridView1.Rows.Cast<DataGridViewRow>().First(x => ((DeviceInfo)x.Tag).Ip == ip);
        f.dataGridView1.CurrentCell = r.Cells[0];
    }

    static ToolStripItem rowItem(FormMain f, string name)
    {
        return f.dataGridView1.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Name == name);
    }

    [Fact]
    public void ScanFindsTheStandInsAndTheRowActionsReachTheirResults()
    {
        ProgramRun.FirstStart();
        var camera = ProgramRun.StandIn("camera.py", "127.0.0.5", 80);
        var rdp = ProgramRun.StandIn("rdp_host.py", "127.0.0.7", 3389);
        try
        {
            Action<FormMain> scan = f => ProgramRun.MenuItem(f, "scanToolStripMenuItem").PerformClick();
            Func<FormMain> main = () => Application.OpenForms.OfType<FormMain>().First();
            ProgramRun.Run(scan, () => !main().scanning && main().dataGridView1.Rows.Count > 0, f =>
            {
                Assert.Equal(Enumerable.Range(1, 10).Select(i => "127.0.0." + i),
                    f.dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ip"].Value));
                var cam = row(f, "127.0.0.5");
                Assert.True(cam.IsOnvif);
                Assert.Equal("http://127.0.0.5/onvif/device_service", cam.OnvifUrl);
                Assert.Equal(ProbeResult.Http80 | ProbeResult.Rtsp554, cam.Probe);
                Assert.True(cam.AuthRequired);
                Assert.Equal(ProbeResult.Rdp3389, row(f, "127.0.0.7").Probe);
                Assert.Equal("RDP", f.dataGridView1.Rows[6].Cells["rdp"].Value);
                Assert.Equal("localhost", row(f, "127.0.0.1").Hostname);
                Assert.True(row(f, "127.0.0.3").LastSeen > DateTime.Now.AddMinutes(-1));

                select(f, "127.0.0.5");
                rowItem(f, "detailsToolStripMenuItem").PerformClick();
                rowItem(f, "openHttpRowToolStripMenuItem").PerformClick();
                select(f, "127.0.0.7");
                rowItem(f, "connectRdpToolStripMenuItem").PerformClick();
                Assert.True(ProgramRun.WaitFor(() => ProgramRun.Recorded().Split('\n').Length > 3));
                string[] recorded = ProgramRun.Recorded().Split('\n');
                string details = recorded.First(l => l.Contains("details_127.0.0.5.html")).Substring("xdg-open ".Length).Trim();
                string page = File.ReadAllText(details);
                Assert.Contains("Logins req.", page);
                foreach (var label in new[] { "MAC", "Vendor", "Hostname", "Last seen" })
                    Assert.Contains("<span class='label'>" + label + ":</span>", page);
                Assert.Contains("http://127.0.0.5/onvif/device_service", page);
                Assert.Contains("RTSP", page);
                Assert.Contains("xdg-open http://127.0.0.5", recorded);
                Assert.Contains("mstsc /v:127.0.0.7", recorded);

                // a fingerprint set by the user is kept over the next scan
                select(f, "127.0.0.5");
                TestEnv.WhenShown<FormDeviceFingerprint>(d =>
                {
                    TestEnv.Find<TextBox>(d, "xTextVendor").Text = "Camera maker";
                    TestEnv.Find<TextBox>(d, "xTextHost").Text = "cam-5";
                    TestEnv.Find<Button>(d, "xButtonOK").PerformClick();
                });
                rowItem(f, "editFingerprintToolStripMenuItem").PerformClick();
                Assert.Equal("cam-5", f.dataGridView1.Rows[4].Cells["host"].Value);
                f.dataGridView1.Rows.Clear();
                ProgramRun.MenuItem(f, "scanToolStripMenuItem").PerformClick();
                Assert.False(ProgramRun.MenuItem(f, "scanToolStripMenuItem").Enabled);
                Assert.True(ProgramRun.WaitFor(() => !f.scanning && f.dataGridView1.Rows.Count == 10));
                Assert.Equal("Camera maker", row(f, "127.0.0.5").Vendor);
                Assert.Equal("cam-5", row(f, "127.0.0.5").Hostname);
            });
            Assert.Contains("Scan finished: 10 devices found.", ProgramRun.LogText());
        }
        finally
        {
            camera.Kill();
            rdp.Kill();
            FastLanScanner.deviceFingerprintCache.Clear();
        }
    }

    [Fact]
    public void DefaultActionFallsBackToTheRowMenu()
    {
        ProgramRun.FirstStart();
        var camera = ProgramRun.StandIn("camera.py", "127.0.0.5", 80);
        try
        {
            Func<FormMain> main = () => Application.OpenForms.OfType<FormMain>().First();
            ProgramRun.Run(f =>
            {
                f.scanRange = "127.0.0.5/32";
                ProgramRun.MenuItem(f, "scanToolStripMenuItem").PerformClick();
            }, () => !main().scanning && main().dataGridView1.Rows.Count > 0, f =>
            {
                select(f, "127.0.0.5");
                f.defaultAction = FormMain.DEFAULT_ACTION.OPEN_HTTPS;
                int opened = 0;
                f.dataGridView1.ContextMenuStrip.Opened += (s, e) => opened++;
                f.runDefaultAction();
                Assert.True(ProgramRun.WaitFor(() => opened == 1, 3000), "cancelled: " + (f.dataGridView1.CurrentRow == null));
                Assert.False(rowItem(f, "openHttpsRowToolStripMenuItem").Enabled);
                f.dataGridView1.ContextMenuStrip.Close();
                Assert.Equal("", ProgramRun.Recorded());

                // OPEN_HTTP takes http first
                f.defaultAction = FormMain.DEFAULT_ACTION.OPEN_HTTP;
                f.runDefaultAction();
                Assert.True(ProgramRun.WaitFor(() => ProgramRun.Recorded() != ""));
                Assert.Equal("xdg-open http://127.0.0.5", ProgramRun.Recorded().Trim());
            });
        }
        finally
        {
            camera.Kill();
        }
    }

    [Fact]
    public void AMalformedRangeStartsNoScan()
    {
        ProgramRun.FirstStart();
        ProgramRun.Run(f =>
        {
            f.scanRange = "127.0.0.1-127.0.0.x";
            ProgramRun.MenuItem(f, "scanToolStripMenuItem").PerformClick();
            Assert.False(f.scanning);
            Assert.Equal(0, f.dataGridView1.Rows.Count);
            Assert.Contains("Bad scan range", TestEnv.Find<myLogText>(f, "logText").Text);
        });
    }

    [Fact]
    public void RangesParse()
    {
        string error;
        Assert.Equal(new[] { "127.0.0.1", "127.0.0.2", "127.0.0.3" }, ParseRange("127.0.0.1-127.0.0.3", out error).Select(a => a.ToString()));
        var subnet = ParseRange("10.1.2.77/24", out error);
        Assert.Equal(254, subnet.Count);
        Assert.Equal("10.1.2.1", subnet.First().ToString());
        Assert.Equal("10.1.2.254", subnet.Last().ToString());
        Assert.Single(ParseRange("127.0.0.9/32", out error));
        foreach (var bad in new[] { "", "127.0.0.3-127.0.0.1", "127.0.0.1/8", "1.2.3.256/24", "127.0.0.1-", "host" })
        {
            Assert.Null(ParseRange(bad, out error));
            Assert.Contains("Bad scan range", error);
        }
    }

    [Fact]
    public void ArpTablesOfEitherFormAndVendors()
    {
        var linux = "IP address       HW type     Flags       HW address            Mask     Device\n" +
                    "192.168.1.10     0x1         0x2         00:1a:79:12:34:56     *        eth0\n" +
                    "192.168.1.11     0x1         0x0         00:00:00:00:00:00     *        eth0\n";
        var windows = "\r\nInterface: 192.168.1.2 --- 0x5\r\n  Internet Address      Physical Address      Type\r\n" +
                      "  192.168.1.20          ac-cc-8e-01-02-03     dynamic\r\n  192.168.1.255         ff-ff-ff-ff-ff-ff     static\r\n";
        var a = ParseArpTable(linux);
        Assert.Equal("00:1A:79:12:34:56", a["192.168.1.10"]);
        Assert.False(a.ContainsKey("192.168.1.11"));
        var b = ParseArpTable(windows);
        Assert.Equal("AC:CC:8E:01:02:03", b["192.168.1.20"]);
        Assert.Single(b);
        Assert.Equal("Hikvision", MacVendors.OuiDb[b["192.168.1.20"].Substring(0, 8)]);

        string oui = Path.Combine(TestEnv.Fresh(), "oui.txt");
        // IEEE's oui.txt: "(hex)" follows the prefix in the first column
        File.WriteAllText(oui, "12-34-56\t(hex)\tTest Vendor\n123456\t(base 16)\tTest Vendor\n" +
            "00-00-0C   (hex)\t\tCisco Systems, Inc\n00000C     (base 16)\t\tCisco Systems, Inc\n");
        MacVendors.LoadOui(oui);
        Assert.Equal("Test Vendor", MacVendors.OuiDb["12:34:56"]);
        Assert.Equal("Cisco Systems, Inc", MacVendors.OuiDb["00:00:0C"]);
    }

    [Fact]
    public void TheDefaultRangeIsEachInterfacesSubnetAtMostA24()
    {
        // tests/run.sh gives the tests' namespace 10.77.0.1/29 (and 10.78.0.1/16)
        var ranges = DefaultRanges();
        Assert.Contains("10.77.0.1/29", ranges);
        Assert.Contains("10.78.0.1/24", ranges);
    }

    [Fact]
    public void MacsAreSixHexPairs()
    {
        Assert.True(MACisValid("00:1A:79:12:34:56"));
        Assert.True(MACisValid("ac:cc:8e:01:02:03"));
        Assert.False(MACisValid("00-1A-79-12-34-56"));
        Assert.False(MACisValid("00:1A:79:12:34"));
        Assert.False(MACisValid("00:1A:79:12:34:5G"));
        Assert.False(MACisValid(""));
        Assert.False(MACisValid(null));
    }

    [Fact]
    public void TheFingerprintCacheWinsOverAScan()
    {
        var scanner = new FastLanScanner { _doOnvif = false, _doHttp = false, _doRDP = false };
        var one = new[] { IPAddress.Parse("127.0.0.1") };
        try
        {
            var found = scanner.ScanAsync(one, null, null).Result.Single();
            Assert.Equal("localhost", found.Hostname);
            deviceFingerprintCache["127.0.0.1"] = new DeviceInfo { Ip = "127.0.0.1", Vendor = "My vendor", Hostname = "my-host" };
            found = scanner.ScanAsync(one, null, null).Result.Single();
            Assert.Equal("my-host", found.Hostname);
            Assert.Equal("My vendor", found.Vendor);
        }
        finally
        {
            deviceFingerprintCache.Clear();
            hostnameCache.Clear();
        }
    }
}
