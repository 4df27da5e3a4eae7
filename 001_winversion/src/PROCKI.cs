using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

/// <summary>
/// Shared helpers: program paths, split separators, text conversions and the saving of form and
/// grid layouts in the config.
/// </summary>
public static class PROCKI
{
    // sciezki - te same co liczy INIT
    public static string myPath { get { return INIT.ProgramFolder; } }
    public static string tempPath { get { return INIT.TempFolder; } }
    public static string exePath { get { return INIT.exePath; } }
    public static string exePathB { get { return INIT.exePathB; } }

    public static readonly char[] splitterNewLineN = new char[] { '\n' };
    public static readonly char[] splitterRownaSie = new char[] { '=' };
    public static readonly char[] splitterSrednik = new char[] { ';' };
    public static readonly string[] splitterNewLineBoth = new string[] { "\r\n", "\n", "\r" };

    const string formsSection = "FORMS";

    #region folders

    static bool endsWithSeparator(string path)
    {
        return path.EndsWith("\\") || path.EndsWith("/");
    }

    public static string addFolderSeparator(string path)
    {
        if (string.IsNullOrEmpty(path))
            return path;
        return endsWithSeparator(path) ? path : path + Path.DirectorySeparatorChar;
    }

    public static string removeLastFolderSeparator(string path)
    {
        if (string.IsNullOrEmpty(path))
            return path;
        // root folder ("/" or "C:\") keeps its separator
        while (path.Length > 1 && endsWithSeparator(path) && !path.EndsWith(":\\"))
            path = path.Substring(0, path.Length - 1);
        return path;
    }

    /// <summary>
    /// True when a file can be written and deleted in the folder; the folder is created when missing.
    /// </summary>
    public static bool testFolder(string folder)
    {
        if (string.IsNullOrEmpty(folder))
            return false;
        try
        {
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);
            string test = addFolderSeparator(folder) + "~test_" + Guid.NewGuid().ToString("N") + ".tmp";
            File.WriteAllText(test, "test");
            File.Delete(test);
            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Opens Explorer on the folder, or on the file's folder with the file selected.
    /// </summary>
    public static bool ShowInExplorer(string path, bool withSelect, bool thisIsFolder)
    {
        try
        {
            string args = (withSelect && !thisIsFolder) ? "/select,\"" + path + "\"" : "\"" + path + "\"";
            return Process.Start(new ProcessStartInfo("explorer.exe", args) { UseShellExecute = true }) != null;
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
            return false;
        }
    }

    #endregion

    #region text

    /// <summary>
    /// Reversible encoding of stored texts (UTF-8, Base64); decode gives "" for text that is not encoded.
    /// </summary>
    public static string encode(string text)
    {
        return Convert.ToBase64String(Encoding.UTF8.GetBytes(text ?? ""));
    }

    public static string decode(string text)
    {
        try
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(text ?? ""));
        }
        catch
        {
            return "";
        }
    }

    public static string ConvDotToDecimalSep(string text)
    {
        if (text == null)
            return text;
        return text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
    }

    /// <summary>
    /// Control characters (and the backslash itself) become escapes, so a multi-line value fits on one line.
    /// </summary>
    public static string StringFromNonPrintingChars(string text)
    {
        if (string.IsNullOrEmpty(text))
            return text;
        var sb = new StringBuilder(text.Length + 8);
        foreach (char c in text)
        {
            switch (c)
            {
                case '\\': sb.Append("\\\\"); break;
                case '\r': sb.Append("\\r"); break;
                case '\n': sb.Append("\\n"); break;
                case '\t': sb.Append("\\t"); break;
                default:
                    if (c < ' ')
                        sb.Append("\\x").Append(((int)c).ToString("X2"));
                    else
                        sb.Append(c);
                    break;
            }
        }
        return sb.ToString();
    }

    /// <summary>
    /// Reverse of StringFromNonPrintingChars; an unknown escape stays as it is.
    /// </summary>
    public static string StringToNonPrintingChars(string text)
    {
        if (string.IsNullOrEmpty(text) || text.IndexOf('\\') < 0)
            return text;
        var sb = new StringBuilder(text.Length);
        for (int i = 0; i < text.Length; i++)
        {
            char c = text[i];
            if (c != '\\' || i + 1 >= text.Length)
            {
                sb.Append(c);
                continue;
            }
            char n = text[i + 1];
            switch (n)
            {
                case '\\': sb.Append('\\'); i++; break;
                case 'r': sb.Append('\r'); i++; break;
                case 'n': sb.Append('\n'); i++; break;
                case 't': sb.Append('\t'); i++; break;
                case 'x':
                    if (i + 3 < text.Length && int.TryParse(text.Substring(i + 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int code))
                    {
                        sb.Append((char)code);
                        i += 3;
                    }
                    else
                        sb.Append(c);
                    break;
                default: sb.Append(c); break;
            }
        }
        return sb.ToString();
    }

    public static string removeBadCharsFromFileName(string name)
    {
        if (string.IsNullOrEmpty(name))
            return name;
        var bad = Path.GetInvalidFileNameChars().Concat(new char[] { '<', '>', ':', '"', '/', '\\', '|', '?', '*' }).ToArray();
        return new string(name.Where(c => !bad.Contains(c)).ToArray()).Trim();
    }

    /// <summary>
    /// yyyy-MM-dd with the given separator, and the time after a space when withTime is set.
    /// </summary>
    public static string DateToStr(DateTime d, bool withTime, string sep)
    {
        string r = d.ToString("yyyy") + sep + d.ToString("MM") + sep + d.ToString("dd");
        if (withTime)
            r += " " + TimeToStr(d, ":");
        return r;
    }

    public static string TimeToStr(DateTime d, string sep)
    {
        return d.ToString("HH") + sep + d.ToString("mm") + sep + d.ToString("ss");
    }

    // set* - the value is changed only when the text parses; otherwise it stays,
    // or becomes the type's default when keepOnError is false

    public static bool setBool(string text, ref bool value, bool keepOnError)
    {
        string t = (text ?? "").Trim();
        if (bool.TryParse(t, out bool b)) { value = b; return true; }
        if (t == "1") { value = true; return true; }
        if (t == "0") { value = false; return true; }
        if (!keepOnError) value = false;
        return false;
    }

    public static bool setInt(string text, ref int value, bool keepOnError)
    {
        if (int.TryParse((text ?? "").Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) { value = i; return true; }
        if (!keepOnError) value = 0;
        return false;
    }

    public static bool setDouble(string text, ref double value, bool keepOnError)
    {
        // both the dot and the comma are taken as the decimal separator
        string t = (text ?? "").Trim().Replace(',', '.');
        if (double.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out double d)) { value = d; return true; }
        if (!keepOnError) value = 0;
        return false;
    }

    public static bool setDateTime(string text, ref DateTime value, bool keepOnError, string format)
    {
        if (DateTime.TryParseExact((text ?? "").Trim(), format, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d)) { value = d; return true; }
        if (!keepOnError) value = DateTime.MinValue;
        return false;
    }

    public static object XmlToObject(Type type, string xml)
    {
        try
        {
            using (var reader = new StringReader(xml))
                return new XmlSerializer(type).Deserialize(reader);
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
            return null;
        }
    }

    public static string ObjectToXML(object obj)
    {
        var serializer = new XmlSerializer(obj.GetType());
        using (var writer = new StringWriter())
        {
            serializer.Serialize(writer, obj);
            return writer.ToString();
        }
    }

    #endregion

    #region form and grid layout

    static string formsSect { get { return Config.machine(formsSection); } }

    /// <summary>
    /// Restores the saved size and position (per form name); without them the form is centred on its owner or the screen.
    /// </summary>
    public static void loadFormSizeAndLog(Form f, Log.Event e = Log.Event.LOAD, string s = "", Form owner = null)
    {
        Log.Add("[" + Log.nazwa(f) + "] - " + e.ToString() + (string.IsNullOrEmpty(s) ? "" : " " + s));
        try
        {
            Rectangle area = (owner != null && owner.Visible) ? owner.Bounds : Screen.FromControl(f).WorkingArea;
            Rectangle r = new Rectangle(area.Left + (area.Width - f.Width) / 2, area.Top + (area.Height - f.Height) / 2, f.Width, f.Height);
            bool maximized = false;
            if (INIT.AllowSaveFormSize && Config.ReadValue(formsSect, f.Name + "_W") != "")
            {
                r = new Rectangle(Config.ReadIntValue(formsSect, f.Name + "_X", r.X), Config.ReadIntValue(formsSect, f.Name + "_Y", r.Y),
                    Config.ReadIntValue(formsSect, f.Name + "_W", r.Width), Config.ReadIntValue(formsSect, f.Name + "_H", r.Height));
                maximized = Config.ReadBoolValue(formsSect, f.Name + "_Max", false);
            }
            // a saved place off every screen is moved back onto the screen
            if (!Screen.AllScreens.Any(sc => sc.WorkingArea.IntersectsWith(r)))
                r.Location = Screen.PrimaryScreen.WorkingArea.Location;
            f.StartPosition = FormStartPosition.Manual;
            f.Bounds = r;
            if (maximized)
                f.WindowState = FormWindowState.Maximized;
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
        }
    }

    public static void saveFormSizeAndLog(Form f, Log.Event e = Log.Event.CLOSE)
    {
        Log.Add(f, e);
        if (!INIT.AllowSaveFormSize)
            return;
        try
        {
            Rectangle r = f.WindowState == FormWindowState.Normal ? f.Bounds : f.RestoreBounds;
            Config.WriteValue(formsSect, f.Name + "_X", r.X);
            Config.WriteValue(formsSect, f.Name + "_Y", r.Y);
            Config.WriteValue(formsSect, f.Name + "_W", r.Width);
            Config.WriteValue(formsSect, f.Name + "_H", r.Height);
            Config.WriteValue(formsSect, f.Name + "_Max", f.WindowState == FormWindowState.Maximized);
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
        }
    }

    static string gridKey(Form f, DataGridView dgv, DataGridViewColumn c)
    {
        return f.Name + "_" + dgv.Name + "_" + c.Name;
    }

    /// <summary>
    /// Column widths and display order, saved per form and grid.
    /// </summary>
    public static void saveGridWidths(Form f, DataGridView dgv)
    {
        foreach (DataGridViewColumn c in dgv.Columns)
        {
            Config.WriteValue(formsSect, gridKey(f, dgv, c) + "_W", c.Width);
            Config.WriteValue(formsSect, gridKey(f, dgv, c) + "_I", c.DisplayIndex);
        }
    }

    public static void loadGridWidths(Form f, DataGridView dgv)
    {
        try
        {
            var order = new List<KeyValuePair<int, DataGridViewColumn>>();
            foreach (DataGridViewColumn c in dgv.Columns)
            {
                c.Width = Config.ReadIntValue(formsSect, gridKey(f, dgv, c) + "_W", c.Width);
                order.Add(new KeyValuePair<int, DataGridViewColumn>(Config.ReadIntValue(formsSect, gridKey(f, dgv, c) + "_I", c.DisplayIndex), c));
            }
            // display indexes are set from the lowest, so each lands where it was saved
            foreach (var kv in order.OrderBy(k => k.Key))
                if (kv.Key >= 0 && kv.Key < dgv.Columns.Count)
                    kv.Value.DisplayIndex = kv.Key;
            // Mono renumbers the columns instead of shifting them; there each column is moved to
            // the end in the saved order (a value past the last index throws on .NET)
            if (order.Any(kv => kv.Value.DisplayIndex != kv.Key))
                foreach (var kv in order.OrderBy(k => k.Key))
                    try { kv.Value.DisplayIndex = dgv.Columns.Count; } catch { break; }
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
        }
    }

    public static void saveGridColumnsVisibility(Form f, DataGridView dgv)
    {
        foreach (DataGridViewColumn c in dgv.Columns)
            Config.WriteValue(formsSect, gridKey(f, dgv, c) + "_V", c.Visible);
    }

    public static void loadGridColumnsVisibility(Form f, DataGridView dgv)
    {
        foreach (DataGridViewColumn c in dgv.Columns)
            c.Visible = Config.ReadBoolValue(formsSect, gridKey(f, dgv, c) + "_V", c.Visible);
    }

    #endregion
}
