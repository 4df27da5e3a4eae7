using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SelvaRa;

/// <summary>
/// Radio button drawn like XCheckBox: an 18-pixel image (the SelvaRa radio images) followed by
/// the text, in DisabledColor when disabled. With visual styles off the base control paints.
/// </summary>
public class XRadioButton : RadioButton
{
    private const int imageSize = 18;

    private static readonly Image _imgChecked = SelvaRa.Properties.Resources.checkRadio;
    private static readonly Image _imgCheckedDisabled = SelvaRa.Properties.Resources.check_grayRadio;
    private static readonly Image _imgUnchecked = SelvaRa.Properties.Resources.uncheckRadio;
    private static readonly Image _imgUncheckedDisabled = SelvaRa.Properties.Resources.uncheck_grayRadio;

    private Color _disabledColor = Color.FromArgb(100, 100, 100);

    [Category("Appearance")]
    [DefaultValue(typeof(Color), "100;100;100")]
    public Color DisabledColor
    {
        get { return _disabledColor; }
        set
        {
            _disabledColor = value;
            Invalidate();
        }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        if (!VisualStyles.useVisualStyles)
        {
            base.OnPaint(e);
            return;
        }

        e.Graphics.Clear(BackColor);
        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
        e.Graphics.InterpolationMode = InterpolationMode.High;

        Image img;
        if (Checked)
            img = Enabled ? _imgChecked : _imgCheckedDisabled;
        else
            img = Enabled ? _imgUnchecked : _imgUncheckedDisabled;

        int imgY = Math.Max(0, (Height - imageSize) / 2);
        e.Graphics.DrawImage(img, 0, imgY, imageSize, imageSize);

        int textOffset = imageSize + 5;
        Rectangle textRect = new Rectangle(textOffset, 0, Math.Max(0, Width - textOffset), Height);
        TextRenderer.DrawText(e.Graphics, Text, Font, textRect, Enabled ? ForeColor : _disabledColor,
            TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
    }
}
