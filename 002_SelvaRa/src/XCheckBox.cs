/*
 * A Windows Forms check box that, while visual styles are on, paints its own box image and
 * left-aligned text and sizes itself to the text. Four shared images cover checked and unchecked
 * states, each enabled or disabled. AdjustSize runs on text, font and AutoSize changes and from
 * the constructor. Without visual styles, painting and sizing fall back to the base control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using SelvaRa;

public class XCheckBox : CheckBox
{
    /// <summary>
    /// The box is drawn 18 pixels square, and text starts at 18 + 5 = 23 pixels.
    /// </summary>
    private const int imageSize = 18;
    private const int padding = 5;

    /// <summary>
    /// Static, so all instances share one copy of each state image.
    /// </summary>
    private static readonly Image _imgChecked = SelvaRa.Properties.Resources.check;
    private static readonly Image _imgCheckedDisabled = SelvaRa.Properties.Resources.check_gray;
    private static readonly Image _imgUnchecked = SelvaRa.Properties.Resources.uncheck;
    private static readonly Image _imgUncheckedDisabled = SelvaRa.Properties.Resources.uncheck_gray;

    /// <summary>
    /// Brushes are kept in step with ForeColor and DisabledColor; the last colors used are stored
    /// so brushes are recreated only when a color changes.
    /// </summary>
    private Brush _textBrush;
    private Brush _textBrushDisabled;
    private Color _lastForeColor;
    private Color _lastDisabledColor;

    [Category("Appearance")]
    [Description("")]
    [DefaultValue(typeof(Color), "100;100;100")]
    public Color DisabledColor
    {
        get { return _disabledColor; }
        set
        {
            if (_disabledColor != value)
            {
                _disabledColor = value;
                OnDisabledColorChanged();
            }
        }
    }

    /// <summary>
    /// The chosen value is kept in _autoSize. Without visual styles it is handed to the base
    /// control, which then does the sizing; otherwise AdjustSize measures the text itself.
    /// </summary>
    [Category("Layout")]
    [Description("Automatycznie dostosowuje rozmiar kontrolki do treści")]
    [DefaultValue(true)]
    public override bool AutoSize
    {
        get { return _autoSize; }
        set
        {
            _autoSize = value;

            if (!VisualStyles.useVisualStyles)
            {
                base.AutoSize = value;
                return;
            }

            AdjustSize();
            Invalidate();
        }
    }

    public override Font Font
    {
        get { return base.Font; }
        set
        {
            base.Font = value;
            if (VisualStyles.useVisualStyles)
            {
                if (_autoSize) AdjustSize();
                Invalidate();
            }
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public AutoSizeMode AutoSizeMode { get; set; }

    /// <summary>
    /// Autosizing starts on both here and in the base control, then the initial size is computed
    /// once.
    /// </summary>
    public XCheckBox()
    {
        _disabledColor = Color.FromArgb(100, 100, 100);
        _autoSize = true;
        base.AutoSize = true;
        AdjustSize();
    }

    private Color _disabledColor;
    private bool _autoSize;

    protected override void OnCreateControl()
    {
        base.OnCreateControl();
        UpdateTextBrushes();
    }

    private void UpdateTextBrushes()
    {
        if (_textBrush == null || _lastForeColor != ForeColor)
        {
            _textBrush?.Dispose();
            _textBrush = new SolidBrush(ForeColor);
            _lastForeColor = ForeColor;
        }
        if (_textBrushDisabled == null || _lastDisabledColor != _disabledColor)
        {
            _textBrushDisabled?.Dispose();
            _textBrushDisabled = new SolidBrush(_disabledColor);
            _lastDisabledColor = _disabledColor;
        }
    }

    protected override void OnForeColorChanged(EventArgs e)
    {
        base.OnForeColorChanged(e);
        UpdateTextBrushes();
        Invalidate();
    }

    protected virtual void OnDisabledColorChanged()
    {
        UpdateTextBrushes();
        Invalidate();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        if (!VisualStyles.useVisualStyles)
        {
            base.OnPaint(e);
            return;
        }

        e.Graphics.Clear(BackColor);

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

        Image img;
        if (Checked)
            img = Enabled ? _imgChecked : _imgCheckedDisabled;
        else
            img = Enabled ? _imgUnchecked : _imgUncheckedDisabled;

        // The box is centered vertically and pinned to the top when the control is shorter than
        // the box: a 25-pixel-high control gives y = 3.
        int imgY = (Height - imageSize) / 2;
        if (imgY < 0) imgY = 0;
        e.Graphics.DrawImage(img, 0, imgY, imageSize, imageSize);

        int textOffset = imageSize + padding;
        int textAreaWidth = Math.Max(0, Width - textOffset);
        Rectangle textRect = new Rectangle(textOffset, 0, textAreaWidth + padding, Height);

        TextRenderer.DrawText(
            e.Graphics,
            Text,
            Font,
            textRect,
            Enabled ? ForeColor : _disabledColor,
            TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis
        );
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            try { _textBrush?.Dispose(); } catch { }
            _textBrush = null;
            try { _textBrushDisabled?.Dispose(); } catch { }
            _textBrushDisabled = null;
        }
        base.Dispose(disposing);
    }

    protected override void OnTextChanged(EventArgs e)
    {
        base.OnTextChanged(e);
        AdjustSize();
    }

    protected override void OnFontChanged(EventArgs e)
    {
        base.OnFontChanged(e);
        AdjustSize();
    }

    /// <summary>
    /// Measures each text line as a single line with no padding, takes the widest as the width and
    /// the sum as the height, then adds room for the box. One line measuring 60 by 15 gives 60 + 18
    /// + 10 = 88 wide and max(15, 18) + 5 + 2 = 25 high.
    /// </summary>
    private void AdjustSize()
    {
        if (!_autoSize || !VisualStyles.useVisualStyles)
            return;

        string[] lines = (Text ?? "").Split(PROCKI.splitterNewLineBoth, StringSplitOptions.None);
        int maxWidth = 0;
        int totalHeight = 0;

        foreach (var line in lines)
        {
            // Empty lines are measured as a space so blank lines still add their height.
            var size = TextRenderer.MeasureText(line.Length == 0 ? " " : line, Font, new Size(int.MaxValue, int.MaxValue), TextFormatFlags.NoPadding | TextFormatFlags.SingleLine);
            if (size.Width > maxWidth)
                maxWidth = size.Width;
            totalHeight += size.Height;
        }

        int width = maxWidth + imageSize + 10;
        int height = Math.Max(totalHeight, imageSize) + padding;

        height += 2;

        // This runs on text and font changes while visual styles are on and _autoSize is set;
        // with them off, the base AutoSize sizes the control.
        Size = new Size(width, height);
        UpdateTextBrushes();
    }
}
