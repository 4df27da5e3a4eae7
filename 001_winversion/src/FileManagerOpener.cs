/*
 * Opens a folder or reveals a file in the desktop file manager, and opens a mailto address. When
 * WineHelper.runInWine is false it uses PROCKI.ShowInExplorer or a shell-executed URI. Otherwise
 * it tries a list of Linux launcher commands in order, stopping at the first that starts.
 * Linux-side paths are converted with WineHelper.WinePathToLinux before being passed as arguments.
 * Public entry points clear lastError first, and failures store their text there, so a caller can
 * read it after a false result.
 */
using System.Diagnostics;
using System.IO;

public static class FileManagerOpener
{
    public static bool OpenAndSelect(string path)
    {
        lastError = "";
        if (string.IsNullOrWhiteSpace(path)) return false;
        if (!WineHelper.runInWine)
            return OpenWindows(path);
        else
            return OpenLinux(path);
    }

    static bool OpenWindows(string path)
    {
        // The two boolean flags passed to ShowInExplorer differ between the folder case and the
        // file case. A path that is neither a folder nor a file returns false without launching
        // anything.
        if (Directory.Exists(path))
            return PROCKI.ShowInExplorer(path, false,true);
        else
        if (File.Exists(path)) 
            return PROCKI.ShowInExplorer(path,true,false);
        return false;
    }

    public static bool MailTo(string email)
    {
        lastError = "";
        if (string.IsNullOrWhiteSpace(email)) return false;
        string uri = "mailto:" + email;
        try
        {
            if (!WineHelper.runInWine)
            {
                // UseShellExecute is needed so the OS hands the mailto URI to its registered
                // handler instead of treating it as an executable path.
                var psi = new ProcessStartInfo { FileName = uri, UseShellExecute = true };
                if (Process.Start(psi) == null)
                {
                    lastError = "Process.Start returned null";
                    return false;
                }
                return true;
            }
            else
            {
                // Each launcher is tried in order and the first successful TryStart returns true.
                // Success means a process started, not that a mail client opened.
                var launchers = new (string exe, string[] args)[]
                {
                   ("xdg-open", new[]{uri}),
                   ("gio", new[]{"open", uri}),
                   ("kde-open5", new[]{uri}),
                   ("gnome-open", new[]{uri}),
                   ("sensible-browser", new[]{uri})                   
                };
                foreach (var (exe, args) in launchers)
                {
                    if (TryStart(exe, args)) return true;
                }
               
            }
        }
        catch (System.Exception ex) { lastError = ex.ToString(); Log.AddException(ex); }
        // Reached when every launcher failed or an exception was logged; lastError then holds the
        // most recent failure.
        return false;
    }

    static bool OpenLinux(string path)
    {
        if (string.IsNullOrEmpty(path)) return false;
        // GetFullPath turns a relative path into an absolute one, resolved against the current
        // directory, before the existence checks and the conversion.
        path = Path.GetFullPath(path);
        if (Directory.Exists(path))
        {
            // Existence is checked on the Windows-side path; only after that is the Linux form
            // built for the launcher arguments.
            path = WineHelper.WinePathToLinux(path);
            var launchers = new (string exe, string[] args)[]
            {
                ("xdg-open", new []{ path }),   // RECOMMENDED way
                ("gio",      new [] { "open", path }),
                ("kde-open5", new []{path}),
                ("gnome-open", new []{path}),
                ("sensible-browser", new [] { path }),
            };

            foreach (var (exe, args) in launchers)
            {
                if (TryStart(exe, args)) return true;
            }
        }
        if (File.Exists(path))
        {
            path = WineHelper.WinePathToLinux(path);
            // dir is only used by the fallback below. The ?? keeps the path itself when
            // GetDirectoryName returns null, as it does for a root.
            var dir = Path.GetDirectoryName(path) ?? path;
            // File-manager commands given select options so the file is highlighted in its folder;
            // the first one that starts wins.
            var launchers = new (string exe, string[] args)[]
            {
                ("nautilus", new [] { "--no-desktop", "--browser", "--select", path }),
                ("dolphin",  new [] { "--select", path }),
                ("thunar",   new [] { "--select", path }),
                ("nemo", new [] { "--no-desktop", "--browser", "--select", path})
            };

            foreach (var (exe, args) in launchers)
            {
                if (TryStart(exe, args)) return true;
            }

            // fallback — show opening the folder, may not be selected
            if (TryStart("xdg-open", new[] { dir })) return true;
            if (TryStart("gio", new[] { "open", dir })) return true;
        }
        return false;
    }

    public static bool TryStart(string fileName, string[] args)
    {
        try
        {
            var psi = new ProcessStartInfo { FileName = fileName, UseShellExecute = true };
            // Each argument is wrapped in double quotes with inner quotes escaped as \", then
            // joined by spaces. For example, {"open", "/tmp/a b"} becomes "open" "/tmp/a b", which
            // keeps paths containing spaces intact.
            if (args != null)
                psi.Arguments = string.Join(" ", args.Select(a => "\"" + a.Replace("\"", "\\\"") + "\""));
            // With shell execute, Process.Start can return null when no new process is created;
            // this is counted as a failure.
            if (Process.Start(psi) == null)
            {
                lastError = "Process.Start returned null";
                return false;
            }
            return true;
        }
        catch (System.Exception ex)
        {
            Log.AddException(ex);
            lastError = ex.ToString();
            return false;
        }
    }

    /// <summary>
    /// A single static slot shared by all calls, overwritten by each failure, so it only reflects
    /// the latest attempt.
    /// </summary>
    public static string lastError = "";
}
