using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace LANG
{
    /// <summary>
    /// How texts are chosen: built-in English, built-in Polish (pl-PL), or another language file.
    /// The callers name the same three cases in three ways.
    /// </summary>
    public enum internalLangConvertType
    {
        none,
        plPL,
        other,

        BASE64 = none,
        TRANSLATEPL = plPL,
        ASSUMEBASE64 = other,

        language_txt = none,
        build_in_only = plPL,
        lang_convert_last = other
    }

    /// <summary>
    /// Texts of the program. A language file (PROCKI.exePathB + subFolder + name + ".ini") has one
    /// section per form name (or the sect string) and one key per control name or text key, with
    /// plain text values (a line break written as \r\n). A text missing in the file comes from the
    /// built-in Polish for pl-PL, otherwise from the built-in English.
    /// </summary>
    public static class Lang
    {
        const string cfgSection = "LANG";
        const string globalSection = "GLOBAL";

        public static bool isBuildInLanguage = true;
        public static string currentLanguage = "";
        public static internalLangConvertType langConvertType = internalLangConvertType.none;

        static string _subFolder = "LANGUAGES\\";
        /// <summary>
        /// Folder of the language files under the program folder, written with Windows separators.
        /// </summary>
        public static string subFolder
        {
            get { return _subFolder; }
            set { _subFolder = (value ?? "").Replace('\\', Path.DirectorySeparatorChar); }
        }

        static INI_FILES langFile = null;

        static readonly Dictionary<string, string[]> globals = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
        {
            { "OK", new[] { "OK", "OK" } },
            { "CANCEL", new[] { "Cancel", "Anuluj" } },
            { "YES", new[] { "Yes", "Tak" } },
            { "NO", new[] { "No", "Nie" } },
            { "ABORT", new[] { "Abort", "Przerwij" } },
            { "RETRY", new[] { "Retry", "Ponów" } },
            { "IGNORE", new[] { "Ignore", "Ignoruj" } },
            { "WARNING", new[] { "Warning", "Ostrzeżenie" } },
            { "INFO", new[] { "Information", "Informacja" } },
            { "ATTENTION", new[] { "Attention", "Uwaga" } },
            { "ERROR", new[] { "Error", "Błąd" } },
            { "QUESTION", new[] { "Question", "Pytanie" } },
            { "OF", new[] { "of", "z" } },
            { "END", new[] { "End", "Koniec" } },
        };

        public static string OK { get { return globalText("OK"); } }
        public static string CANCEL { get { return globalText("CANCEL"); } }
        public static string WARNING { get { return globalText("WARNING"); } }
        public static string INFO { get { return globalText("INFO"); } }
        public static string ATTENTION { get { return globalText("ATTENTION"); } }
        public static string OF { get { return globalText("OF"); } }

        public static string langFileName(string language)
        {
            return PROCKI.addFolderSeparator(PROCKI.exePathB + subFolder) + language + ".ini";
        }

        /// <summary>
        /// Reads the choice from the config and loads its texts.
        /// </summary>
        public static void LOAD(internalLangConvertType defaultType)
        {
            string sect = Config.machine(cfgSection);
            isBuildInLanguage = Config.ReadBoolValue(sect, "isBuildInLanguage", true);
            currentLanguage = isBuildInLanguage ? "" : Config.ReadValue(sect, "currentLanguage", "");
            InitLang(currentLanguage, defaultType);
        }

        public static void SAVE_cfg()
        {
            string sect = Config.machine(cfgSection);
            Config.WriteValue(sect, "isBuildInLanguage", isBuildInLanguage);
            Config.WriteValue(sect, "currentLanguage", isBuildInLanguage ? "" : currentLanguage);
            Config.WriteConfig();
        }

        /// <summary>
        /// Sets the language; an empty name is the built-in one.
        /// </summary>
        public static void InitLang(string language, internalLangConvertType convertType)
        {
            currentLanguage = language ?? "";
            langConvertType = convertType;
            isBuildInLanguage = string.IsNullOrEmpty(currentLanguage);
            langFile?.Dispose();
            langFile = null;
            if (isBuildInLanguage)
                return;
            string file = langFileName(currentLanguage);
            if (File.Exists(file))
            {
                langFile = new INI_FILES(file, false, true);
                Log.Add("Language: " + currentLanguage);
            }
            else
                Log.Add("Language file not found: " + file);
        }

        static string fileText(string sect, string key)
        {
            if (langFile == null || string.IsNullOrEmpty(sect) || string.IsNullOrEmpty(key))
                return null;
            string v = langFile.ReadValue(sect, key, null);
            return v == null ? null : PROCKI.StringToNonPrintingChars(v);
        }

        static bool builtInPolish
        {
            get { return !isBuildInLanguage && langConvertType == internalLangConvertType.plPL; }
        }

        public static string translate(string sect, string key, string en, string pl)
        {
            string v = fileText(sect, key);
            if (v != null)
                return v;
            if (builtInPolish && !string.IsNullOrEmpty(pl))
                return pl;
            return en;
        }

        /// <summary>
        /// Without a default text the key itself is the English text.
        /// </summary>
        public static string getText(string sect, string key, string defaultText, string pl = "")
        {
            return translate(sect, key, string.IsNullOrEmpty(defaultText) ? key : defaultText, pl);
        }

        public static string getText(Form f, string key, string defaultText, string pl = "")
        {
            return getText(f?.Name, key, defaultText, pl);
        }

        /// <summary>
        /// Without a default text the key itself is the English text.
        /// </summary>
        public static string getText(Form f, string key)
        {
            return getText(f, key, key);
        }

        public static string formatText(Form f, string key, string format, string p1, string p2 = "", string p3 = "", string p4 = "")
        {
            return formatText(f?.Name, key, format, p1, p2, p3, p4);
        }

        public static string formatText(string sect, string key, string format, string p1, string p2 = "", string p3 = "", string p4 = "")
        {
            string text = translate(sect, key, format, "");
            try
            {
                return string.Format(text, p1, p2, p3, p4);
            }
            catch (FormatException)
            {
                // a translated text with bad placeholders falls back to the built-in format
                return string.Format(format, p1, p2, p3, p4);
            }
        }

        public static string globalText(string key)
        {
            string[] builtIn;
            if (!globals.TryGetValue(key, out builtIn))
                builtIn = new[] { key, key };
            return translate(globalSection, key, builtIn[0], builtIn[1]);
        }

        /// <summary>
        /// Sets the texts of a form, its controls, menu items, grid column headers and the items of
        /// the context menus in components (which may be null) from the language file.
        /// </summary>
        public static void setLanguage(Form f, IContainer components, string sectOverride = null)
        {
            if (langFile == null || f == null)
                return;
            string sect = string.IsNullOrEmpty(sectOverride) ? f.Name : sectOverride;
            try
            {
                string t = fileText(sect, f.Name);
                if (t != null)
                    f.Text = t;
                setControls(f, sect);
                if (components != null)
                    foreach (IComponent c in components.Components)
                        if (c is ContextMenuStrip cms)
                            setItems(cms.Items, sect);
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }

        static void setControls(Control parent, string sect)
        {
            foreach (Control c in parent.Controls)
            {
                string t = fileText(sect, c.Name);
                if (t != null)
                    c.Text = t;
                if (c is ToolStrip ts)
                    setItems(ts.Items, sect);
                // Mono does not add a ContextMenuStrip to the components it is created with
                if (c.ContextMenuStrip != null)
                    setItems(c.ContextMenuStrip.Items, sect);
                if (c is DataGridView dgv)
                    foreach (DataGridViewColumn col in dgv.Columns)
                    {
                        string h = fileText(sect, col.Name);
                        if (h != null)
                            col.HeaderText = h;
                    }
                if (c.HasChildren)
                    setControls(c, sect);
            }
        }

        static void setItems(ToolStripItemCollection items, string sect)
        {
            foreach (ToolStripItem item in items)
            {
                string t = fileText(sect, item.Name);
                if (t != null)
                    item.Text = t;
                if (item is ToolStripDropDownItem dd && dd.HasDropDownItems)
                    setItems(dd.DropDownItems, sect);
            }
        }
    }
}
