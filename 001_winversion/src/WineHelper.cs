/*
 * Bridges the application to a Wine environment and to an external map viewer window. Paths and
 * file URLs are rewritten from Windows drive form to Unix form through the configurable
 * driveMappings table. Links, files and folders are opened either with Linux tools or with Windows
 * shell mechanisms, depending on the static runInWine and wineBrowser flags. Settings are read by
 * LOAD and written by SAVE, and reading browser calls LOAD when it is empty. The viewer is found
 * by its window title and driven with WM_COPYDATA and private WM_APP messages, or started with its
 * URL passed in a file, and many failing operations leave a message in the shared lastError field.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Serialization;

public class WineHelper
{
    #region WM_COPYDATA / WM_APP
    /// <summary>
    /// Private message numbers start at WM_APP, the range set aside for application messages; the
    /// viewer window has to use the same offsets for update, inject, close and move.
    /// </summary>
    private const int WM_APP = 0x8000;              // 32768
    private const int WM_UPDATEURL = WM_APP + 1;  // 32769
    private const int WM_INJECTJS = WM_APP + 2;  // 32770
    private const int WM_CLOSEAPP = WM_APP + 3;  // 32771
    private const int WM_DELTA_MOVE = WM_APP + 4;  // 32772
    /// <summary>
    /// Exact title FindWindow looks for; the class name is passed as null, so only the title is
    /// matched and the first top-level window with this title receives the messages.
    /// </summary>
    public const string windowName = "RigAndLog Map";
    /// <summary>
    /// Tags placed in COPYDATASTRUCT.dwData so the receiver can tell a URL payload from a script
    /// payload.
    /// </summary>
    private const int CD_UPDATEURL = 1;
    private const int CD_INJECTJS = 2;
    public const int WM_COPYDATA = 0x004A; // 74

    /// <summary>
    /// Sequential layout mirrors the Win32 COPYDATASTRUCT; dwData is pointer-sized and here carries
    /// one of the CD_ tags rather than a pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct COPYDATASTRUCT
    {
        public IntPtr dwData;    // dodatkowe dane (unikalne)
        public int cbData;     // dlugosc danych
        public IntPtr lpData;    // wskaznik do danych
    }

    /// <summary>
    /// Overload taking the structure by reference, used only for WM_COPYDATA so that lParam points
    /// at the marshalled structure.
    /// </summary>
    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, ref COPYDATASTRUCT lParam);

    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

    /// <summary>
    /// Overload for plain messages whose lParam is a packed value or zero, such as the move and
    /// close requests.
    /// </summary>
    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);
    #endregion

    /// <summary>
    /// Starts a program through the shell, wrapping each argument in double quotes and escaping
    /// inner quotes with a backslash, so the arguments a b and x"y become "a b" "x\"y". Returns
    /// false and fills lastError when the start throws or yields no process; lastError is not
    /// cleared on success.
    /// </summary>
    public static bool StartProcessShell(string fileName, params string[] args)
    {
        try
        {
            ProcessStartInfo psi = new ProcessStartInfo()
            {
                FileName = fileName,
                UseShellExecute = true
            };
            psi.Arguments = string.Join(" ", args.Select(a => "\"" + a.Replace("\"", "\\\"") + "\""));
            Process proc = Process.Start(psi);
            if (proc == null)
            {
                lastError = "Process.Start returned null";
                return false;
            }
            return true;
        } catch (Exception ex)
        {
            lastError = ex.ToString();
            Log.AddException(ex);
            return false;
        }
    }
    /// <summary>
    /// Reports Wine when the HKLM Software\Wine key can be opened. A registry error there is
    /// swallowed and the check falls through to a case-insensitive search for wine in the runtime
    /// OS description; any failure in that second check gives false.
    /// </summary>
    public static bool CheckIfRunningUnderWine()
    {
        try
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Wine"))
                {
                    if (key != null)
                    {
                        //"Wine is configured"
                        return true;
                    }
                }
            }
            catch
            {
            }

            //"Wine is not configured"
            string osDescription = System.Runtime.InteropServices.RuntimeInformation.OSDescription;
            return osDescription.ToLower().Contains("wine");
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Uses the first driveMappings entry, in dictionary enumeration order, whose key (with a
    /// trailing backslash ensured) prefixes the path case-insensitively. Example: C:/Users/a/f.txt
    /// is normalised to C:\Users\a\f.txt, matches C:\ and becomes ~/.wine/drive_c/Users/a/f.txt.
    /// With no match only the separators change, so D:\x gives D:/x.
    /// </summary>
    static string ToLinuxPath(string windowsPath)
    {
        if (string.IsNullOrEmpty(windowsPath))
            return windowsPath;

        // 1. Podmień wszystkie '/' na '\' dla spójności
        windowsPath = windowsPath.Replace('/', '\\');

        // 2. Znajdź pierwsze pasujące mapowanie
        foreach (var kvp in driveMappings)
        {
            string windowsBase = kvp.Key.EndsWith("\\") ? kvp.Key : kvp.Key + "\\";

            if (windowsPath.StartsWith(windowsBase, StringComparison.OrdinalIgnoreCase))
            {
                // 3. Wycinamy prefiks i zamieniamy '\' na '/'
                string relativePath = windowsPath.Substring(windowsBase.Length).Replace('\\', '/');
                return kvp.Value.TrimEnd('/') + "/" + relativePath;
            }
        }

        // 4. Fallback - bez znanej mapy, zamień wszystko na '/'
        return windowsPath.Replace('\\', '/');
    }

    public static string WinePathToLinux(string winePath)
    {
        if (string.IsNullOrEmpty(winePath))
            return winePath;

        if (winePath.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
        {
            winePath = winePath.Substring(7);
            if (winePath.StartsWith("/"))
                winePath = winePath.TrimStart('/');
        }

        if (winePath.StartsWith("http://", StringComparison.OrdinalIgnoreCase) ||
            winePath.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
        {
            return winePath;
        }

        return ToLinuxPath(winePath);
    }
    /// <summary>
    /// Opens a URL or file in a browser and returns whether a process was started, with details in
    /// lastError otherwise. Surrounding double quotes are trimmed first. With wineBrowser set, the
    /// configured Linux browser is used; otherwise file URLs go to the Windows default browser or
    /// to cmd start, and anything else is handed to the shell directly.
    /// </summary>
    public static bool showInWebBrowser(string urlOrPath)
    {
        WineHelper.lastError = "";
        string url = urlOrPath.Trim('\"');
        try
        {
            if (WineHelper.wineBrowser)
            {                
                // A URL with a query string is not passed on directly: its Linux form is
                // HTML-encoded into a meta refresh page and a link, written to
                // map\tmp_redirect.html under the program folder, and the browser is given that
                // file instead. The file is overwritten on each such call.
                if (url.Contains("?"))
                {
                    string link = WebUtility.HtmlEncode(WineHelper.WinePathToLinux(url));
                    string tmpRedirect = PROCKI.exePathB + @"map\tmp_redirect.html";
                    string fileData =
                    "<!doctype html>\n" +
                    "<html><head>\n" +
                    "<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />\n" +
                    "<meta http-equiv=\"refresh\" content=\"0; url=" + link + "\" />\n" +
                    "</head><body>\n" +
                    "If you are not redirected automatically, follow this <a href=\"" + link + "\">link</a>.\n" +
                    "</body></html>";
                    File.WriteAllText(tmpRedirect, fileData, Encoding.UTF8);
                    // The redirect file's own Windows path is converted, so the browser receives a
                    // file URL in Unix form.
                    url = "file:///" + WineHelper.WinePathToLinux(tmpRedirect);
                }
                else
                {
                    url = WineHelper.WinePathToLinux(url);
                }
                try
                {
                    // browser is read through its property, so this may be the first call that
                    // runs LOAD; on failure the browser and URL are put in front of the error text
                    // as two lines.
                    if(!StartProcessShell(browser, url))
                    {
                        WineHelper.lastError = browser + "\r\n" + url + "\r\n" + WineHelper.lastError;
                        return false;
                    }                    

                }
                catch (Exception ex2)
                {
                    Log.AddException(ex2);
                    WineHelper.lastError = browser + "\r\n" + url + "\r\n" + ex2.Message;
                    return false;
                }
            }
            else
            {
                if (url.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
                {
                    // The path comes from the registry and is cached after the first non-empty
                    // result.
                    string browserPath = WineHelper.GetDefaultBrowserPath;

                    if (!string.IsNullOrEmpty(browserPath))
                    {
                        ProcessStartInfo browserPsi = new ProcessStartInfo
                        {
                            FileName = browserPath,
                            UseShellExecute = true
                        };
                        // Quotes inside the URL are backslash-escaped so the whole URL stays one
                        // argument.
                        browserPsi.Arguments = "\"" + url.Replace("\"", "\\\"") + "\"";
                        Process proc = Process.Start(browserPsi);
                        if (proc == null)
                        {
                            lastError = "Process.Start returned null";
                            return false;
                        }
                    }
                    else
                    {
                        // With no registered browser, cmd start opens the URL; the empty quoted
                        // first argument is taken by start as the window title, so the quoted URL
                        // is not. Quotes in the URL are replaced with %22, the URL encoding of a
                        // quote.
                        Process proc = Process.Start(new ProcessStartInfo
                        {
                            FileName = "cmd",
                            Arguments = "/c start \"\" \"" + url.Replace("\"", "%22") + "\"",
                            CreateNoWindow = true
                        });
                        if (proc == null)
                        {
                            lastError = "Process.Start returned null";
                            return false;
                        }
                    }
                }
                else
                {
                    // Other URLs and paths are opened with the handler the shell associates with
                    // them.
                    Process proc = Process.Start(new ProcessStartInfo
                    {
                        FileName = url,
                        UseShellExecute = true
                    });
                    if (proc == null)
                    {
                        lastError = "Process.Start returned null";
                        return false;
                    }
                }
            }            
            return true;
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
            WineHelper.lastError = ex.Message;
            return false;
        }
    }
    /// <summary>
    /// Cache for GetDefaultBrowserPath; empty means no path has been found yet.
    /// </summary>
    static string _defaultBrowserPath = "";
    #region config

    /// <summary>
    /// Configuration section holding every Wine setting read by LOAD and written by SAVE.
    /// </summary>
    static string sect = "Wine";
    /// <summary>
    /// Windows drive prefix to Unix directory. Keys may omit the trailing backslash because
    /// ToLinuxPath adds it. These two defaults are restored if loading the saved table throws.
    /// </summary>
    public static Dictionary<string, string> driveMappings = new Dictionary<string, string>()
    {
        { "C:\\", "~/.wine/drive_c" },
        { "Z:\\", "/" }
    };
    static string _browser = "";
    /// <summary>
    /// Reading while the value is empty triggers a full LOAD, which also re-reads the drive table
    /// and both fix flags; setting the value does not save it.
    /// </summary>
    public static string browser
    {
        get
        {
            if (string.IsNullOrEmpty(_browser))
                LOAD();
            return _browser;
        }
        set
        {
            _browser = value;
        }
    }
    
    /// <summary>
    /// Serialisable pair that lets SAVE store driveMappings as an XML list and LOAD read it back.
    /// </summary>
    public class KeyValue
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// Merges saved mappings into driveMappings, overwriting entries with the same key and keeping
    /// all others. If reading or converting the table throws, the table is reset to its two
    /// defaults and loading goes on. The browser then defaults to a fixed Linux executable path,
    /// and both fix flags default to true.
    /// </summary>
    public static void LOAD()
    {
        List<KeyValue> keyValues = new List<KeyValue>();
        try
        {
            string _driveMapping = Config.ReadMultiLineValue(sect, "driveMapping", "");
            if (!string.IsNullOrEmpty(_driveMapping))
            {
                // keyValues.GetType() supplies the List<KeyValue> type for the XML conversion; a
                // null result leaves the table untouched.
                var result = PROCKI.XmlToObject(keyValues.GetType(), _driveMapping);
                if (result != null)
                {
                    keyValues = (List<KeyValue>)result;
                    foreach (var kvp in keyValues)
                    {
                        driveMappings[kvp.Key] = kvp.Value;
                    }
                }
            }
        } catch(Exception ex)
        {
            Log.AddException(ex);
            driveMappings = new Dictionary<string, string>()
            {
                { "C:\\", "~/.wine/drive_c" },
                { "Z:\\", "/" }
            };
        }

        _browser = Config.ReadValue(sect, "browser", "/usr/bin/firefox");

        FixUsnsuportedUnicode = Config.ReadBoolValue(sect, "FixUsnsuportedUnicode", true);
        FixMinimumFormSizeBug = Config.ReadBoolValue(sect, "FixMinimumFormSizeBug", true);
    }

    /// <summary>
    /// Stores driveMappings as an XML list of KeyValue pairs, then the browser and both fix flags,
    /// all in the Wine section. The browser is read through its property, so an empty value
    /// triggers LOAD, which merges the saved table back in before the browser is written.
    /// </summary>
    public static void SAVE()
    {
        List<KeyValue> keyValues = new List<KeyValue>();
        foreach (var kvp in driveMappings)
        {
            keyValues.Add(new KeyValue { Key = kvp.Key, Value = kvp.Value });
        }

        string inf = PROCKI.ObjectToXML(keyValues);
        Config.WriteMultiLineValue(sect, "driveMapping", inf);

        Config.WriteValue(sect, "browser", browser);

        Config.WriteValue(sect, "FixUsnsuportedUnicode", FixUsnsuportedUnicode);
        Config.WriteValue(sect, "FixMinimumFormSizeBug", FixMinimumFormSizeBug);
    }
    #endregion


    /// <summary>
    /// runInWine switches path opening and the text fixes to Wine behaviour; wineBrowser makes
    /// showInWebBrowser use the configured Linux browser.
    /// </summary>
    public static bool runInWine = false;
    public static bool wineBrowser = false;
    /// <summary>
    /// Shared by all methods here, so its text is only meaningful right after the call that failed.
    /// </summary>
    public static string lastError = "";


    static string GetDefaultBrowserPath
    {
        get
        {
            if (string.IsNullOrEmpty(_defaultBrowserPath))
                _defaultBrowserPath = getDefaultBrowserPath();
            return _defaultBrowserPath;
        }
    }
    /// <summary>
    /// Takes the executable from the HTTP open command: the leading quoted part up to its closing
    /// quote, else the text before the first space, else the whole value. Example: "C:\B\b.exe"
    /// -url "%1" gives C:\B\b.exe. Returns null when the key or value is absent, an opening quote
    /// has no closing one, or any error occurs; null is not cached, so the registry is read again
    /// on the next use.
    /// </summary>
    static string getDefaultBrowserPath()
    {
        try
        {
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"HTTP\shell\open\command"))
            {
                string val = key?.GetValue(null)?.ToString(); // "C:\\Program Files\\Mozilla Firefox\\firefox.exe" -osint -url "%1"

                if (string.IsNullOrEmpty(val))
                    return null;

                // wyciąga pierwszy element między cudzysłowami
                if (val.StartsWith("\""))
                {
                    int end = val.IndexOf('"', 1);
                    if (end > 0)
                        return val.Substring(1, end - 1);
                    return null;
                }

                // jeśli nie było cudzysłowów
                int space = val.IndexOf(' ');
                if (space > 0)
                    return val.Substring(0, space);

                return val;
            }
        }
        catch
        {

        }
        return null;
    }
    
    
    /// <summary>
    /// Off until LOAD reads it; LOAD defaults it to true.
    /// </summary>
    public static bool FixUsnsuportedUnicode = false;

    /// <summary>
    /// Under Wine with the fix enabled, keeps printable ASCII including 0x7F, newlines,
    /// 0x00A0–0x024F and 0x1E00–0x1EFF, and replaces every other char, tabs and 0x80–0x9F included.
    /// Replacements alternate ¿, ?, ¿, restarting with each call, so three rejected chars in a row
    /// become ¿?¿. Each char maps to one char, surrogate halves separately, so the length never
    /// changes.
    /// </summary>
    public static string FIX_UnsuportedUnicodeChars(string input)
    {
        if (!runInWine || string.IsNullOrEmpty(input) || !FixUsnsuportedUnicode)
            return input;

        var sb = new StringBuilder(input.Length);
        char fallback = '¿';
        foreach (char c in input)
        {
            int code = c;

            // dozwolone: ASCII + Latin-1 + Latin Extended-A/B/Additional
            bool allowed =
                (code >= 32 && code <= 0x7F) ||         // ASCII (bez kontrolnych)
                (code == '\n' || code == '\r') ||       // zachowanie znaków nowej linii
                (code >= 0x00A0 && code <= 0x024F) ||     // Latin-1, Latin Extended-A/B
                (code >= 0x1E00 && code <= 0x1EFF);      // Latin Extended Additional
            if (allowed)
                sb.Append(c);                       // znak akceptowany
            else
            {
                sb.Append(fallback);                // znak nie-akceptowany zastąpiony
                if (fallback == '?')
                    fallback = '¿';
                else
                    fallback = '?';
            }
        }

        return sb.ToString();
    }

    /// <summary>
    /// Defaults to true here and in LOAD.
    /// </summary>
    public static bool FixMinimumFormSizeBug = true;

    /// <summary>
    /// Outside Wine the given name goes straight to FileManagerOpener.OpenAndSelect; under Wine the
    /// Linux variant first picks a folder to open. lastError is cleared first and set to the
    /// exception message if one escapes.
    /// </summary>
    public static bool ShowInExplorer(string fileName, bool withSelect = true, bool thisIsFolder = false)
    {
        WineHelper.lastError = "";
        try
        {
            if (!WineHelper.runInWine)
                return FileManagerOpener.OpenAndSelect(fileName);
            else
                return ShowInExplorerLinux(fileName, withSelect, thisIsFolder);
        }
        catch(Exception ex)
        {
            Log.AddException(ex);
            WineHelper.lastError = ex.Message;
            return false;
        }
    }
    
    /// <summary>
    /// Returns false without a message when the name is empty or names nothing on disk. Otherwise
    /// opens a folder: the name itself when it is flagged as a folder and is one; the parent when
    /// it is an existing file not flagged as a folder; an existing folder even when unflagged; and
    /// the parent of a file flagged as a folder. Example: thisIsFolder true on the file /a/b.txt
    /// opens /a.
    /// </summary>
    public static bool ShowInExplorerLinux(string fileName, bool withSelect = true, bool thisIsFolder = false)
    {
        if (string.IsNullOrEmpty(fileName))
            return false;
        bool existsFile = File.Exists(fileName);
        bool existsFolder = Directory.Exists(fileName);

        if (!existsFile && !existsFolder)                         
            return false;

        string path = null;
        if (thisIsFolder && existsFolder)
            path = fileName;
        else if (!thisIsFolder && existsFile)
            path = Path.GetDirectoryName(fileName);
        else if (existsFolder)
            path = fileName;
        else
            path = Path.GetDirectoryName(fileName);

        try
        {
            if (!FileManagerOpener.OpenAndSelect(path))
            {
                // The opener's own error text is copied so callers only need to read
                // WineHelper.lastError.
                WineHelper.lastError = FileManagerOpener.lastError;
                return false;
            }                
            return true;
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
            // The file name is added to the message only when the given name was an existing file.
            if (!existsFile)
                WineHelper.lastError = path + "\r\n" + ex.Message;
            else
                WineHelper.lastError = path + "\r\n" + System.IO.Path.GetFileName(fileName) + "\r\n" + ex.Message;
            return false;
        }
    }


    /// <summary>
    /// The success flag from StartProcessShell is discarded, so a failure shows only in lastError.
    /// </summary>
    public static void OpenPathLinux(string pathToOpen)
    {
        StartProcessShell("xdg-open", pathToOpen);
    }
    
    /// <summary>
    /// Under Wine, replaces the nine uppercase Polish diacritic letters with their lowercase forms
    /// and leaves all other characters as they are; outside Wine the text is returned unchanged.
    /// </summary>
    public static string fixPL(string txt)
    {
        if (runInWine)
            return txt
                .Replace('Ł', 'ł')
                .Replace('Ś', 'ś')
                .Replace('Ć', 'ć')
                .Replace('Ń', 'ń')
                .Replace('Ż', 'ż')
                .Replace('Ź', 'ź')
                .Replace('Ą', 'ą')
                .Replace('Ę', 'ę')
                .Replace('Ó', 'ó');
        else
            return txt;
    }
    
    
    /// <summary>
    /// Union of the platform's invalid path and file-name characters and a few shell-sensitive
    /// ones; Distinct removes overlaps such as the repeated *. A new array is built on each call.
    /// </summary>
    public static char[] getPathInvalidChars()
    {
        return Path.GetInvalidPathChars()
            .Concat(Path.GetInvalidFileNameChars())
            .Concat(new char[] { '&', '*', '?', '<', '>', '|', '*', '\"' })
            .Distinct()
            .ToArray();
    }


    /// <summary>
    /// True as soon as any character of str is in the invalid set; an empty string gives false.
    /// </summary>
    public static bool pathHaveInvalidChars(string str)
    {
        var invalidChars = getPathInvalidChars();

        if (str.Any(c => invalidChars.Contains(c)))
            return true;

        return false;
    }


    /// <summary>
    /// True only when the mapChromium folder under the program path holds the viewer executable;
    /// tryRunMapViewer repeats these checks before starting it.
    /// </summary>
    public static bool isExtendedMapExists()
    {        
        string extDir = PROCKI.exePathB + "mapChromium";
        if (!Directory.Exists(extDir))
            return false;

        string extMapAppPath = PROCKI.addFolderSeparator(extDir) + "RigAndLogMap.exe";
        if (!File.Exists(extMapAppPath))
            return false;

        return true;
    }

    public static bool tryRunMapViewer(string url, bool mapsOnTop)
    {
        try
        {
            IntPtr hWnd = FindWindow(null, WineHelper.windowName);
            if (hWnd != IntPtr.Zero)
            {
                SendUrl(hWnd, url);
                return true;
            }

            string extDir = PROCKI.exePathB + "mapChromium";
            if (!Directory.Exists(extDir))
                return false;
            string extDirWithSeparator = PROCKI.addFolderSeparator(extDir);
            string extMapAppPath = extDirWithSeparator + "RigAndLogMap.exe";
            if (!File.Exists(extMapAppPath))
                return false;
            // DATA is created when missing so that writing url.map does not fail for lack of the
            // folder.
            string extDataDir = extDirWithSeparator + "DATA";
            if (!Directory.Exists(extDataDir))
                Directory.CreateDirectory(extDataDir);
            string extDataDirWithSeparator = PROCKI.addFolderSeparator(extDataDir);

            File.WriteAllText(extDataDirWithSeparator + "url.map", url);

            if (File.Exists(extDataDirWithSeparator + "js.map"))
                File.Delete(extDataDirWithSeparator + "js.map");

            string parameters = "";
            if (mapsOnTop)
                parameters = "/TOPMOST";

            // The viewer runs with its own folder as working directory, and /TOPMOST is its only
            // argument when mapsOnTop is set.
            Process proc = Process.Start(new ProcessStartInfo(extMapAppPath, parameters) { WorkingDirectory = extDir });
            if (proc == null)
            {
                lastError = "Process.Start returned null";
                return false;
            }
            return true;
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
            return false;
        }

    }

    /// <summary>
    /// Packs dx into the low 16 bits and dy into the high 16 bits of lParam, so each must lie in
    /// -32768..32767 to survive and the receiver has to sign-extend each half. Example: dx = -1, dy
    /// = 2 gives 0x0002FFFF. Nothing is sent when no viewer window exists.
    /// </summary>
    public static void SendDeltaMove(int dx, int dy)
    {
        var hWnd = FindWindow(null, WineHelper.windowName);
        if (hWnd != IntPtr.Zero)
        {
            int lParam = ((dy & 0xFFFF) << 16) | (dx & 0xFFFF);
            SendMessage(hWnd, WM_DELTA_MOVE, IntPtr.Zero, new IntPtr(lParam));
        }
    }
    /// <summary>
    /// Errors are logged and not reported to the caller.
    /// </summary>
    private static void SendUrl(IntPtr hWnd, string url)
    {
        try
        {
            SendCopyData(hWnd, CD_UPDATEURL, url);
        } catch (Exception ex)
        {
            Log.AddException(ex);
        }
    }

    /// <summary>
    /// Same as SendUrl but tagged as script; errors are only logged.
    /// </summary>
    private static void SendJs(IntPtr hWnd, string js)
    {
        try
        {
            SendCopyData(hWnd, CD_INJECTJS, js);
        } catch (Exception ex)
        {
            Log.AddException(ex);
        }
    }

    /// <summary>
    /// Copies the UTF-8 bytes of text into unmanaged memory and sends them with the type tag in
    /// dwData. No terminating zero is added, so the receiver must rely on cbData; an empty string
    /// sends zero bytes. SendMessage returns only after the receiver has handled the message, so
    /// the buffer can be freed in finally straight after it.
    /// </summary>
    private static void SendCopyData(IntPtr hWnd, int type, string text)
    {
        if (hWnd == IntPtr.Zero)
            return;
        byte[] bytes = Encoding.UTF8.GetBytes(text);
        IntPtr mem = Marshal.AllocHGlobal(bytes.Length);
        try
        {
            Marshal.Copy(bytes, 0, mem, bytes.Length);
            var cds = new COPYDATASTRUCT
            {
                dwData = (IntPtr)type,
                cbData = bytes.Length,
                lpData = mem
            };
            SendMessage(hWnd, WM_COPYDATA, IntPtr.Zero, ref cds);
        }
        finally
        {
            Marshal.FreeHGlobal(mem);
        }
    }

    /// <summary>
    /// Asks the viewer window to close with the private close message; with no window nothing is
    /// sent, and errors are only logged.
    /// </summary>
    public static void SendClose()
    {
        try
        {
            var hWnd = FindWindow(null, WineHelper.windowName);
            if (hWnd != IntPtr.Zero)
            {
                SendMessage(hWnd, WM_CLOSEAPP, IntPtr.Zero, IntPtr.Zero);
            }
        } catch(Exception ex)
        {
            Log.AddException(ex);
        }
    }
}
