/*
 * Static theming helpers for WinForms hold a dark and a light palette and paint window title bars
 * through DWM attributes. They also walk control trees to recolor text boxes, lists, grids and
 * custom buttons. setDefaultDarkScheme first recolors the title bar, only when BETER_THAN_7 is
 * set, then hands the form to setTexts, which recurses through its children. The static flags
 * DARK_MODE and BETER_THAN_7 are read at call time by the parameterless overloads and the color
 * properties, so they must be set before forms are themed; changing them later does not repaint
 * controls already themed.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using win_version;

namespace SelvaRa {
    public static class VisualStyles {

        /// <summary>
        /// Selects a gradient set in setXButtonGradients; a value outside these four falls to the
        /// default branch, where only updateColors runs.
        /// </summary>
        public enum ColorScheme {
            black,red,green,yellow
        }

        static public bool useVisualStyles = true;

        /// <summary>
        /// Gates every DWM title-bar call in setDefaultDarkScheme, setGreenScheme and setRedScheme;
        /// when false, setDefaultDarkScheme still recolors child controls.
        /// </summary>
        static public bool BETER_THAN_7 = true;

        #region Dark colors

        /// <summary>
        /// Dark grid palette used by the dark branch of SetDarkDataGridMode and by the cellInRed
        /// and text properties; these fields are mutable, so edits affect only grids themed
        /// afterwards.
        /// </summary>
        public static Color backGroundGridDark = Color.FromArgb(40, 40, 40); //DGV 
        public static Color backGridDark = Color.FromArgb(52, 52, 52);
        public static Color backAltGridDark = Color.FromArgb(70, 70, 70);
        public static Color gridGridDark = Color.FromArgb(64, 64, 64);
        public static Color textGridDark = Color.FromArgb(244, 244, 244);
        public static Color headerGridDark = Color.FromArgb(50, 50, 50);
        public static Color selBackGridDark = Color.FromArgb(0, 122, 204);
        public static Color selTextGridDark = Color.FromArgb(244, 244, 244);
        public static Color cellInRedGridDark = Color.FromArgb(255, 172, 172);

        /// <summary>
        /// backGroundGridLight is a dark gray (64,64,64), so the empty area behind the rows stays
        /// dark even in light mode.
        /// </summary>
        public static Color backGroundGridLight = Color.FromArgb(64, 64, 64); //DGV
        public static Color backGridLight = Color.FromArgb(245, 245, 245);
        public static Color backAltGridLight = Color.FromArgb(222, 222, 222);
        public static Color gridGridLight = Color.FromArgb(200, 200, 200);
        public static Color textGridLight = Color.FromArgb(12, 12, 12);
        public static Color headerGridLight = Color.FromArgb(224, 224, 224);
        public static Color selBackGridLight = Color.FromArgb(0, 120, 215);
        public static Color selTextGridLight = Color.FromArgb(255, 255, 255);
        public static Color cellInRedGridLight = Color.FromArgb(124, 0, 0);

        //Form color scheme

        public static Color ForeColorDark = Color.FromArgb(224, 224, 224);
        /// <summary>
        /// Read through the BackColor and ForeColor properties below; setDefaultDarkScheme does not
        /// apply these to the form itself.
        /// </summary>
        public static Color BackColorDark = Color.FromArgb(32, 32, 32);

        public static Color ForeColorLight = Color.FromArgb(32, 32, 32);
        public static Color BackColorLight = Color.FromArgb(255, 255, 255);
        #endregion

        /// <summary>
        /// Picks the palette in the color properties and in the one-argument overloads, checked on
        /// every call.
        /// </summary>
        public static bool DARK_MODE = true;


        /// <summary>
        /// DWM attribute ids for the border, caption and caption-text colors; a system that rejects
        /// an id returns a non-zero HRESULT, which the Try methods turn into false.
        /// </summary>
        private const int DWMWA_BORDER_COLOR = 34;
        private const int DWMWA_CAPTION_COLOR = 35;
        private const int DWMWA_TEXT_COLOR = 36;
        /// <summary>
        /// Sent instead of a COLORREF to hand the three title-bar colors back to the system
        /// default.
        /// </summary>
        private const UInt32 DWMWA_COLOR_DEFAULT = 0xFFFFFFFF;

        /// <summary>
        /// pvAttribute is passed by reference as a 4-byte value, and cbAttribute is always
        /// sizeof(uint), which is 4.
        /// </summary>
        [DllImport("dwmapi.dll")]
        static extern int DwmSetWindowAttribute(IntPtr hwnd, int attr, ref uint pvAttribute, int cbAttribute);

        /// <summary>
        /// Strips spaces and uppercases the name, then reports false only if it contains
        /// "WINDOWS7": "Windows 7 Professional" becomes "WINDOWS7PROFESSIONAL" and gives false,
        /// "Windows 10 Pro" gives true. A null or empty name or any exception also gives true.
        /// </summary>
        public static bool isBetterThanWindows7() {

            try {
                string version = WinVersion.windowsName();
                if (!string.IsNullOrEmpty(version)) return version.Replace(" ", "").ToUpper().IndexOf("WINDOWS7") < 0;
            } catch {
            }

            return true;
        }

        /// <summary>
        /// Packs a color as 0x00BBGGRR and drops alpha: Color(160,0,0) becomes 0x000000A0 and
        /// Color(64,64,64) becomes 0x00404040.
        /// </summary>
        static uint ColorToColorRef(Color c) {
            return ((uint)c.R) | (uint)(c.G << 8) | (uint)(c.B << 16);
        }

        /// <summary>
        /// True only when the HRESULT is 0; a failure code does not throw. Reading form.Handle
        /// creates the window handle if it does not exist yet.
        /// </summary>
        public static bool TrySetBorderColor(Form form, Color color) {
            uint COLORREF = ColorToColorRef(color);
            int hr = DwmSetWindowAttribute(form.Handle, DWMWA_BORDER_COLOR, ref COLORREF, sizeof(uint));
            return hr == 0; // 0 = S_OK
        }

        public static bool TrySetCaptionColor(Form form, Color color) {
            uint COLORREF = ColorToColorRef(color);
            int hr = DwmSetWindowAttribute(form.Handle, DWMWA_CAPTION_COLOR, ref COLORREF, sizeof(uint));
            return hr == 0;
        }

        public static bool TrySetHeaderTextColor(Form form, Color color) {
            uint COLORREF = ColorToColorRef(color);
            int hr = DwmSetWindowAttribute(form.Handle, DWMWA_TEXT_COLOR, ref COLORREF, sizeof(uint));
            return hr == 0;
        }

        /// <summary>
        /// Each of the three calls runs even if an earlier one fails, and the result is true only
        /// if all return 0; an exception from the interop call yields false. The caller ignores the
        /// result.
        /// </summary>
        static private bool setLightHeaderBack(Form form) {
            try {
                // set the header back to the system default
                uint COLORREF = DWMWA_COLOR_DEFAULT;
                bool result = DwmSetWindowAttribute(form.Handle, DWMWA_BORDER_COLOR, ref COLORREF, sizeof(uint)) == 0;
                result &= DwmSetWindowAttribute(form.Handle, DWMWA_CAPTION_COLOR, ref COLORREF, sizeof(uint)) == 0;
                result &= DwmSetWindowAttribute(form.Handle, DWMWA_TEXT_COLOR, ref COLORREF, sizeof(uint)) == 0;
                return result;

            } catch {
                return false;
            }

        }
        static public void setDefaultDarkScheme(Form f) {
            setDefaultDarkScheme(f, DARK_MODE);
        }
        /// <summary>
        /// Dark mode sets the gray title bar and zeroes Padding; light mode only restores the
        /// default title colors and leaves Padding as it was. The child-control pass runs either
        /// way, with both skip flags passed through to every level.
        /// </summary>
        static public void setDefaultDarkScheme(Form f, bool dark, bool noTextBoxes = false, bool noButtons = false) {
            if (BETER_THAN_7) {
                if (dark) {
                    setDarkHeader(f);
                    f.Padding = new Padding(0);
                } else {
                    setLightHeaderBack(f);
                }
            }

            setTexts(f, dark, noTextBoxes, noButtons);
        }

        /// <summary>
        /// Uses fixed grays rather than the palette fields; if one call throws, the remaining calls
        /// are skipped and the exception is swallowed.
        /// </summary>
        static private void setDarkHeader(Form f) {
            try {
                TrySetBorderColor(f, Color.FromArgb(160, 160, 160));
                TrySetCaptionColor(f, Color.FromArgb(64, 64, 64));
                TrySetHeaderTextColor(f, Color.FromArgb(224, 224, 224));
            } catch {
            }
        }
        /// <summary>
        /// Re-reads DARK_MODE on each get, so the value follows the flag at the moment of the call.
        /// </summary>
        static public Color BackColor {
            get {
                if (DARK_MODE) return BackColorDark; else return BackColorLight;
            }
        }
        static public Color ForeColor {
            get {
                if (DARK_MODE) return ForeColorDark; else return ForeColorLight;
            }
        }
        /// <summary>
        /// Inverts each RGB channel and keeps alpha: (255,32,32,32) becomes (255,223,223,223).
        /// </summary>
        static public Color Negative(Color c) {
            return Color.FromArgb(c.A, 255 - c.R, 255 - c.G, 255 - c.B);
        }

        /// <summary>
        /// Recolors only the title bar and padding, not child controls; it does nothing at all when
        /// BETER_THAN_7 is false.
        /// </summary>
        static public void setGreenScheme(Form f) {
            if (BETER_THAN_7) {
                try {
                    TrySetBorderColor(f, Color.FromArgb(0, 100, 0));
                    TrySetCaptionColor(f, Color.FromArgb(0, 64, 0));
                    TrySetHeaderTextColor(f, Color.Lime);
                    f.Padding = new Padding(0);

                } catch {
                }
            }
        }
        /// <summary>
        /// Same shape as setGreenScheme, with a red border, a light red caption and dark red
        /// caption text.
        /// </summary>
        static public void setRedScheme(Form f) {
            if (BETER_THAN_7) {
                try {
                    TrySetBorderColor(f, Color.FromArgb(160, 0, 0));
                    TrySetCaptionColor(f, Color.FromArgb(230, 100, 100));
                    TrySetHeaderTextColor(f, Color.FromArgb(64, 0, 0));
                    f.Padding = new Padding(0);

                } catch {
                }
            }
        }


        static public Color cellInRed {
            get {
                if (DARK_MODE) return cellInRedGridDark; else return cellInRedGridLight;
            }
        }
        static public Color text {
            get {
                if (DARK_MODE) return textGridDark; else return textGridLight;
            }
        }

        static public void SetDarkDataGridMode(DataGridView dgv) {
            SetDarkDataGridMode(dgv, DARK_MODE);
        }
        /// <summary>
        /// Headers are given fixed colors with selection colors equal to their normal colors, so
        /// selecting a header shows no highlight. Alternating rows share the text and selection
        /// colors of normal rows and differ only in background.
        /// </summary>
        static public void SetDarkDataGridMode(DataGridView dgv, bool dark) {


            Color cb, cbd, cbda, cg, ct, ch, cs, cst;
            if (dark) {
                cb = backGroundGridDark;
                cbd = backGridDark;
                cbda = backAltGridDark;
                cg = gridGridDark;
                ct = textGridDark;
                ch = headerGridDark;
                cs = selBackGridDark;
                cst = selTextGridDark;
            } else {
                cb = backGroundGridLight;
                cbd = backGridLight;
                cbda = backAltGridLight;
                cg = gridGridLight;
                ct = textGridLight;
                ch = headerGridLight;
                cs = selBackGridLight;
                cst = selTextGridLight;
            }

            // Must be false, or the header back and fore colors set below are ignored in favor of
            // the system header style.
            dgv.EnableHeadersVisualStyles = false;
            dgv.BackgroundColor = cb;
            dgv.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            dgv.GridColor = cg;

            dgv.DefaultCellStyle.BackColor = cbd;
            dgv.DefaultCellStyle.ForeColor = ct;
            dgv.DefaultCellStyle.SelectionBackColor = cs;
            dgv.DefaultCellStyle.SelectionForeColor = cst;

            dgv.AlternatingRowsDefaultCellStyle.BackColor = cbda;
            dgv.AlternatingRowsDefaultCellStyle.ForeColor = ct;
            dgv.AlternatingRowsDefaultCellStyle.SelectionBackColor = cs;
            dgv.AlternatingRowsDefaultCellStyle.SelectionForeColor = cst;

            dgv.ColumnHeadersDefaultCellStyle.BackColor = ch;
            dgv.ColumnHeadersDefaultCellStyle.ForeColor = ct;
            dgv.ColumnHeadersDefaultCellStyle.SelectionBackColor = ch;
            dgv.ColumnHeadersDefaultCellStyle.SelectionForeColor = ct;

            dgv.RowHeadersDefaultCellStyle.BackColor = ch;
            dgv.RowHeadersDefaultCellStyle.ForeColor = ct;
            dgv.RowHeadersDefaultCellStyle.SelectionBackColor = ch;
            dgv.RowHeadersDefaultCellStyle.SelectionForeColor = ct;

            dgv.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dgv.AdvancedColumnHeadersBorderStyle.All = DataGridViewAdvancedCellBorderStyle.Single;
            dgv.AdvancedRowHeadersBorderStyle.All = DataGridViewAdvancedCellBorderStyle.Single;
        }


        /// <summary>
        /// The first type test that matches handles the control and returns, so a control's
        /// children are visited only when it matched none of the tests. The order of the checks
        /// decides which handler a control that fits several types gets.
        /// </summary>
        static public void setTexts(Control c, bool dark, bool noTextBoxes, bool noButtons) {

            XText xt = c as XText;
            if (xt != null) {
                if (!noTextBoxes) setXText(xt, dark);
                return;
            }
            myLogText mylog = c as myLogText;
            if (mylog != null) {
                if (!noTextBoxes) setMyLogText(mylog, dark);
                return;
            }
            TextBox ct = c as TextBox;
            if (ct != null) {
                if (!noTextBoxes) setControl(ct, dark);
                return;
            }
            // NumericUpDown and DarkComboBox are themed even when noTextBoxes is set.
            NumericUpDown cu = c as NumericUpDown;
            if (cu != null) {
                cu.BorderStyle = BorderStyle.FixedSingle;
                setControl(cu, dark);
                return;
            }
            DarkComboBox cbd = c as DarkComboBox;
            if (cbd != null) {
                setControl(cbd, dark);
                return;
            }
            CheckedListBox clb = c as CheckedListBox;

            if (clb != null) {
                if (!noTextBoxes) {
                    clb.BorderStyle = BorderStyle.FixedSingle;
                    setControl(clb, dark);
                }
                return;
            }

            ListBox lb = c as ListBox;
            if (lb != null) {
                if (!noTextBoxes) {
                    lb.BorderStyle = BorderStyle.FixedSingle;
                    setControl(lb, dark);
                }
                return;
            }
            // In light mode the button text is set near white (244), the same as the light outline
            // is pale; IgnoreForeColorChange keeps the button's own text color in both modes.
            XButton xb = c as XButton;
            if (xb != null) {
                if (noButtons) return;
                if (dark) {
                    if (!xb.IgnoreForeColorChange) xb.ForeColor = Color.FromArgb(224, 224, 224);
                    xb.outlineColor = Color.Gray;
                    xb.updateColors();
                } else {
                    if (!xb.IgnoreForeColorChange) xb.ForeColor = Color.FromArgb(244, 244, 244);
                    xb.outlineColor = Color.FromArgb(218, 218, 218);
                    xb.updateColors();
                }
                return;
            }
            // These standard controls keep their own colors and are not descended into.
            if (c is ComboBox || c is Button || c is CheckBox || c is RadioButton) {
                return;
            }
            // Plain containers such as panels and group boxes recurse with the same flags, so
            // nested controls at any depth are reached.
            if (c.Controls.Count > 0) {

                foreach (Control a in c.Controls) {
                    setTexts(a, dark, noTextBoxes, noButtons);
                }
            }

        }

        /// <summary>
        /// Ignores the dark flag: the control and its inner textLog always get lime text on dark
        /// green.
        /// </summary>
        static private void setMyLogText(myLogText c, bool dark) {
            c.textLog.ForeColor = c.ForeColor = Color.Lime;
            c.textLog.BackColor = c.BackColor = Color.FromArgb(0, 32, 0);

        }
        /// <summary>
        /// In dark mode halves each channel with truncation, e.g. (200,222,255) becomes
        /// (100,111,127); alpha is reset to 255. Light mode returns the color unchanged.
        /// </summary>
        static public Color ControlsColor(Color light) {
            if (DARK_MODE) {
                int r = (int)(light.R * 0.5);
                int g = (int)(light.G * 0.5);
                int b = (int)(light.B * 0.5);
                return Color.FromArgb(r, g, b);
            } else return light;
        }
        /// <summary>
        /// The same halving as ControlsColor but regardless of DARK_MODE; setXText uses it for the
        /// dark error and required backgrounds, e.g. (255,192,192) becomes (127,96,96).
        /// </summary>
        static public Color makeDarkColor(Color light) {
            int r = (int)(light.R * 0.5);
            int g = (int)(light.G * 0.5);
            int b = (int)(light.B * 0.5);
            return Color.FromArgb(r, g, b);
        }

        static private void setControl(Control c, bool dark) {
            if (dark) {
                c.BackColor = Color.FromArgb(58, 58, 58);
                c.ForeColor = Color.FromArgb(244, 244, 244);


            } else {
                c.BackColor = Color.FromArgb(224, 224, 224);
                c.ForeColor = Color.FromArgb(32, 32, 32);
            }
        }
        /// <summary>
        /// IgnoreColorChange skips everything, including the border style. In dark mode required
        /// fields get a warm foreground, (255,224,192); in light mode required and normal fields
        /// share one foreground.
        /// </summary>
        static private void setXText(XText c, bool dark) {
            if (c.IgnoreColorChange) return;
            if (dark) {
                c.backColorActivate = Color.FromArgb(192, 255, 192);
                c.backColorError = makeDarkColor(Color.FromArgb(255, 192, 192));
                c.backColorErrorActivate = Color.FromArgb(255, 255, 128);
                c.backColorNormal = Color.FromArgb(58, 58, 58);
                c.backColorRequired = makeDarkColor(Color.FromArgb(200, 222, 255));
                if (!c.isRequired) {
                    c.foreColor = Color.FromArgb(244, 244, 244);
                } else {
                    c.foreColor = Color.FromArgb(255, 224, 192);
                }
                c.foreColorActive = Color.FromArgb(32, 32, 32);
            } else {
                c.backColorActivate = Color.FromArgb(192, 255, 192);
                c.backColorError = Color.FromArgb(255, 192, 192);
                c.backColorErrorActivate = Color.FromArgb(255, 255, 128);
                c.backColorNormal = Color.FromArgb(234, 234, 234);
                c.backColorRequired = Color.FromArgb(200, 222, 255);
                c.foreColor = Color.FromArgb(32, 32, 32);
                c.foreColorActive = Color.FromArgb(32, 32, 32);

            }
            c.BorderStyle = BorderStyle.FixedSingle;
            // Runs after every color field is assigned so the control applies the new set
            // together.
            c.setBColor();

        }

        /// <summary>
        /// Only the black scheme has its own selection outline; the others copy outlineColor, which
        /// must therefore be assigned first. updateColors runs after the switch even for an unknown
        /// scheme value.
        /// </summary>
        static public void setXButtonGradients( XButton x, ColorScheme colorScheme) {
            switch (colorScheme) {
                case ColorScheme.black:
                    x.gradientBottom = Color.FromArgb(8,8,8);
                    x.gradientHighLight = Color.FromArgb(92,92,92);
                    x.gradientTop = Color.FromArgb(32, 32, 32);
                    if (!x.IgnoreForeColorChange) x.ForeColor = Color.FromArgb(224, 224, 224);
                    x.alwaysOutlineColor = Color.FromArgb(202, 202, 255);
                    x.outlineColor = Color.FromArgb(224, 224, 224);
                    x.colorOutlineSelection = Color.DodgerBlue;
                    x.disabledColor = Color.FromArgb(120, 120, 120);
                    break;
                case ColorScheme.red:
                    x.gradientBottom = Color.FromArgb(64, 0, 0);
                    x.gradientHighLight = Color.FromArgb(255, 128, 128);
                    x.gradientTop = Color.FromArgb(192, 0, 0);
                    if (!x.IgnoreForeColorChange) x.ForeColor = Color.FromArgb(255, 255, 192);
                    x.alwaysOutlineColor = Color.FromArgb(255, 192, 192);
                    x.outlineColor = Color.FromArgb(255, 192, 192);
                    x.colorOutlineSelection = x.outlineColor;
                    x.disabledColor = Color.FromArgb(180, 90, 90);
                    break;
                case ColorScheme.green:
                    x.gradientBottom = Color.FromArgb(0, 40, 0);
                    x.gradientHighLight = Color.LimeGreen;
                    x.gradientTop = Color.DarkGreen;
                    if (!x.IgnoreForeColorChange) x.ForeColor = Color.White;
                    x.alwaysOutlineColor = Color.Lime;
                    x.outlineColor = Color.FromArgb(0, 192, 0);
                    x.colorOutlineSelection = x.outlineColor;
                    x.disabledColor = Color.FromArgb(90, 180, 90);
                    break;
                case ColorScheme.yellow:
                    x.gradientBottom = Color.FromArgb(64, 64, 0);
                    x.gradientHighLight = Color.FromArgb(255, 255, 192);
                    x.gradientTop = Color.Olive;
                    if (!x.IgnoreForeColorChange) x.ForeColor = Color.Black;
                    x.alwaysOutlineColor = Color.Goldenrod;
                    x.outlineColor = Color.FromArgb(192, 192, 0);
                    x.colorOutlineSelection = x.outlineColor;
                    x.disabledColor = Color.FromArgb(180, 180, 90);
                    break;
                default:
                    break;
            }


            x.updateColors();
        }


    }

}
