/*
 * Base window for the program's forms. When AfterInit enables standardInitialize, it applies a
 * colour scheme and a minimum size once the handle exists, fades the window in after it is shown,
 * and passes the form to PROCKI when it opens and closes. Under Wine it also keeps the form larger
 * than its recorded minimum, through a short timer after a resize or when F5 is pressed. Both Wine
 * paths share miniWidth and miniHeight, which OnHandleCreated sets, and both do nothing while
 * either value is zero or less.
 */
using SelvaRa;

public class BaseForm : Form
{
    /// <summary>
    /// Minimum outer size recorded in OnHandleCreated. The Wine corrections grow the form to one
    /// pixel past these values.
    /// </summary>
    public int miniWidth;
    public int miniHeight;

    /// <summary>
    /// Created only on the Wine path. It fires once per correction.
    /// </summary>
    private System.Windows.Forms.Timer _resizeTimer;
    /// <summary>
    /// Stays true from an undersized resize until the timer tick finishes. Size changes made in the
    /// meantime, including the tick's own, return early and do not restart the timer.
    /// </summary>
    private bool _inResize;

    public bool ignoreWineFix = false;
    public bool ignoreWineF5 = false;

    /// <summary>
    /// A form's handle can be recreated, and this flag keeps the scheme and size step in
    /// OnHandleCreated to a single run.
    /// </summary>
    private bool _styleApplied = false;

    public static Icon? DefaultIcon;

    public bool standardInitialize = false;
    private System.Windows.Forms.Timer? _fadeTimer;
    private double _fadeOpacity;

    public DarkStyle darkStyle = DarkStyle.defaultStyleNoTextBoxes;

    public enum DarkStyle
    {
        dontChange,
        defaultStyle,
        defaultStyleNoTextBoxes,
        darkStyle,
        greenStyle,
        redStyle
    }

    public BaseForm()
    {
        StartPosition = FormStartPosition.Manual;

        // Outside Wine the form paints itself with double buffering. Under Wine only
        // AllPaintingInWmPaint is set, and the resize timer is prepared when the minimum-size fix
        // is enabled.
        if (!WineHelper.runInWine)
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint, true);
        }
        else
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            if (WineHelper.FixMinimumFormSizeBug) initTimer();
        }
        UpdateStyles();

        KeyPreview = true;

        // This runs during base construction, so it sees these properties before any derived
        // constructor or designer code sets them.
        if (!ShowInTaskbar && FormBorderStyle != FormBorderStyle.None)
            MinimizeBox = false;
    }

    /// <summary>
    /// Any exception from stopping or disposing the timers, or from base disposal, is swallowed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing)
            {
                try
                {
                    if (_resizeTimer != null)
                    {
                        _resizeTimer.Stop();
                        _resizeTimer.Tick -= ResizeTimer_Tick;
                        _resizeTimer.Dispose();
                        _resizeTimer = null;
                    }
                    _fadeTimer?.Dispose();
                }
                catch { }
            }
            base.Dispose(disposing);
        }
        catch { }
    }



    private void initTimer()
    {
        if (_resizeTimer == null)
        {
            // The correction runs 120 ms after the first undersized size change.
            _resizeTimer = new System.Windows.Forms.Timer { Interval = 120 };
            _resizeTimer.Tick += ResizeTimer_Tick;
        }
    }




    /// <summary>
    /// Manual version of the Wine minimum-size correction, and it applies even when
    /// FixMinimumFormSizeBug is off. On F5, a visible form in normal state is grown past each
    /// minimum it has reached (miniWidth 400 with Width 400 gives 401), and the key is marked
    /// handled.
    /// </summary>
    protected override void OnKeyUp(KeyEventArgs e)
    {
        base.OnKeyUp(e);
        if (e.KeyCode != Keys.F5)
            return;
        if (!WineHelper.runInWine)
            return;
        if (ignoreWineF5)
            return;
        if (!Visible || WindowState != FormWindowState.Normal)
            return;
        if (miniWidth <= 0 || miniHeight <= 0)
            return;

        if (Width <= miniWidth)
            Width = miniWidth + 1;
        if (Height <= miniHeight)
            Height = miniHeight + 1;

        e.Handled = true;
    }

    protected override void OnSizeChanged(EventArgs e)
    {
        base.OnSizeChanged(e);
        if (!WineHelper.runInWine || !WineHelper.FixMinimumFormSizeBug)
            return;

        if (ignoreWineFix) return;
        if (!Visible || WindowState != FormWindowState.Normal)
            return;
        if (miniWidth <= 0 || miniHeight <= 0)
            return;

        if (_inResize)
            return;

        // The test is <=, so a form sitting exactly at its minimum is also grown by one pixel.
        if (Width <= miniWidth || Height <= miniHeight)
        {
            _inResize = true;
            initTimer();

            // throttle – debounce
            _resizeTimer.Stop();
            _resizeTimer.Start();
        }
    }
    /// <summary>
    /// The timer is stopped first so the correction runs once. Setting Width and Height here raises
    /// OnSizeChanged, which returns early because _inResize stays true until the finally block.
    /// </summary>
    private void ResizeTimer_Tick(object sender, EventArgs e)
    {
        _resizeTimer.Stop();
        if (!_inResize)
            return;

        try
        {
            if (Width <= miniWidth)
                Width = miniWidth + 1;
            if (Height <= miniHeight)
                Height = miniHeight + 1;
        }
        finally
        {
            _inResize = false;
        }
    }

    /// <summary>
    /// Called after designer setup with its component container. It translates the form and sets
    /// font sizes, then stores the flags that OnHandleCreated, OnShown and OnFormClosing check. It
    /// must run before the handle is created, or the scheme and minimum size are not applied.
    /// </summary>
    public void AfterInit(System.ComponentModel.IContainer components, bool standardInitialize = true,
         DarkStyle darkStyle = DarkStyle.defaultStyleNoTextBoxes, string? sectOverride = null)
    {
        LANG.Lang.setLanguage(this, components, sectOverride);
        FontSizes.setFormFontSize(this, components);

        this.standardInitialize = standardInitialize;
        this.darkStyle = darkStyle;

        if (standardInitialize)
        {
            // Outside Wine the form starts fully transparent so that OnShown can fade it in.
            if (!WineHelper.runInWine)
                Opacity = 0;
            SetIcon();
        }
    }
    /// <summary>
    /// Uses the shared DefaultIcon. If none is set, or assigning it fails, the form's icon is
    /// hidden instead.
    /// </summary>
    public void SetIcon()
    {
        try
        {
            if (ShowIcon)
            {
                if (DefaultIcon != null)
                {
                    Icon = DefaultIcon;
                }
                else
                {
                    ShowIcon = false;
                }
            }
        }
        catch
        {
            ShowIcon = false;
        }
    }

    protected override void OnHandleCreated(EventArgs e)
    {
        base.OnHandleCreated(e);

        if (!standardInitialize || _styleApplied)
            return;


        _styleApplied = true;

        if (standardInitialize)
        {
            // dontChange skips recolouring, but the size step below still runs.
            switch (darkStyle)
            {
                case DarkStyle.defaultStyle:
                    VisualStyles.setDefaultDarkScheme(this);
                    break;
                case DarkStyle.defaultStyleNoTextBoxes:
                    VisualStyles.setDefaultDarkScheme(this, VisualStyles.DARK_MODE, true, false);
                    break;
                case DarkStyle.darkStyle:
                    VisualStyles.setDefaultDarkScheme(this, true, false, false);
                    break;
                case DarkStyle.greenStyle:
                    VisualStyles.setGreenScheme(this);
                    VisualStyles.setTexts(this, VisualStyles.DARK_MODE, true, false);
                    break;
                case DarkStyle.redStyle:
                    VisualStyles.setRedScheme(this);
                    VisualStyles.setTexts(this, VisualStyles.DARK_MODE, true, false);
                    break;
                default:
                    break;
            }


        }

        // Sizes under 200 are raised first, and the result becomes both MinimumSize and the Wine
        // minimum, so a 150x300 form ends at 200x300. The minimum is taken before
        // PROCKI.loadFormSizeAndLog runs.
        try
        {
            if (Width < 200) Width = 200;
            if (Height < 200) Height = 200;
            MinimumSize = new Size(Width, Height);

            miniWidth = Width;
            miniHeight = Height;

            PROCKI.loadFormSizeAndLog(this);
        }
        catch { }
    }

    protected override void OnShown(EventArgs e)
    {
        base.OnShown(e);

        if (!standardInitialize)
            return;

        // Under Wine, or when BETER_THAN_7 is false, the form appears at full opacity at once.
        if (WineHelper.runInWine || !SelvaRa.VisualStyles.BETER_THAN_7)
        {
            Opacity = 1;
            return;
        }

        _fadeOpacity = 0;
        Opacity = 0;

        if (_fadeTimer == null)
        {
            _fadeTimer = new System.Windows.Forms.Timer();
            _fadeTimer.Interval = 20; // ~50 FPS
            _fadeTimer.Tick += FadeTimer_Tick;
        }

        _fadeTimer.Start();
    }

    /// <summary>
    /// Adds 0.2 per 20 ms tick, so opacity goes 0.2, 0.4, 0.6, 0.8 and reaches 1.0 after about five
    /// ticks (roughly 100 ms). The last tick clamps opacity to 1.0 and stops the timer.
    /// </summary>
    private void FadeTimer_Tick(object? sender, EventArgs e)
    {
        _fadeOpacity += 0.2; // speed – można dopasować

        if (_fadeOpacity >= 1.0)
        {
            Opacity = 1.0;
            _fadeTimer?.Stop();
        }
        else
        {
            Opacity = _fadeOpacity;
        }
    }

    protected override void OnFormClosing(FormClosingEventArgs e)
    {
        // The base call raises FormClosing first so handlers can cancel the close. The size is
        // saved only when the close goes ahead.
        base.OnFormClosing(e);
        if (standardInitialize)
        {
            if (!e.Cancel)
                PROCKI.saveFormSizeAndLog(this, Log.Event.CLOSE);
        }       
    }
}
