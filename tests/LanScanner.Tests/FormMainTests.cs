using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using LanScanner;
using Xunit;

public class FormMainTests
{
    [Fact]
    public void MainWindowShowsMenuGridAndLog()
    {
        ProgramRun.FirstStart();
        ProgramRun.Run(f =>
        {
            Assert.Equal(new[] { "ip", "mac", "vendor", "onvif", "rdp", "host" },
                f.dataGridView1.Columns.Cast<DataGridViewColumn>().Select(c => c.Name).ToArray());
            Assert.NotNull(ProgramRun.MenuItem(f, "onItemClickToolStripMenuItem"));
            var log = TestEnv.Find<myLogText>(f, "logText");
            Assert.True(log.Visible);
            f.AddLog("hello from the test");
            Assert.Contains("hello from the test", log.Text);
            Assert.Contains("hello from the test", ProgramRun.LogText());
        });
    }

    [Fact]
    public void DefaultActionAndColumnsStayAfterARestart()
    {
        ProgramRun.FirstStart();
        ProgramRun.Run(f =>
        {
            Assert.Equal(FormMain.DEFAULT_ACTION.OPEN_MENU, f.defaultAction);
            ProgramRun.MenuItem(f, "openHttpToolStripMenuItem").PerformClick();
            Assert.True(ProgramRun.MenuItem(f, "openHttpToolStripMenuItem").Checked);
            Assert.False(ProgramRun.MenuItem(f, "openMenuToolStripMenuItem").Checked);
            f.dataGridView1.Columns["vendor"].Width = 222;
            f.dataGridView1.Columns["host"].DisplayIndex = 0;
            if (f.dataGridView1.Columns["host"].DisplayIndex != 0)
                foreach (var n in new[] { "ip", "mac", "vendor", "onvif", "rdp" }) // Mono: moved past the end
                    f.dataGridView1.Columns[n].DisplayIndex = 6;
        });
        ProgramRun.Run(f =>
        {
            Assert.Equal(FormMain.DEFAULT_ACTION.OPEN_HTTP, f.defaultAction);
            Assert.True(ProgramRun.MenuItem(f, "openHttpToolStripMenuItem").Checked);
            Assert.Equal(222, f.dataGridView1.Columns["vendor"].Width);
            Assert.Equal(0, f.dataGridView1.Columns["host"].DisplayIndex);
            f.defColumsnWidth();
            Assert.Equal(5, f.dataGridView1.Columns["host"].DisplayIndex);
            Assert.Equal(0, f.dataGridView1.Columns["ip"].DisplayIndex);
            Assert.NotEqual(222, f.dataGridView1.Columns["vendor"].Width);
        });
    }

    [Fact]
    public void AnExceptionInAUiHandlerShowsCriticalExceptionAndIgnoreGoesBack()
    {
        ProgramRun.FirstStart();
        int shown = 0;
        string details = "";
        ProgramRun.Run(f =>
        {
            var clicker = new System.Windows.Forms.Timer { Interval = 50 };
            clicker.Tick += (s, e) =>
            {
                foreach (var c in Application.OpenForms.OfType<CriticalException>().Where(x => x.Visible).ToList())
                {
                    shown++;
                    details = TestEnv.Find<TextBox>(c, "textBoxDetails").Text;
                    TestEnv.Find<Button>(c, "xButtonIgnore").PerformClick();
                }
            };
            clicker.Start();
            // a real click on the grid, whose handler throws
            f.dataGridView1.Click += (s, e) => throw new InvalidOperationException("boom");
            var p = f.dataGridView1.PointToScreen(new Point(50, 60));
            Process.Start("xdotool", "mousemove " + p.X + " " + p.Y + " click 1");
        },
        () => ProgramRun.LogText().Contains("IGNORED BY USER"),
        f =>
        {
            Assert.Equal(1, shown);
            Assert.Contains("boom", details);
            Assert.True(f.Visible);
        });
    }

    static string xdotool(string args)
    {
        var p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true });
        string output = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return output.Trim();
    }

    static Process startProgram()
    {
        return Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(ProgramRun.Folder, "LanScanner.exe") + "\"") { UseShellExecute = false });
    }

    [Fact]
    public void ASecondStartWaitsUntilTheFirstHasClosed()
    {
        ProgramRun.FirstStart();
        var first = startProgram();
        Process second = null;
        try
        {
            Assert.NotEqual("", xdotool("search --sync --limit 1 --name \"^LAN Scanner\""));
            second = startProgram();
            string warning = xdotool("search --sync --limit 1 --name \"^Warning$\"");
            Assert.NotEqual("", warning);
            Assert.Contains("Program arleady running", ProgramRun.LogText());

            first.Kill();
            first.WaitForExit();
            xdotool("windowfocus --sync " + warning);
            xdotool("key Return");
            // the second copy goes on to its main window
            Assert.True(ProgramRun.WaitFor(() => Regex.Matches(ProgramRun.LogText(), @"\[FormMain\] - LOAD").Count == 2, 15000));
            Assert.False(second.HasExited);
        }
        finally
        {
            if (!first.HasExited) first.Kill();
            if (second != null && !second.HasExited) second.Kill();
        }
    }

    [Fact]
    public void LogPanelMenuOnRightClickFullWindowSaveCopyAndClear()
    {
        ProgramRun.FirstStart();
        string saved = Path.Combine(Path.GetTempPath(), "lanscanner_log_" + Guid.NewGuid().ToString("N") + ".txt");
        bool opened = false;
        ProgramRun.Run(f =>
        {
            var log = TestEnv.Find<myLogText>(f, "logText");
            f.AddLog("line for the panel");
            log.textLog.ContextMenuStrip.Opened += (s, e) => opened = true;
            var p = log.textLog.PointToScreen(new Point(30, 10));
            Process.Start("xdotool", "mousemove " + p.X + " " + p.Y + " click 3");
        },
        () => opened,
        f =>
        {
            if (!opened)
            {
                // Mono's own text box menu opened instead; it keeps the program's loop from ending,
                // so the failure leaves the loop from a timer
                var end = new System.Windows.Forms.Timer { Interval = 500 };
                end.Tick += (s, e) => { end.Stop(); throw new Xunit.Sdk.XunitException("right-click did not open the panel's own menu"); };
                end.Start();
            }
            Assert.True(opened, "right-click did not open the panel's own menu");
            var log = TestEnv.Find<myLogText>(f, "logText");
            log.textLog.ContextMenuStrip.Close();
            Func<string, ToolStripItem> item = n => log.textLog.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Name == n);

            // the full window is kept after closing; reopened after more lines it shows each line once
            string full = null;
            TestEnv.WhenShown<SelvaRa.FullLogWindow>(w => { full = w.textLog.Text; w.Close(); });
            item("fullWindowToolStripMenuItem").PerformClick();
            Assert.Contains("line for the panel", full);
            f.AddLog("second line");
            TestEnv.WhenShown<SelvaRa.FullLogWindow>(w => { full = w.textLog.Text; w.Close(); });
            item("fullWindowToolStripMenuItem").PerformClick();
            Assert.Single(Regex.Matches(full, "line for the panel"));
            Assert.Single(Regex.Matches(full, "second line"));

            TestEnv.WhenShown<Form>(d =>
            {
                // Mono's own save dialog: the file name box and the Save button
                var all = d.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).ToList();
                all.OfType<ComboBox>().First(c => c.Name == "fileNameComboBox" || c.DropDownStyle == ComboBoxStyle.DropDown).Text = saved;
                all.OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
            }, d => !(d is FormMain));
            item("saveToLogToolStripMenuItem").PerformClick();
            Assert.Contains("line for the panel", File.ReadAllText(saved));

            item("copyToClipboardToolStripMenuItem").PerformClick();
            Assert.Contains("line for the panel", Clipboard.GetText());

            item("clearToolStripMenuItem").PerformClick();
            Assert.Equal("", log.textLog.Text);
        });
        Assert.Contains("line for the panel", ProgramRun.LogText());
    }
}
