using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Points the program's folders and config at a fresh temporary folder.
/// </summary>
public static class TestEnv
{
    /// <summary>
    /// The first failure inside a dialog callback; ProgramRun.Run rethrows it.
    /// </summary>
    public static System.Exception callbackError;

    static void guard(System.Action a)
    {
        try { a(); }
        catch (System.Exception ex) { if (callbackError == null) callbackError = ex; }
    }

    public static string Fresh()
    {
        string dir = Path.Combine(Path.GetTempPath(), "lanscanner_tests", Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        INIT.exePath = dir;
        INIT.exePathB = dir + Path.DirectorySeparatorChar;
        INIT.ProgramFolder = dir;
        INIT.TempFolder = dir;
        ReloadConfig("CONFIGS\\Config_Test.ini");
        LANG.Lang.InitLang("", LANG.internalLangConvertType.none);
        MessageBox.CustomBoxesEnable = false;
        MessageBox.AddMessagesToLog = false;
        return dir;
    }

    /// <summary>
    /// Drops the loaded config, as a restart of the program does.
    /// </summary>
    public static void ReloadConfig(string fileName = null)
    {
        Config.ini?.Dispose();
        Config.ini = null;
        Config.UseConfig = true;
        Config.useProfiles = false;
        Config.currentProfileName = "";
        if (fileName != null)
            Config.FileName = fileName;
        Config.ifBadFileName1 = "";
        Config.ifBadFileName2 = "";
        Config.Load_config(false, false, true);
    }

    /// <summary>
    /// Runs action on the UI loop as soon as a form of type T is open, then returns to the caller's
    /// ShowDialog. Use it before the call that shows the dialog.
    /// </summary>
    public static void WhenShown<T>(System.Action<T> action, System.Func<T, bool> which = null) where T : Form
    {
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        int ticks = 0;
        timer.Tick += (s, e) =>
        {
            var f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && (which == null || which(x)));
            if (f == null && ++ticks < 200) return;
            timer.Stop();
            timer.Dispose();
            if (f != null) guard(() => action(f));
        };
        timer.Start();
    }

    /// <summary>
    /// Answers the next forms of type T, one action each, in the order they are shown.
    /// </summary>
    public static void Each<T>(params System.Action<T>[] actions) where T : Form
    {
        var seen = new HashSet<Form>();
        var queue = new Queue<System.Action<T>>(actions);
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        int ticks = 0;
        timer.Tick += (s, e) =>
        {
            var f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && !seen.Contains(x));
            if (f != null)
            {
                seen.Add(f);
                var next = queue.Dequeue();
                guard(() => next(f));
            }
            if (queue.Count == 0 || ++ticks > 1200)
            {
                timer.Stop();
                timer.Dispose();
            }
        };
        timer.Start();
    }

    /// <summary>
    /// Presses the buttons of the next message boxes (FastQuestion), one each, by their text.
    /// </summary>
    public static void Answer(params string[] buttons)
    {
        Each(buttons.Select(b => (System.Action<FastQuestion>)(d =>
            d.Controls.OfType<XButton>().First(x => x.Visible && x.Text == b).PerformClick())).ToArray());
    }

    /// <summary>
    /// Clicks the button as a person would: its tab page is brought to the front first.
    /// </summary>
    public static void Click(Control parent, string name)
    {
        var b = Find<Button>(parent, name);
        for (Control c = b; c != null; c = c.Parent)
            if (c is TabPage page && page.Parent is TabControl tabs)
                tabs.SelectedTab = page;
        b.PerformClick();
    }

    /// <summary>
    /// The error an ErrorProvider field of the form shows at the control.
    /// </summary>
    public static string Error(Form f, string control, string provider = "errorProvider1")
    {
        var p = (ErrorProvider)f.GetType().GetField(provider, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);
        return p.GetError(Find<Control>(f, control));
    }

    public static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true).First();
    }
}
