using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// FontSizes class is a Forms helper providing methods for writing font size configuration to the configuration file,
/// loading fon size settings, resetting font sizes both anywhere in the forms and in menu items.
/// </summary>

public static class FontSizes
{
    public static double textFontSize = 10;
    public static double gridFontSize = 10;
    public static double buttonFontSize = 10;
    public static double smallButtonFontSize = 8;
    public static double boxFontSize = 10;
    
    private static string Sect = "fontsSize";

    // FONT NAMES FROM CONFIG
    public static bool defaultFonts = true;
    public static string baseFontName = "Microsoft Sans Serif";
    public static string gridFontName = "Microsoft Sans Serif";
    public static string menuFontName = "Segoe UI";

    // 统一获取字体（字号不小于 6）
    private static Font GetFont(string family, float size, FontStyle style)
    {
        // Floors every size at 6 pt. For example, a button size of 7 gives a SmallFont of 5, which
        // becomes 6.
        if (size < 6)
        {
        size = 6;
        }

        return new Font(family, size, style, GraphicsUnit.Point);
    }

    /// <summary>
    /// Static method setFontSizes overrides existing font sizes, preserving font names if the method is called first.
    /// </summary>
    /// <param name="_text">_text double font size of panel form controls other then grids and buttons.</param>
    /// <param name="_grid">_grid double font size of datagrid controls.</param>
    /// <param name="_button">_button double font size of button controls.</param>
    /// <param name="_box">_box double font size of combo box controls.</param>
    public static void setFontSizes(double _text, double _grid, double _button, double _box)
    {
        textFontSize = _text;
        gridFontSize = _grid;
        buttonFontSize = _button;
        // smallButtonFontSize is always derived as the button size minus 2, for example 10 gives
        // 8. It is never saved or loaded on its own.
        smallButtonFontSize = _button - 2;
        boxFontSize = _box;
    }
    public static void LOAD()
    {
        string sec = Config.machine(Sect);

        // Each read passes the field's current value as the third argument, so running
        // LOAD_DEFAULTS before LOAD changes what is passed.
        textFontSize = Config.ReadDoubleValue(sec, "textFontSize", textFontSize);
        gridFontSize = Config.ReadDoubleValue(sec, "gridFontSize", gridFontSize);
        buttonFontSize = Config.ReadDoubleValue(sec, "buttonFontSize", buttonFontSize);
        // This must follow the buttonFontSize read above, or it would use the old value.
        smallButtonFontSize = buttonFontSize - 2;
        boxFontSize = Config.ReadDoubleValue(sec, "boxFontSize", boxFontSize);

        defaultFonts = Config.ReadBoolValue(sec, "defaultFonts", defaultFonts);
        baseFontName = Config.ReadValue(sec, "textFontName", baseFontName);
        gridFontName = Config.ReadValue(sec, "gridFontName", gridFontName);
        menuFontName = Config.ReadValue(sec, "menuFontName", menuFontName);
    }
    public static void SAVE()
    {
        string sec = Config.machine(Sect);
        Config.WriteValue(sec, "textFontSize", textFontSize);
        Config.WriteValue(sec, "gridFontSize", gridFontSize);
        Config.WriteValue(sec, "buttonFontSize", buttonFontSize);
        Config.WriteValue(sec, "boxFontSize", boxFontSize);
        Config.WriteValue(sec, "defaultFonts", defaultFonts);
        Config.WriteValue(sec, "textFontName", baseFontName);
        Config.WriteValue(sec, "gridFontName", gridFontName);
        Config.WriteValue(sec, "menuFontName", menuFontName);
    }
    private static string GetFamily(Control c)
    {
        // With defaultFonts set, only the size changes and each control keeps its current family.
        if (defaultFonts)
        return c.Font.FontFamily.Name;

        if (c is DataGridView)
        return gridFontName;

        if (c is MenuStrip || c is ToolStrip || c is ContextMenuStrip)
        return menuFontName;

        return baseFontName;
    }

    // obsługa ToolStripItem
    private static string GetFamily(ToolStripItem c)
    {
        if (!defaultFonts)
            return menuFontName;

        return c.Font.FontFamily.Name;
    }

    /// <summary>
    /// Static method setFormFontSize sets control and menu strip fonts to ensure consistent size across the application.
    /// </summary>
    /// <param name="root">root form in which font is reset, usually 'this' form.</param>
    /// <param name="components">components is the container with the appropriate menu strip items. If your form has no elements use empty container as an argument.</param>
    /// <param name="ignoreButtons">If the argument is set to true the button text is not resized.</param>
    /// <param name="ignoreGrids">If the argument is set to true the datagrid text is not resized.</param>
    /// <param name="ignoreBoxes">If the argument is set to true the combo box text is not resized.</param>
    public static void setFormFontSize(Control root, IContainer components,
                                       bool ignoreButtons = false,
                                       bool ignoreGrids = false,
                                       bool ignoreBoxes = false)
    {
        try
        {
            ApplyToControl(root, ignoreButtons, ignoreGrids, ignoreBoxes);
            // ContextMenuStrips sit in the components container, not in Controls, so this is the
            // only way they are reached.
            ApplyToMenuComponents(components, ignoreButtons, ignoreGrids, ignoreBoxes);
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
        }
    }

    // ---------------- PRIVATE HELPERS ---------------- //

    private static void ApplyToControl(Control c,
                                       bool ignoreButtons,
                                       bool ignoreGrids,
                                       bool ignoreBoxes)
    {
        try
        {
            // 自适应选择字号
            double fs = SelectFontSize(c, ignoreButtons, ignoreGrids, ignoreBoxes);
            // SelectFontSize returns -1 for an ignored category, and a size of 0 or less is
            // skipped too. In both cases the children below are still visited.
            if (fs > 0 && checkTag(c.Tag))
            {
                float finalSize = checkTagMinus(c.Tag, fs);
                string family = GetFamily(c);

                c.Font = GetFont(family, finalSize, c.Font.Style);

                if (c is XButton btn)
                {
                    // This uses finalSize - 2, not smallButtonFontSize, so a tag shift also moves
                    // SmallFont.
                    btn.SmallFont = GetFont(family, finalSize - 2, btn.SmallFont.Style);
                }
            }
            // ---------- 顶层 MenuStrip 字体 + 子项 ----------
            if (c is MenuStrip menu)
            {
                // 顶层 MenuStrip 自身
                double menuFs = textFontSize;
                if (menuFs > 0 && checkTag(menu.Tag))
                {
                    float fs2 = checkTagMinus(menu.Tag, menuFs);
                    string fam = GetFamily(menu);
                    menu.Font = GetFont(fam, fs2, menu.Font.Style);
                }

                // 再处理它的所有 MenuItems（递归）
                foreach (ToolStripItem mi in menu.Items)
                    ApplyToolStripRecursive(mi);
            }

            // 继续递归容器子控件
            foreach (Control child in c.Controls)
                ApplyToControl(child, ignoreButtons, ignoreGrids, ignoreBoxes);
        }
        catch (Exception ex)
        {
            // Each level has its own catch. A failure here skips this control's subtree, but its
            // siblings are still processed.
            Log.AddException(ex);
        }
    }

    private static double SelectFontSize(Control c, bool ignoreButtons, bool ignoreGrids, bool ignoreBoxes)
    {
        try
        {
            // The first matching type decides the size. Anything not listed, the form itself
            // included, gets textFontSize.
            if (c is Button) return ignoreButtons ? -1 : buttonFontSize;
            if (c is DataGridView) return ignoreGrids ? -1 : gridFontSize;
            if (c is ComboBox || c is TextBox || c is NumericUpDown || c is ListBox ||
                c is TabControl || c is TabPage || c is ListView)
                return ignoreBoxes ? -1 : boxFontSize;
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
        }

        return textFontSize;
    }

    private static void ApplyToMenuComponents(IContainer components,
                                              bool ignoreButtons,
                                              bool ignoreGrids,
                                              bool ignoreBoxes)
    {
        // A null container is accepted and changes nothing.
        if (components == null) return;

        foreach (IComponent comp in components.Components)
        {
            try
            {
                // -------- ContextMenuStrip ----------
                if (comp is ContextMenuStrip cm)
                {
                    double menuFs = textFontSize;
                    if (menuFs > 0 && checkTag(cm.Tag))
                    {
                        float fs = checkTagMinus(cm.Tag, menuFs);
                        string fam = GetFamily(cm);
                        cm.Font = GetFont(fam, fs, cm.Font.Style);
                    }

                    foreach (ToolStripItem item in cm.Items)
                        ApplyToolStripRecursive(item);
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }
    }
    private static string GetFamily(ToolStrip ts)
    {
        try
        {
            // If the family cannot be read, the fallback is menuFontName.
            if (defaultFonts)
                return ts.Font.FontFamily.Name;
        }
        catch
        {
            // ignore
        }

        // 否则使用 menuFontName
        return menuFontName;
    }


    // 递归设置 ToolStrip 字体（toolstrip items 不是 Control）
    private static void ApplyToolStripRecursive(ToolStripItem item)
    {
        try
        {
            ApplyFontToToolStripItem(item);

            if (item is ToolStripDropDownItem dd && dd.HasDropDownItems)
            {
                foreach (ToolStripItem child in dd.DropDownItems)
                    ApplyToolStripRecursive(child);
            }
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
        }
    }

    private static void ApplyFontToToolStripItem(ToolStripItem item)
    {
        try
        {
            // Menu items always use textFontSize, and the ignore flags never reach menu paths.
            double size = textFontSize;
            if (size > 0 && checkTag(item.Tag))
            {
                float fs = checkTagMinus(item.Tag, size);
                string fam = GetFamily(item);
                item.Font = GetFont(fam, fs, item.Font.Style);
            }
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
        }
    }

    /// <summary>
    /// Static method checkTagMinus evaluates tag value to see if it is requesting font size adjustment. Allowed values
    /// for the tag are "FontSize" with optional modifier as a double, i.e. "FontSize-2.5", "FontSize+2.0"
    /// </summary>
    /// <param name="tag">tag value of the control evaluated.</param>
    /// <param name="fs">fs double representation of the font size.</param>
    private static float checkTagMinus(object tag, double fs)
    {
        if (tag is string s && s.StartsWith("FontSize"))
        {
            // Substring(8) skips the 8 characters of "FontSize", so the rest of the tag is read as
            // a signed shift.
            if (double.TryParse(PROCKI.ConvDotToDecimalSep(s.Substring(8)), out double shift))
            {
                fs += shift;
                // Only a parsed tag shift is floored, and at 8 rather than 6. For example, 10 with
                // "FontSize-3.5" gives 6.5, which is raised to 8. When parsing fails, fs is
                // returned as it came in.
                if (fs < 8) fs = 8;
                return (float)fs;
            }
        }

        return (float)fs;
    }

    /// <summary>
    /// Static method checkTag evaluates tag value of the control to see it is not asking for exclusion for the font size
    /// modification. Allowed tag value is "IgnoreFontSize:".
    /// </summary>
    /// <param name="tag">Tag value of the control evaluated.</param>
    private static bool checkTag(object tag)
    {
        // This is a prefix test, so "IgnoreFontSize:" matches too. checkTag runs before
        // checkTagMinus, so an ignore tag always wins.
        if (tag is string s && s.StartsWith("IgnoreFontSize"))
            return false;
        return true;
    }

    /// <summary>
    /// Static method LOAD_DEFAULTS lowers the default font sizes when the screen scaling is above 125%.
    /// </summary>
    public static void LOAD_DEFAULTS()
    {
        try
        {
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop\WindowMetrics"))
            {
                // A missing key or value counts as 96, which gives a factor of 1.0. A value of 144
                // gives 1.5 and lowers the sizes; 120 gives exactly 1.25 and does not. A non-int
                // value makes the unboxing cast throw, which is logged.
                double appliedDPI = (int)(rk?.GetValue("AppliedDPI") ?? 96) / 96d;
                if (appliedDPI > 1.25)
                {
                    // boxFontSize is left as it is here, and smallButtonFontSize is not
                    // recomputed.
                    textFontSize = 8;
                    gridFontSize = 8;
                    buttonFontSize = 8;
                }
            }
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
        }
    }
}
