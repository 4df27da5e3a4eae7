using System;
using System.Diagnostics;
using System.IO;
using LanScanner;

/// <summary>
/// Runs the program as LanScanner's Program.Main builds it, in the test process: the program's
/// folder is the test folder, where the runner lies. A restart drops the loaded config.
/// </summary>
public static class ProgramRun
{
    public static string Folder { get { return AppDomain.CurrentDomain.BaseDirectory; } }

    /// <summary>
    /// Removes the config and logs of earlier runs, as on a first start.
    /// </summary>
    public static void FirstStart()
    {
        foreach (var d in new[] { "CONFIGS", "LOGS" })
            if (Directory.Exists(Path.Combine(Folder, d)))
                Directory.Delete(Path.Combine(Folder, d), true);
        // the shipped config, with the scan range on loopback
        File.Copy(Path.Combine(RepoRoot, "stubs", "Config_LanScanner.ini"), Path.Combine(Folder, "Config_LanScanner.ini"), true);
        if (File.Exists(Record))
            File.Delete(Record);
    }

    public static string RepoRoot { get { return Path.GetFullPath(Path.Combine(Folder, "..", "..", "..", "..", "..")); } }

    /// <summary>
    /// What the recorders of stubs/bin (the system opener, mstsc) were given.
    /// </summary>
    public static string Record { get { return Environment.GetEnvironmentVariable("LANSCANNER_RECORD") ?? "/tmp/lanscanner-record.txt"; } }

    public static string Recorded()
    {
        return File.Exists(Record) ? File.ReadAllText(Record) : "";
    }

    /// <summary>
    /// Starts a device stand-in of stubs/ (camera.py, rdp_host.py) and waits until its TCP port answers.
    /// </summary>
    public static Process StandIn(string script, string ip, int port, params string[] args)
    {
        var p = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(RepoRoot, "stubs", script) + "\" " + ip + " " + string.Join(" ", args)) { UseShellExecute = false });
        WaitFor(() =>
        {
            using (var c = new System.Net.Sockets.TcpClient())
                try { c.Connect(ip, port); return true; } catch { return false; }
        }, 5000);
        return p;
    }

    /// <summary>
    /// Starts Program.Main; inWindow runs once the main window is shown. With waitFor, the UI loop
    /// goes on until it holds (10 s at most) and then after runs. Then the window is closed, which
    /// ends Main.
    /// </summary>
    public static void Run(Action<FormMain> inWindow, Func<bool> waitFor = null, Action<FormMain> after = null)
    {
        Config.ini?.Dispose();
        Config.ini = null;
        WineHelper.browser = ""; // read again from the config, as in a new process
        TestEnv.callbackError = null;
        FastLanScanner.arpCache.Clear();
        FastLanScanner.hostnameCache.Clear();
        FastLanScanner.rdpCache.Clear();
        FastLanScanner.deviceFingerprintCache.Clear();
        Exception error = null;
        TestEnv.WhenShown<FormMain>(f =>
        {
            try
            {
                inWindow(f);
                if (waitFor == null)
                {
                    f.Close();
                    return;
                }
                var sw = Stopwatch.StartNew();
                var poll = new System.Windows.Forms.Timer { Interval = 50 };
                poll.Tick += (s, e) =>
                {
                    if (!waitFor() && sw.ElapsedMilliseconds < 10000)
                        return;
                    poll.Stop();
                    try { after?.Invoke(f); }
                    catch (Exception ex) { error = ex; }
                    f.Close();
                };
                poll.Start();
            }
            catch (Exception ex)
            {
                error = ex;
                f.Close();
            }
        });
        // a dialog left open by a failed step ends the run instead of hanging it
        var watchdog = new System.Windows.Forms.Timer { Interval = 90000 };
        watchdog.Tick += (s, e) =>
        {
            watchdog.Stop();
            if (error == null) error = new TimeoutException("the run did not end within 90 s");
            foreach (var form in Application.OpenForms.Cast<Form>().Reverse().ToList())
                form.Close();
        };
        watchdog.Start();
        var main = typeof(FormMain).Assembly.EntryPoint;
        try { main.Invoke(null, null); }
        finally
        {
            watchdog.Dispose();
            // Main registers its handler once a process; here the process goes on
            var handler = main.DeclaringType.GetMethod("Application_ThreadException");
            Application.ThreadException -= (ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(ThreadExceptionEventHandler), handler);
        }
        if (error == null)
            error = TestEnv.callbackError;
        TestEnv.callbackError = null;
        if (error != null)
            throw new Exception("In the main window: " + error.Message, error);
    }

    /// <summary>
    /// Today's log of the program, written by this or another process.
    /// </summary>
    public static string LogText()
    {
        var files = Directory.Exists(Path.Combine(Folder, "LOGS")) ? Directory.GetFiles(Path.Combine(Folder, "LOGS"), "*.log", SearchOption.AllDirectories) : new string[0];
        return string.Join("\n", files.Select(File.ReadAllText));
    }

    public static ToolStripMenuItem MenuItem(Form f, string name)
    {
        return all(f.Controls.OfType<MenuStrip>().First().Items).First(i => i.Name == name);
    }

    static IEnumerable<ToolStripMenuItem> all(ToolStripItemCollection items)
    {
        foreach (var i in items.OfType<ToolStripMenuItem>())
        {
            yield return i;
            foreach (var c in all(i.DropDownItems))
                yield return c;
        }
    }

    /// <summary>
    /// Waits (pumping the UI loop) until done() holds or the time runs out.
    /// </summary>
    public static bool WaitFor(Func<bool> done, int ms = 10000)
    {
        var sw = Stopwatch.StartNew();
        while (!done() && sw.ElapsedMilliseconds < ms)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        return done();
    }
}
