using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Points the program's folders and config at a fresh temporary folder.
/// </summary>
public static class TestEnv
{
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
            if (f != null) action(f);
        };
        timer.Start();
    }

    public static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true).First();
    }
}
