/*
 * Base window class that, once set up through AfterInit, applies a color scheme and a size floor
 * when its handle first exists, fades in after it is shown, and saves its size on close. The
 * constructor only picks paint styles. AfterInit must run after the designer setup: it sets
 * language, fonts, standardInitialize and the scheme, then hides the form through Opacity.
 * OnHandleCreated then applies the scheme once, records miniWidth/miniHeight and restores the
 * saved size. OnShown reveals the form. Under Wine, OnSizeChanged, a debounce timer and F5 push
 * the window back above the recorded floor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class BaseForm : Form
{
    /// <summary>
    /// Picks the branch in OnHandleCreated; dontChange has no case there, so no scheme is applied.
    /// </summary>
    public enum DarkStyle
    {
        dontChange,
        defaultStyle,
        defaultStyleNoTextBoxes,
        darkStyle,
        greenStyle,
        redStyle,
    }

    public DarkStyle darkStyle = DarkStyle.defaultStyleNoTextBoxes;

    /// <summary>
    /// Size floor recorded in OnHandleCreated or setSizes; while either is zero or less, both Wine
    /// size corrections do nothing.
    /// </summary>
    public int miniWidth;
    public int miniHeight;

    /// <summary>
    /// Debounce timer for the Wine size correction; it is created only under Wine, either in the
    /// constructor or lazily by OnSizeChanged.
    /// </summary>
    private Timer _resizeTimer;
    /// <summary>
    /// True while a correction is pending, so size events raised meanwhile, including the tick's
    /// own Width/Height changes, do not re-arm the timer.
    /// </summary>
    private bool _inResize;
    /// <summary>
    /// Per-form opt-outs: ignoreWineFix disables the automatic correction and ignoreWineF5 disables
    /// the F5 one.
    /// </summary>
    public bool ignoreWineFix;
    public bool ignoreWineF5;

    // ----------------------------------------------------------------
    // construtor
    // ----------------------------------------------------------------

    public BaseForm()
    {
        // Manual placement makes the window use its Location property instead of a position chosen
        // by the system.
        StartPosition = FormStartPosition.Manual;

        if (!WineHelper.runInWine)
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                    | ControlStyles.OptimizedDoubleBuffer, true);
        }
        else
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            // bugs no Fedora / Ubuntu com Wine
            // Forms pequenas: as setas (canto inferior direito) desaparecem
            // mesmo com MinimumSize
            if (WineHelper.FixMinimumFormSizeBug)
                initTimer();
        }

        // Applies the SetStyle flags set above.
        UpdateStyles();
        KeyPreview = true;      // form recebe passar eventos para os "botões"
        
        if (!ShowInTaskbar && FormBorderStyle != FormBorderStyle.None)
        {
            // no "Wine" isto é automaticamente ajustado
            // em .Net Framework tem q ser here alterado
            MinimizeBox = false;
        }
    }

    /// <summary>
    /// Exceptions from timer teardown and from base.Dispose are both swallowed; the Tick handler is
    /// detached first, so no tick reaches a disposed form.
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
                }
                catch { }
            }

            base.Dispose(disposing);

        }
        catch { }
    }

    /// <summary>
    /// Idempotent: creates the timer at most once and never starts it.
    /// </summary>
    private void initTimer()
    {
        if (_resizeTimer == null)
        {
            _resizeTimer = new Timer { Interval = 120 };                    // Interval (ms): 120–180
            _resizeTimer.Tick += ResizeTimer_Tick;
        }
    }

    /// <summary>
    /// Manual Wine correction: F5 pushes each dimension strictly above the floor. For example, with
    /// miniWidth 300, a Width of 300 becomes 301 and a Width of 310 is left alone. The key is
    /// marked handled only when every guard passes.
    /// </summary>
    protected override void OnKeyUp(KeyEventArgs e)
    {
        base.OnKeyUp(e);

        if (e.KeyCode != Keys.F5)
            return;

        if (!(WineHelper.runInWine))                                            // Wine
            return;

        if (ignoreWineF5) 
            return;

        if (!Visible || WindowState != FormWindowState.Normal)                  // não abre maximizado, nem minimizado, nem escondido
            return;

        if (miniWidth <= 0 || miniHeight <= 0)                                  // guarda segurança
            return;

        if (Width <= miniWidth)
        {
            Width = miniWidth + 1;
        }

        if (Height <= miniHeight)
        {
            Height = miniHeight + 1;
        }

        e.Handled = true;                                                       // Consumes the Event
    }

    /// <summary>
    /// Automatic Wine correction: reaching the floor does not resize at once; it arms the timer so
    /// the fix runs 120 ms later, after the window stops changing.
    /// </summary>
    protected override void OnSizeChanged(EventArgs e)
    {
        base.OnSizeChanged(e);

        if (!WineHelper.runInWine || !WineHelper.FixMinimumFormSizeBug)
            return;

        if (ignoreWineFix) 
            return;

        if (!Visible || WindowState != FormWindowState.Normal)
            return;

        if (miniWidth <= 0 || miniHeight <= 0)
            return;

        if (_inResize)
            return;

        // Equality counts too: a Height equal to miniHeight (for example 200) triggers the fix.
        if (Width <= miniWidth || Height <= miniHeight)
        {
            _inResize = true;

            initTimer();                                                        // guarda segurança
            _resizeTimer.Stop();
            _resizeTimer.Start();                                               // reiniciar debounce -> o Timer anterior anula
        }
    }

    /// <summary>
    /// The timer is stopped first, so each arming yields a single correction; the finally block
    /// clears _inResize even if setting the size throws.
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
                Height = miniHeight + 1;                                        // processa o fix
        }
        finally
        {
            _inResize = false;                                                  // garante reset, nunca bloqueia o form
        }
    }

    /// <summary>
    /// standardInitialize false skips the scheme, the floor, the fade-in and the size save on
    /// close. The darkStyle parameter shadows the field, hence the this. assignment.
    /// </summary>
    public void AfterInit(IContainer components, bool standardInitialize = true, DarkStyle darkStyle = DarkStyle.defaultStyleNoTextBoxes, String sectOverride = null)
    {
        // tem q ser chamado depois dos InitializeComponent() do form

        LANG.Lang.setLanguage(this, components, sectOverride);                                         // language system
        FontSizes.setFormFontSize(this, components,                     // font system
                                false, false, false);

        this.standardInitialize = standardInitialize;
        this.darkStyle = darkStyle;

        if (standardInitialize)
        {
            if (!WineHelper.runInWine)
                Opacity = 0;                                                    // esconde logo na largada

            SetIcon();
        }
    }

    // ------------ ícons ----------------------------

    public static Icon DefaultIcon;

    /// <summary>
    /// Acts only when ShowIcon is on: it uses DefaultIcon if one is set, and turns ShowIcon off
    /// when none is set or assigning fails.
    /// </summary>
    public void SetIcon()
    {
        try
        {
            if (ShowIcon)
            {
                if (DefaultIcon != null)
                    Icon = DefaultIcon;
                else
                    ShowIcon = false;
            }
        }
        catch
        {
            ShowIcon = false;
        }
    }

    // --------- dark/styles - jobs after creating ----------------

    public bool standardInitialize;         // OnHandleCreated() cada vez q recria HWND -> Visual Styles, MinimumSize -> só standard styles
    bool _styleApplied;                     // default, green, red, dark

    protected override void OnHandleCreated(EventArgs e)
    {                                                                           // on every form creation
        base.OnHandleCreated(e);

        // The handle can be recreated; _styleApplied makes the scheme and floor setup run only on
        // the first creation.
        if (!standardInitialize || _styleApplied)
            return;

        _styleApplied = true;

        if (standardInitialize)
        {
            switch (darkStyle)
            {
                case DarkStyle.defaultStyle:
                    SelvaRa.VisualStyles.setDefaultDarkScheme(this);
                    break;
                case DarkStyle.defaultStyleNoTextBoxes:
                    SelvaRa.VisualStyles.setDefaultDarkScheme(this, 
                        SelvaRa.VisualStyles.DARK_MODE, true, false);
                    break;
                case DarkStyle.darkStyle:
                    SelvaRa.VisualStyles.setDefaultDarkScheme(this, 
                        true, false, false);
                    break;
                // The green and red schemes also need setTexts after the scheme call; the other
                // cases rely on setDefaultDarkScheme alone.
                case DarkStyle.greenStyle:
                    SelvaRa.VisualStyles.setGreenScheme(this);
                    SelvaRa.VisualStyles.setTexts(this, 
                        SelvaRa.VisualStyles.DARK_MODE, true, false);
                    break;
                case DarkStyle.redStyle:
                    SelvaRa.VisualStyles.setRedScheme(this);
                    SelvaRa.VisualStyles.setTexts(this, 
                        SelvaRa.VisualStyles.DARK_MODE, true, false);
                    break;
            }
        }

        // faz parte do OnHandleCreated()

        try
        {
            // forms pequenas não abrem em Windows < 7
            // MinimumSize

            if (Width < 200)
                Width = 200;
            // Each side is raised to at least 200; for example, 150x300 becomes 200x300, which
            // also becomes MinimumSize.
            if (Height < 200)
                Height = 200;

            MinimumSize = new System.Drawing.Size(Width, Height);

            miniWidth = Width;
            miniHeight = Height;

            // The floor is taken before the saved size is restored, so it reflects the form's
            // designed size rather than the last saved one; any failure here is swallowed.
            PROCKI.loadFormSizeAndLog(this, Log.Event.dontchange);          // restore last size (form + logger)
        }
        catch { }
    }

    /// <summary>
    /// The current size becomes the floor again, e.g. after the window was scaled.
    /// </summary>
    public void setSizes()
    {
        MinimumSize = Size.Empty;
        MinimumSize = new Size(Width, Height);
        // Also moves the Wine floor fields, so both corrections follow the new size.
        miniWidth = Width;
        miniHeight = Height;
    }

    // --------- dark/styles - jobs after form shown ------------

    double _fadeOpacity;
    /// <summary>
    /// Fade-in state; the timer is created once and reused on each OnShown.
    /// </summary>
    Timer _fadeTimer;

    protected override void OnShown(EventArgs e)
    {
        // lado direito baixo - forms pequenas lentas / varrimentos - acender só no fim - Shown

        base.OnShown(e);

        if (!standardInitialize)
            return;

        // Under Wine, or when BETER_THAN_7 is false, there is no fade: the form is shown at full
        // opacity, undoing AfterInit's Opacity = 0.
        if (WineHelper.runInWine || !SelvaRa.VisualStyles.BETER_THAN_7)
        {
            Opacity = 1;
            return;
        }

        _fadeOpacity = 0;
        Opacity = 0;

        if (_fadeTimer == null)
        {
            _fadeTimer = new Timer();
            // A 20 ms interval with 0.2 steps gives 0.2, 0.4, 0.6, 0.8 and then reaches 1, so the
            // fade ends on the fifth tick, about 100 ms; the >= check absorbs floating-point
            // rounding.
            _fadeTimer.Interval = 20;
            _fadeTimer.Tick += FadeTimer_Tick;
        }

        _fadeTimer.Start();
    }

    private void FadeTimer_Tick(object sender, EventArgs e)
    {
        _fadeOpacity += 0.2;

        if (_fadeOpacity >= 1)
        {
            Opacity = 1;
            _fadeTimer.Stop();
        }
        else
        {
            Opacity = _fadeOpacity;
        }
    }

    // close & save size --------------------------------------------

    protected override void OnFormClosing(FormClosingEventArgs e)
    {
        base.OnFormClosing(e);

        // Runs after base.OnFormClosing, so a Cancel set by handlers is respected; the size is
        // saved only for standard forms that actually close.
        if (standardInitialize && !e.Cancel)
        {
            // close not cancelled ...
            PROCKI.saveFormSizeAndLog(this, Log.Event.closeOk);  // save size (form + logger)
        }
    }
}
