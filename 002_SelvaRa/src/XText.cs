using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Text box whose colours show its state: active (focused), required, and error (required but
/// empty). VisualStyles sets the colours of the scheme; setBColor paints the current state.
/// </summary>
public class XText : TextBox
{
    public Color backColorActivate = Color.FromArgb(192, 255, 192);
    public Color backColorError = Color.FromArgb(255, 192, 192);
    public Color backColorErrorActivate = Color.FromArgb(255, 255, 128);
    public Color backColorNormal = Color.FromArgb(234, 234, 234);
    public Color backColorRequired = Color.FromArgb(200, 222, 255);
    public Color foreColor = Color.FromArgb(32, 32, 32);
    public Color foreColorActive = Color.FromArgb(32, 32, 32);

    [Category("Behavior"), DefaultValue(false)]
    public bool isRequired
    {
        get { return _isRequired; }
        set { _isRequired = value; setBColor(); }
    }
    private bool _isRequired = false;

    [Category("Appearance"), DefaultValue(false)]
    public bool IgnoreColorChange { get; set; } = false;

    [Browsable(false)]
    public bool isTextEmpty
    {
        get { return string.IsNullOrWhiteSpace(Text); }
    }

    public void setBColor()
    {
        if (IgnoreColorChange)
            return;
        bool error = _isRequired && isTextEmpty;
        if (Focused)
        {
            BackColor = error ? backColorErrorActivate : backColorActivate;
            ForeColor = foreColorActive;
        }
        else
        {
            BackColor = error ? backColorError : (_isRequired ? backColorRequired : backColorNormal);
            ForeColor = foreColor;
        }
    }

    protected override void OnGotFocus(EventArgs e)
    {
        base.OnGotFocus(e);
        setBColor();
    }

    protected override void OnLostFocus(EventArgs e)
    {
        base.OnLostFocus(e);
        setBColor();
    }

    protected override void OnTextChanged(EventArgs e)
    {
        base.OnTextChanged(e);
        setBColor();
    }
}
