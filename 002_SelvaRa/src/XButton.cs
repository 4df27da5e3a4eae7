/*
 * A Windows Forms button that paints itself as a rounded, vertically shaded shape with a highlight
 * over its top half, one or two lines of centered text, an optional image at the left and an
 * optional lamp image along the bottom. Hover and pressed colors are derived from the public base
 * colors, brightened or darkened, and filled in lazily unless updateColors recomputes them all.
 * Mouse events set two flags that OnPaint and DrawText read to pick the normal, hover or pressed
 * palette. The paths, brushes and pens are cached by RebuildGraphics, which OnResize and
 * updateColors call, so paints reuse them until size or colors change. When visual styles are off,
 * a flat rectangle replaces the rounded drawing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using SelvaRa;

public class XButton : Button
{
    /// <summary>
    /// Base palette that the derived hover and pressed colors come from; after changing any of
    /// these at run time, call updateColors, since the cached brushes and derived colors are not
    /// refreshed on their own.
    /// </summary>
    public Color gradientTop = Color.FromArgb(255, 32, 32, 32);
    public Color gradientBottom = Color.FromArgb(255, 8, 8, 8);
    public Color gradientHighLight = Color.FromArgb(255, 92, 92, 92);
    public Color outlineColor = Color.FromArgb(255, 224, 224, 224);
    public Color disabledColor = Color.FromArgb(255, 120, 120, 120);
    public Color alwaysOutlineColor = Color.FromArgb(255, 202, 202, 255);
    public Color colorOutlineSelection = Color.DodgerBlue;

    /// <summary>
    /// Color.Empty marks a derived color as not yet computed; the matching private property fills
    /// it from its base color on first read.
    /// </summary>
    private Color _gradientTopHover = Color.Empty;
    private Color _gradientBottomHover = Color.Empty;
    private Color _outlineColorHover = Color.Empty;
    private Color _highLightHover = Color.Empty;
    private Color _foreColorHover = Color.Empty;
    private Color _gradientTopDown = Color.Empty;
    private Color _gradientBottomDown = Color.Empty;
    private Color _outlineColorDown = Color.Empty;
    private Color _highLightDown = Color.Empty;
    private Color _foreColorDown = Color.Empty;
    /// <summary>
    /// Each output red, green and blue is 0.3 R + 0.59 G + 0.11 B of the source, while alpha passes
    /// through unchanged, so a disabled button's image is drawn in gray.
    /// </summary>
    private readonly static ColorMatrix _grayMatrix = new ColorMatrix(new float[][]
    {
        new float[] {0.3f, 0.3f, 0.3f, 0, 0},
        new float[] {0.59f, 0.59f, 0.59f, 0, 0},
        new float[] {0.11f, 0.11f, 0.11f, 0, 0},
        new float[] {0, 0, 0, 1, 0},
        new float[] {0, 0, 0, 0, 1}
    });

    /// <summary>
    /// Brightens a base color by about 15 percent into colorHover, unless the slot already holds a
    /// color and force is false. The result is always fully opaque, because FromArgb with three
    /// arguments drops the base alpha.
    /// </summary>
    private void checkHover(ref Color colorHover, Color baseColor, bool force = false)
    {
        if (!colorHover.IsEmpty && !force)
        {
            return;
        }

        // Adding 1 before scaling lets pure black still brighten. Dark gray 32 becomes (32 + 1) *
        // 1.15 = 37.95, truncated to 37; outline 224 gives 258.75, which is capped at 255.
        int red = Math.Min(255, (int)((baseColor.R + 1) * 1.15));
        int green = Math.Min(255, (int)((baseColor.G + 1) * 1.15));
        int blue = Math.Min(255, (int)((baseColor.B + 1) * 1.15));

        colorHover = Color.FromArgb(red, green, blue);
    }

    /// <summary>
    /// Darkens a base color to 85 percent into colorDown, keeping any color already stored unless
    /// force is set; like checkHover, the result is always opaque.
    /// </summary>
    private void checkDown(ref Color colorDown, Color baseColor, bool force = false)
    {
        if (!colorDown.IsEmpty && !force)
        {
            return;
        }

        // No clamp is needed because scaling down stays in range: 32 becomes 27.2, truncated to
        // 27, and 224 becomes 190.4, truncated to 190.
        int red = (int)(baseColor.R * 0.85);
        int green = (int)(baseColor.G * 0.85);
        int blue = (int)(baseColor.B * 0.85);

        colorDown = Color.FromArgb(red, green, blue);
    }

    /// <summary>
    /// Forces every hover and pressed color to be derived again from the current base colors and
    /// ForeColor, then rebuilds the cached brushes and pens and repaints. Any hover or pressed
    /// color set earlier is overwritten.
    /// </summary>
    public void updateColors()
    {
        checkDown(ref _gradientTopDown, gradientTop, true);
        checkDown(ref _gradientBottomDown, gradientBottom, true);
        checkDown(ref _outlineColorDown, outlineColor, true);
        checkDown(ref _highLightDown, gradientHighLight, true);
        checkDown(ref _foreColorDown, ForeColor, true);

        checkHover(ref _gradientTopHover, gradientTop, true);
        checkHover(ref _gradientBottomHover, gradientBottom, true);
        checkHover(ref _outlineColorHover, outlineColor, true);
        checkHover(ref _highLightHover, gradientHighLight, true);
        checkHover(ref _foreColorHover, ForeColor, true);

        RebuildGraphics();
        Invalidate();
    }

    /// <summary>
    /// These getters derive their color only on first read, while the slot is still empty; later
    /// changes to the base color are picked up only through updateColors.
    /// </summary>
    private Color gradientTopDown { get { checkDown(ref _gradientTopDown, gradientTop); return _gradientTopDown; } set { _gradientTopDown = value; } }
    private Color gradientBottomDown { get { checkDown(ref _gradientBottomDown, gradientBottom); return _gradientBottomDown; } set { _gradientBottomDown = value; } }
    private Color outlineColorDown { get { checkDown(ref _outlineColorDown, outlineColor); return _outlineColorDown; } set { _outlineColorDown = value; } }
    private Color highLightDown { get { checkDown(ref _highLightDown, gradientHighLight); return _highLightDown; } set { _highLightDown = value; } }
    private Color foreColorDown { get { checkDown(ref _foreColorDown, ForeColor); return _foreColorDown; } set { _foreColorDown = value; } }
    private Color gradientTopHover { get { checkHover(ref _gradientTopHover, gradientTop); return _gradientTopHover; } set { _gradientTopHover = value; } }
    private Color gradientBottomHover { get { checkHover(ref _gradientBottomHover, gradientBottom); return _gradientBottomHover; } set { _gradientBottomHover = value; } }
    private Color outlineColorHover { get { checkHover(ref _outlineColorHover, outlineColor); return _outlineColorHover; } set { _outlineColorHover = value; } }
    private Color highLightHover { get { checkHover(ref _highLightHover, gradientHighLight); return _highLightHover; } set { _highLightHover = value; } }
    private Color foreColorHover { get { checkHover(ref _foreColorHover, ForeColor); return _foreColorHover; } set { _foreColorHover = value; } }

    /// <summary>
    /// Top line and optional bottom line of the caption; Text joins and splits them.
    /// </summary>
    private string textLarge = "Large Text";
    private string textSmall = "";
    private Font smallFont = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular);

    [Category("Appearance"), Description("Ignore color changes in dark mode."), DefaultValue(false), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public bool IgnoreForeColorChange { get; set; } = false;


    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public Font SmallFont
    {
        get { return smallFont; }
        set
        {
            // The old font is not disposed: the caller may share it with other controls.
            if (smallFont != value)
            {
                smallFont = value;
            }
        }
    }

    /// <summary>
    /// When set, OnPaint draws the on or off lamp image near the bottom edge, and DrawText nudges
    /// the small line up by 2 pixels to make room.
    /// </summary>
    [Category("Appearance"), Description("Use LED ond bottom"), DefaultValue(false)]
    public bool Led_ShowLed
    {
        get
        {
            return _useLed;
        }
        set
        {
            _useLed = value;
            Invalidate();
        }
    }

    [Category("Appearance"), Description("LED on/off"), DefaultValue(false)]
    public bool Led_Checked
    {
        get
        {
            return _ledChecked;
        }
        set
        {
            _ledChecked = value;
            Invalidate();
        }
    }

    [Category("Appearance"), Description("textLarge Line"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public string TextLarge
    {
        get
        {
            return textLarge;
        }
        set
        {
            textLarge = value;
            Invalidate();
        }
    }

    [Category("Appearance"), Description("TextSmall Line"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public string TextSmall
    {
        get
        {
            return textSmall;
        }
        set
        {
            textSmall = value;
            Invalidate();
        }
    }

    [Category("Appearance"), Description("No draw blue selection"), DefaultValue(false)]
    public bool NoDrawSelection
    {
        get
        {
            return _noDrawSelection;
        }
        set
        {
            _noDrawSelection = value;
            Invalidate();
        }
    }

    [Category("Appearance"), Description(" draw  selection"), DefaultValue(false)]
    public bool AlwaysDrawOutline
    {
        get
        {
            return _alwaysDrawOutline;
        }
        set
        {
            _alwaysDrawOutline = value;
            Invalidate();
        }
    }



    /// <summary>
    /// Text is built from TextLarge and TextSmall rather than stored, so setting either property
    /// changes what Text returns.
    /// </summary>
    [Category("Appearance"), Description("TextSmall Line")]
    public override string Text
    {
        get
        {
            const string newLine = "\r\n";

            // Null parts are turned into empty strings here, so later reads see "" instead of
            // null.
            if (textLarge == null)
            {
                textLarge = "";
            }
            if (textSmall == null)
            {
                textSmall = "";
            }

            // With parts "Play" and "F5" the result is "Play\r\nF5"; with an empty small part only
            // "Play" is returned.
            if (!string.IsNullOrEmpty(textSmall))
            {
                return textLarge + newLine + textSmall;
            }
            else
            {
                return textLarge;
            }
        }
        set
        {
            string newValue = value;
            // The split happens only when a line feed exists and is not the last character.
            // "Play\r\nF5" loses its carriage returns, giving "Play\nF5", so TextLarge is "Play"
            // and TextSmall is "F5". "Play\n" has its line feed at the end, so it goes whole into
            // TextLarge.
            if (newValue.IndexOf("\n") > -1 && (newValue.IndexOf("\n") < (newValue.Length - 1)))
            {
                newValue = newValue.Replace("\r", "");
                TextSmall = newValue.Substring(newValue.IndexOf("\n") + 1).Trim();
                TextLarge = newValue.Remove(newValue.IndexOf("\n")).Trim();
            }
            else
            {
                TextLarge = newValue;
                TextSmall = "";
            }

            Invalidate();
        }
    }

    /// <summary>
    /// Pointer state read by painting: pressed wins over hover, and hover over normal. OnPaint
    /// reads them, but these handlers do not invalidate.
    /// </summary>
    bool isENTER = false, isDOWN = false;

    protected override void OnMouseEnter(EventArgs e)
    {
        isENTER = true;
        base.OnMouseEnter(e);
    }

    protected override void OnMouseLeave(EventArgs e)
    {
        isENTER = false;
        base.OnMouseLeave(e);
    }

    protected override void OnMouseDown(MouseEventArgs mevent)
    {
        isDOWN = true;
        base.OnMouseDown(mevent);
    }

    protected override void OnMouseUp(MouseEventArgs mevent)
    {
        isDOWN = false;
        base.OnMouseUp(mevent);
    }

    /// <summary>
    /// Cached drawing objects owned by this control; they stay null until RebuildGraphics first
    /// runs and are disposed whenever they are replaced.
    /// </summary>
    private GraphicsPath _outerPath, _innerPath;
    private LinearGradientBrush _outerBrushNormal, _outerBrushHover, _outerBrushDown, _innerBrushNormal, _innerBrushHover, _innerBrushDown;
    private Pen _outlineNormal, _outlineHover, _outlineDown, _outlineSelection, _outlineAlways;
    private bool _useLed = false, _ledChecked = false, _noDrawSelection = false, _alwaysDrawOutline = false;

    /// <summary>
    /// Disposes and recreates the cached paths, gradient brushes and pens sized to the current
    /// client area, so it must run after every resize and color change. The inner path covers the
    /// top half, inset by 1, and carries the highlight that fades from opaque to transparent.
    /// </summary>
    private void RebuildGraphics()
    {
        _outerPath?.Dispose();
        _innerPath?.Dispose();
        _outerBrushNormal?.Dispose();
        _outerBrushHover?.Dispose();
        _outerBrushDown?.Dispose();
        _innerBrushNormal?.Dispose();
        _innerBrushHover?.Dispose();
        _innerBrushDown?.Dispose();

        // Width and height are reduced by one so the outline stays inside the client area. For a
        // 100 by 30 button the outer rectangle is 99 by 29 and the inner one 99 by 14.
        Rectangle outerRect = new Rectangle(0, 0, Width - 1, Height - 1);
        Rectangle innerRect = new Rectangle(0, 0, Width - 1, Height / 2 - 1);

        _outerPath = RoundedRectangle(outerRect, 5, 0);
        _innerPath = RoundedRectangle(innerRect, 5, 1);

        _outerBrushNormal = new LinearGradientBrush(outerRect, gradientTop, gradientBottom, LinearGradientMode.Vertical);
        _outerBrushHover = new LinearGradientBrush(outerRect, gradientTopHover, gradientBottomHover, LinearGradientMode.Vertical);
        _outerBrushDown = new LinearGradientBrush(outerRect, gradientTopDown, gradientBottomDown, LinearGradientMode.Vertical);
        _innerBrushNormal = new LinearGradientBrush(innerRect, Color.FromArgb(255, gradientHighLight), Color.FromArgb(0, gradientHighLight), LinearGradientMode.Vertical);
        _innerBrushHover = new LinearGradientBrush(innerRect, Color.FromArgb(255, highLightHover), Color.FromArgb(0, highLightHover), LinearGradientMode.Vertical);
        _innerBrushDown = new LinearGradientBrush(innerRect, Color.FromArgb(255, highLightDown), Color.FromArgb(0, highLightDown), LinearGradientMode.Vertical);
        _outlineNormal?.Dispose();
        _outlineHover?.Dispose();
        _outlineDown?.Dispose();
        _outlineSelection?.Dispose();
        _outlineAlways?.Dispose();
        _outlineNormal = new Pen(outlineColor);
        _outlineHover = new Pen(outlineColorHover);
        _outlineDown = new Pen(outlineColorDown);
        _outlineSelection = new Pen(colorOutlineSelection, 3.0F);
        _outlineAlways = new Pen(alwaysOutlineColor, 2.0F);
    }

    /// <summary>
    /// The cached paths and gradients are sized to the client area, so they must be rebuilt after
    /// each size change, or the shape would keep its old size.
    /// </summary>
    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);
        RebuildGraphics();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        // Clearing with BackColor fills the corners that the rounded path leaves uncovered.
        e.Graphics.Clear(BackColor);

        if (VisualStyles.useVisualStyles)
        {
            if (WineHelper.runInWine)
            {
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            }
            else
            {
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            }

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = InterpolationMode.High;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            // Same priority as the flags: pressed, then hover, then normal.
            LinearGradientBrush outerBrush = isDOWN ? _outerBrushDown : isENTER ? _outerBrushHover : _outerBrushNormal;
            LinearGradientBrush innerBrush = isDOWN ? _innerBrushDown : isENTER ? _innerBrushHover : _innerBrushNormal;
            Pen outlinePen = isDOWN ? _outlineDown : isENTER ? _outlineHover : _outlineNormal;

            // Painting can happen before any resize has built the cache, so a missing brush
            // triggers a rebuild and the choice is made again.
            if (outerBrush is null)
            {
                RebuildGraphics();
                outerBrush = isDOWN ? _outerBrushDown : isENTER ? _outerBrushHover : _outerBrushNormal;
                innerBrush = isDOWN ? _innerBrushDown : isENTER ? _innerBrushHover : _innerBrushNormal;
                outlinePen = isDOWN ? _outlineDown : isENTER ? _outlineHover : _outlineNormal;
            }

            try
            {
                e.Graphics.FillPath(outerBrush, _outerPath);
                e.Graphics.DrawPath(outlinePen, _outerPath);
                // The focus outline takes priority; the always-on outline is drawn only when the
                // focus outline is not.
                if (Focused && !_noDrawSelection)
                {
                    e.Graphics.DrawPath(_outlineSelection, _outerPath);
                }
                else if (_alwaysDrawOutline)
                {
                    e.Graphics.DrawPath(_outlineAlways, _outerPath);
                }
                // The highlight is filled last so it lies over the outline across the top half.
                e.Graphics.FillPath(innerBrush, _innerPath);
            }
            catch
            {
            }
        }
        else
        {
            // Without visual styles the button is a flat fill in the bottom gradient color for the
            // current state, with a plain one-pixel border.
            using (var brush = new SolidBrush(isDOWN ? gradientBottomDown : isENTER ? gradientBottomHover : gradientBottom))
                e.Graphics.FillRectangle(brush, ClientRectangle);
            e.Graphics.DrawRectangle(_outlineNormal, 0, 0, Width - 1, Height - 1);
        }

        if (_useLed)
        {
            Bitmap img = _ledChecked ? SelvaRa.Properties.Resources.LightButton_ON : SelvaRa.Properties.Resources.LightButton_OFF;
            // The lamp is drawn 75% of the button width wide, capped at the image width, and its
            // height keeps the image's proportions. For a 100-pixel-wide button and a 64x16 image,
            // the drawn size is 64x16.
            int lampWidth = (int)(Width * 0.75f);
            if (lampWidth > img.Width)
            {
                lampWidth = img.Width;
            }
            float ratio = (float)img.Height / img.Width;
            int lampHeight = (int)(lampWidth * ratio);
            int x = (Width - lampWidth) / 2;
            // The lamp sits at the bottom with a gap of at least 1 pixel, growing by 1 for every
            // 40 pixels of height: on a 40-pixel button a 16-pixel-high lamp starts at y = 40 - 16
            // - 1 = 23.
            int y = Height - lampHeight - Math.Max(1, Height / 40);
            Rectangle rect = new Rectangle(x, y, lampWidth, lampHeight);
            e.Graphics.DrawImage(img, rect);
            img.Dispose();
        }

        DrawText(e.Graphics);
    }

    /// <summary>
    /// Draws the optional left image and then the caption, picking the text color from the pointer
    /// state, with the disabled color overriding it. The image width shifts the text area right so
    /// text does not cover it.
    /// </summary>
    private void DrawText(Graphics g)
    {
        Color crColor = isDOWN ? foreColorDown : isENTER ? foreColorHover : ForeColor;
        if (!this.Enabled)
        {
            crColor = disabledColor;
        }

        int nOffsetX = 0;
        if (Image != null)
        {
            // Target height is the button height less 24, capped at the image height, raised to at
            // least 24 and never above the button height. For a 40-pixel button and a 32 by 32
            // image: 16, then 24, drawn 24 by 24 at x = 10 and centered vertically.
            int imgSize = Height - 2 * 12;
            if (imgSize > Image.Height)
            {
                imgSize = Image.Height;
            }
            if (imgSize < 24)
            {
                imgSize = 24;
            }
            if (imgSize > Height)
            {
                imgSize = Height;
            }
            int imgWidth = (int)((float)Image.Width / Image.Height * imgSize);
            Rectangle rcImgRect = new Rectangle(10, (Height - imgSize) / 2, imgWidth, imgSize);
            if (!this.Enabled)
            {
                using (ImageAttributes ia = new ImageAttributes())
                {
                    ia.SetColorMatrix(_grayMatrix);
                    g.DrawImage(Image, rcImgRect, 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel, ia);
                }
            }
            else
            {
                g.DrawImage(Image, rcImgRect);
            }
            // The text area is shifted by the image width only, not by its 10-pixel left inset.
            nOffsetX = imgWidth;
        }

        if (!string.IsNullOrEmpty(textLarge))
        {
            if (!string.IsNullOrEmpty(textSmall))
            {
                // With two lines, the large text is bottom-aligned in the top half so it sits just
                // above the small line; alone, it is centered in the full height less 3 pixels.
                Rectangle rcTextLarge = new Rectangle(ClientRectangle.X + nOffsetX, ClientRectangle.Y, ClientRectangle.Width - nOffsetX, ClientRectangle.Height / 2 - 1);
                TextRenderer.DrawText(g, textLarge, Font, rcTextLarge, crColor, Color.Transparent, TextFormatFlags.HorizontalCenter | TextFormatFlags.Bottom | TextFormatFlags.EndEllipsis);
            }
            else
            {
                Rectangle rcTextLarge = new Rectangle(ClientRectangle.X + nOffsetX, ClientRectangle.Y, ClientRectangle.Width - nOffsetX, ClientRectangle.Height - 3);
                TextRenderer.DrawText(g, textLarge, Font, rcTextLarge, crColor, Color.Transparent, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        if (!string.IsNullOrEmpty(textSmall))
        {
            // The small line starts at mid-height, 1 pixel lower normally or 1 pixel higher when
            // the lamp is shown, and uses SmallFont rather than Font.
            Rectangle rcTextSmall = new Rectangle(ClientRectangle.X + nOffsetX, ClientRectangle.Y + ClientRectangle.Height / 2 + (_useLed ? -1 : 1), ClientRectangle.Width - nOffsetX, ClientRectangle.Height / 2);
            TextRenderer.DrawText(g, textSmall, smallFont, rcTextSmall, crColor, Color.Transparent, TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>
    /// A key combination marked as an input key reaches the button's own key handling instead of
    /// being taken for focus navigation; within this modifier check, only Shift with an arrow key
    /// matches.
    /// </summary>
    protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
    {
        base.OnPreviewKeyDown(e);
        if (e.Control || e.Alt || e.Shift)
        {
            if ((e.KeyData == Keys.Up || e.KeyData == Keys.Down || e.KeyData == Keys.Left || e.KeyData == Keys.Right)
                || e.KeyData == (Keys.Shift | Keys.Up) || e.KeyData == (Keys.Shift | Keys.Down) || e.KeyData == (Keys.Shift | Keys.Left) || e.KeyData == (Keys.Shift | Keys.Right))
            {
                e.IsInputKey = true;
            }
        }
    }

    // https://stackoverflow.com/questions/33729363/how-to-make-rounded-borders-for-a-button

    public static GraphicsPath RoundedRectangle(Rectangle boundingRect, int cornerRadius, int margin)
    {
        // Four quarter-circle arcs of diameter twice the radius are placed in the corners, inset
        // by margin, and CloseFigure joins them with straight edges. For a 99 by 29 rectangle,
        // radius 5 and margin 0, the arcs sit at (0,0), (89,0), (89,19) and (0,19), each 10 by 10.
        GraphicsPath path = new GraphicsPath();
        path.AddArc(boundingRect.X + margin, boundingRect.Y + margin, cornerRadius * 2, cornerRadius * 2, 180, 90);
        path.AddArc(boundingRect.X + boundingRect.Width - margin - cornerRadius * 2, boundingRect.Y + margin, cornerRadius * 2, cornerRadius * 2, 270, 90);
        path.AddArc(boundingRect.X + boundingRect.Width - margin - cornerRadius * 2, boundingRect.Y + boundingRect.Height - margin - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 0, 90);
        path.AddArc(boundingRect.X + margin, boundingRect.Y + boundingRect.Height - margin - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 90, 90);
        path.CloseFigure();

        return path;
    }

    /// <summary>
    /// The finalizer releases the GDI+ objects through the non-disposing branch when Dispose was
    /// never called.
    /// </summary>
    ~XButton()
    {
        Dispose(false);
    }

    /// <summary>
    /// Every cached path, brush and pen, plus SmallFont, is disposed in both branches, and each
    /// call is wrapped so that one failure does not stop the rest or the base Dispose.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            try { _outerPath?.Dispose(); } catch { }
            _outerPath = null;

            try { _innerPath?.Dispose(); } catch { }
            _innerPath = null;

            try { _outerBrushNormal?.Dispose(); } catch { }
            _outerBrushNormal = null;

            try { _outerBrushHover?.Dispose(); } catch { }
            _outerBrushHover = null;

            try { _outerBrushDown?.Dispose(); } catch { }
            _outerBrushDown = null;

            try { _innerBrushNormal?.Dispose(); } catch { }
            _innerBrushNormal = null;

            try { _innerBrushHover?.Dispose(); } catch { }
            _innerBrushHover = null;

            try { _innerBrushDown?.Dispose(); } catch { }
            _innerBrushDown = null;

            try { _outlineNormal?.Dispose(); } catch { }
            _outlineNormal = null;

            try { _outlineHover?.Dispose(); } catch { }
            _outlineHover = null;

            try { _outlineDown?.Dispose(); } catch { }
            _outlineDown = null;

            try { _outlineSelection?.Dispose(); } catch { }
            _outlineSelection = null;

            try { _outlineAlways?.Dispose(); } catch { }
            _outlineAlways = null;

            try { smallFont?.Dispose(); } catch { }
            smallFont = null;

            // After an explicit Dispose the finalizer is not needed, so it is suppressed.
            try { GC.SuppressFinalize(this); } catch { }
        }
        else
        {
            try { _outerPath?.Dispose(); } catch { }
            try { _innerPath?.Dispose(); } catch { }
            try { _outerBrushNormal?.Dispose(); } catch { }
            try { _outerBrushHover?.Dispose(); } catch { }
            try { _outerBrushDown?.Dispose(); } catch { }
            try { _innerBrushNormal?.Dispose(); } catch { }
            try { _innerBrushHover?.Dispose(); } catch { }
            try { _innerBrushDown?.Dispose(); } catch { }
            try { _outlineNormal?.Dispose(); } catch { }
            try { _outlineHover?.Dispose(); } catch { }
            try { _outlineDown?.Dispose(); } catch { }
            try { _outlineSelection?.Dispose(); } catch { }
            try { _outlineAlways?.Dispose(); } catch { }
            try { smallFont?.Dispose(); } catch { }
        }

        try { base.Dispose(disposing); } catch { }
    }
}
