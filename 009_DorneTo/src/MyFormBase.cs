/*
 * Provides a borderless WinForms base form that hosts a TitleBarControl as its caption, along with
 * a green menu colour table and a button that never keeps keyboard focus. The form's X-prefixed
 * designer properties write to private backing fields while TitleBar is null and forward to the
 * title bar once it exists, and the title bar's click events are re-raised as the form's own
 * events. With the system frame removed, the form paints its own one-pixel border. Its WndProc
 * answers WM_NCHITTEST so the edges resize the window, and WM_GETMINMAXINFO so a maximized window
 * fills only the monitor's work area.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Security.Policy;
using System.Security.Principal;
using System.Windows.Forms;

/// <summary>
/// Colour table for ToolStripProfessionalRenderer that paints selected and pressed menu items. Each
/// gradient's begin and end return the same colour, so items look flat rather than shaded, and a
/// lime border outlines the selected item.
/// </summary>
public class MyColorTable : ProfessionalColorTable
{
    // Customize menu selection colors
    public override Color MenuItemSelected
    {
        get { return Color.FromArgb(0, 70, 0); } // dark green
    }

    public override Color MenuItemSelectedGradientBegin
    {
        get { return Color.FromArgb(0, 70, 0); } // green
    }
    public override Color MenuItemSelectedGradientEnd
    {
        get { return Color.FromArgb(0, 70, 0); } // green
    }
    public override Color MenuItemBorder
    {
        get { return Color.Lime; } // border 
    }
        public override Color MenuItemPressedGradientBegin
        {
            get { return Color.FromArgb(0, 30, 0); } // when pressed dark green 
        }
        public override Color MenuItemPressedGradientEnd
        {
            get { return Color.FromArgb(0, 30, 0); } // when pressed dark green 
        }
    
}

/// <summary>
/// P/Invoke declarations for user32 plus the structures they marshal; the structs use sequential
/// layout so their fields line up with the Win32 layouts they mirror.
/// </summary>
static class NativeMethods
{
    [DllImport("user32.dll")]
    public static extern IntPtr MonitorFromWindow(IntPtr hwnd, int flags);

    /// <summary>
    /// Fills lpmi for the given monitor handle; the caller must set cbSize to the struct's size
    /// before the call, as WmGetMinMaxInfo does.
    /// </summary>
    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    public static extern bool GetMonitorInfo(IntPtr hMonitor, ref MONITORINFO lpmi);

    [DllImport("user32.dll")]
    public static extern bool ReleaseCapture();

    [DllImport("user32.dll")]
    public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);


    /// <summary>
    /// rcMonitor is the full monitor rectangle and rcWork the part not covered by taskbars or
    /// docked bars, both in virtual-screen coordinates.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct MONITORINFO
    {
        public int cbSize;
        public RECT rcMonitor;
        public RECT rcWork;
        public int dwFlags;
    }

    /// <summary>
    /// Layout of the block the system passes with WM_GETMINMAXINFO; WmGetMinMaxInfo edits ptMaxSize
    /// and ptMaxPosition and writes the block back.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct MINMAXINFO
    {
        public POINT ptReserved;
        public POINT ptMaxSize;
        public POINT ptMaxPosition;
        public POINT ptMinTrackSize;
        public POINT ptMaxTrackSize;
    };

    [StructLayout(LayoutKind.Sequential)]
    public struct POINT
    {
        public int x;
        public int y;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }
}

/// <summary>
/// The window messages and hit-test results that MyFormBase answers.
/// </summary>
static class Win32
{
    public const int WM_GETMINMAXINFO = 0x0024;
    public const int WM_NCHITTEST = 0x0084;

    public enum HitTest
    {
        /// <summary>
        /// These match the standard Win32 HT* codes, so casting a member to IntPtr gives a result
        /// the system understands as a resize edge or corner.
        /// </summary>
        HTLEFT = 10, HTRIGHT = 11, HTTOP = 12, HTTOPLEFT = 13, HTTOPRIGHT = 14,
        HTBOTTOM = 15, HTBOTTOMLEFT = 16, HTBOTTOMRIGHT = 17
    }
}



/// <summary>
/// Base form class for forms
/// </summary>
[Designer("System.Windows.Forms.Design.ContainerControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
public class MyFormBase : Form
{
    /// <summary>
    /// True in the Visual Studio designer; WndProc then skips the custom hit testing and max-size
    /// handling so the designer's own window behaviour is left alone.
    /// </summary>
    private bool designMode;
    /// <summary>
    /// Width in pixels of the band along each edge that WndProc reports as a resize zone.
    /// </summary>
    private const int RESIZE = 6;
    private Color _leftForeColor;
    private Color _rightForeColor;
    private Color _buttonsHoverColor;
    private Color _buttonCloseHoverColor;
    private bool _showBtnConfig;
    private bool _compactSize;
    private bool _showIcon;
    [Category("Appearance")]
    [Description("Show Button configure")]
    [Browsable(true)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    private Image _configImage;
    [Category("Appearance")]
    [Description("Show Button configure")]
    [Browsable(true)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    private Image _configImageHover;
    [Category("Appearance")]
    [Description("Show Button configure")]
    [Browsable(true)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    private Image _IconHover;
    [Category("Appearance")]
    [Description("Show Button configure")]
    [Browsable(true)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    private Image _Icon;
    private Panel _panelToControll;
    private bool _useTintButtonsImages;
    private bool _useTintIconImage;
    [Category("Appearance")]
    [Description("")]
    [DefaultValue(typeof(Color), "0;0;0")]
    public Color XLeftTextForeColor
    {
        get
        {
            if (TitleBar != null)
                return TitleBar.LeftTextForeColor;
            else
                return _leftForeColor;
        }
        set
        {
            if (TitleBar != null)
                TitleBar.LeftTextForeColor = value;
            else
                _leftForeColor = value;
            Invalidate();
        }
    }
    [Category("Appearance")]
    [Description("")]
    [DefaultValue(typeof(Color), "0;0;0")]
    public Color XRightTextForeColorHover
    {
        get
        {
            if (TitleBar != null)
                return TitleBar.rightTextForeColorHover;
            else
                return _rightForeColorHover;
        }
        set
        {
            if (TitleBar != null)
                TitleBar.rightTextForeColorHover = value;
            else
                _rightForeColorHover = value;
            Invalidate();
        }
    }
    [Category("Appearance")]
    [Description("")]
    [DefaultValue(typeof(Color), "0;0;0")]
    public Color XLeftTextForeColorHover
    {
        get
        {
            if (TitleBar != null)
                return TitleBar.leftTextForeColorHover;
            else
                return _leftForeColorHover;
        }
        set
        {
            if (TitleBar != null)
                TitleBar.leftTextForeColorHover = value;
            else
                _leftForeColorHover = value;
            Invalidate();
        }
    }
    
    private int borderThickness = 1;
    [Category("Appearance")]
    [Description("")]
    [DefaultValue(typeof(Color), "0;0;0")]
    public Color XBorderColor { get; set; } = Color.Silver;
    [Category("Appearance")]
    [Description("")]
    [DefaultValue(typeof(Color), "0;0;0")]
    public Color XRightTextForeColor
    {
        get
        {
            if (TitleBar != null)
                return TitleBar.RightTextForeColor;
            else
                return _rightForeColor;
        }
        set
        {
            if (TitleBar != null)
                TitleBar.RightTextForeColor = value;
            else
                _rightForeColor = value;
            Invalidate();
        }
    }
    [Category("Appearance")]
    [Description("")]
    [DefaultValue(typeof(Color), "0;0;0")]
    public Color XButtonsHoverColor
    {
        get
        {
            if (TitleBar != null)
                return TitleBar.buttonsHoverColor;
            else
                return _buttonsHoverColor;
        }
        set
        {
            if (TitleBar != null)
                TitleBar.buttonsHoverColor = value;
            else
                _buttonsHoverColor = value;
            Invalidate();
        }
    }
    [Category("Appearance")]
    [Description("")]
    [DefaultValue(typeof(Color), "0;0;0")]
    public Color XButtonCloseHoverColor
    {
        get
        {
            if (TitleBar != null)
                return TitleBar.buttonCloseHoverColor;
            else
                return _buttonCloseHoverColor;
        }
        set
        {
            if (TitleBar != null)
                TitleBar.buttonCloseHoverColor = value;
            else
                _buttonCloseHoverColor = value;
            Invalidate();
        }
    }
    [Category("Appearance")]
    [Description("")]
    [DefaultValue(typeof(Font), "Segoe UI; 10pt")]
    public Font XFontLeftTitle
    {
        get
        {
            if (TitleBar != null)
                return TitleBar.leftTitleFont;
            else
                return _leftTitleFont;
        }
        set
        {
            if (TitleBar != null)
                TitleBar.leftTitleFont = value;
            else
                _leftTitleFont = value;
            Invalidate();
        }
    }
    [Category("Appearance")]
    [Description("")]
    [DefaultValue(typeof(Font), "Segoe UI; 10pt")]
    public Font XFontRightTitle
    {
        get
        {
            if (TitleBar != null)
                return TitleBar.rightTitleFont;
            else
                return _rightTitleFont;
        }
        set
        {
            if (TitleBar != null)
                TitleBar.rightTitleFont = value;
            else
                _rightTitleFont = value;
            Invalidate();
        }
    }
    // Button visibility and colors:

    /// <summary>
    /// Wywoływane przy kliknięciu przycisku konfiguracji.
    /// </summary>
    [Category("Behavior")]
    [Description("Wywoływane przy kliknięciu przycisku konfiguracji.")]
    [Browsable(true)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    public event EventHandler XConfigureClick;
    /// <summary>
    /// Wywoływane przy kliknięciu prawego tekstu na pasku tytułu.
    /// </summary>
    [Category("Behavior")]
    [Description("Wywoływane przy kliknięciu przycisku konfiguracji.")]
    [Browsable(true)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    public event EventHandler XRightTextClick;
    /// <summary>
    /// Wywoływane przy kliknięciu lewego tekstu na pasku tytułu.
    /// </summary>
    [Category("Behavior")]
    [Description("Wywoływane przy kliknięciu przycisku konfiguracji.")]
    [Browsable(true)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    public event EventHandler XLeftTextClick;

    /// <summary>
    /// Pokazuje/ukrywa przycisk konfiguracji.
    /// </summary>
    [Category("Appearance")]
    [Description("Show Button configure")]
    [DefaultValue(typeof(bool), "false")]
    [Browsable(true)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    public bool XShowBtnConfig
    {
        // Reading copies the title bar's current value into _showBtnConfig, so the backing field
        // stays in step with changes made directly on TitleBar.
        get
        {
            if (TitleBar != null)
                _showBtnConfig = TitleBar.ShowBtnConfig;

            return _showBtnConfig;
        }
        set
        {
            // The field is written in every case, so a value set before TitleBar exists is still
            // at hand; the constructor passes _showBtnConfig to the new title bar.
            _showBtnConfig = value;
            if (TitleBar != null)
                TitleBar.ShowBtnConfig = _showBtnConfig;
            Invalidate();
        }
    }
    /// <summary>
    /// Make smaller form.
    /// </summary>
    [Category("Appearance")]
    [Description("Show Button configure")]
    [DefaultValue(typeof(bool), "true")]
    [Browsable(true)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    public bool XCompactSize
    {
        get
        {
            if (TitleBar != null)
                _compactSize = TitleBar.CompactSize;

            return _compactSize;
        }
        set
        {
            _compactSize = value;
            if (TitleBar != null)
                TitleBar.CompactSize = _compactSize;
            Invalidate();
        }
    }
    /// <summary>
    /// Pokazuje/ukrywa ikonę aplikacji.
    /// </summary>
    [Category("Appearance")]
    [Description("Show Button configure")]
    [DefaultValue(typeof(bool), "true")]
    [Browsable(true)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    public bool XShowIcon
    {
        get
        {
            if (TitleBar != null)
                _showIcon = TitleBar.ShowIcon;

            return _showIcon;
        }
        set
        {
            _showIcon = value;
            if (TitleBar != null)
                TitleBar.ShowIcon = _showIcon;
            Invalidate();
        }
    }
    /// <summary>
    /// Pokazuje/ukrywa przycisk zamknij.
    /// </summary>
    [Category("Appearance")]
    [Description("Show Button configure")]
    [DefaultValue(typeof(bool), "true")]
    [Browsable(true)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    public bool XButtonCloseVisible
    {
        get
        {
            if (TitleBar != null)
                _btnCloseVisible = TitleBar.btnCloseVisible;

            return _btnCloseVisible;
        }
        // Besides storing the flag, the setter asks the title bar to lay its buttons out again via
        // updateButtons, so hiding or showing the button takes effect at once; the minimize and
        // maximize properties below work the same way.
        set
        {
            _btnCloseVisible = value;
            if (TitleBar != null)
            {
                TitleBar.btnCloseVisible = value;
                TitleBar.updateButtons();
            }
            Invalidate();
        }
    }
    /// <summary>
    /// Pokazuje/ukrywa przycisk pomniejsz.
    /// </summary>
    [Category("Appearance")]
    [Description("Show Button configure")]
    [DefaultValue(typeof(bool), "true")]
    [Browsable(true)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    public bool XButtonMinVisible
    {
        get
        {
            if (TitleBar != null)
                _btnMinVisible = TitleBar.btnMinVisible;

            return _btnMinVisible;
        }
        set
        {
            _btnMinVisible = value;
            if (TitleBar != null)
            {
                TitleBar.btnMinVisible = value;
                TitleBar.updateButtons();
            }
            Invalidate();
        }
    }
    /// <summary>
    /// Pokazuje/ukrywa przycisk powiększ.
    /// </summary>
    [Category("Appearance")]
    [Description("Show Button configure")]
    [DefaultValue(typeof(bool), "true")]
    [Browsable(true)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    public bool XButtonMaxVisible
    {
        get
        {
            if (TitleBar != null)
                _btnMaxVisible = TitleBar.btnMaxVisible;

            return _btnMaxVisible;
        }
        set
        {
            _btnMaxVisible = value;
            if (TitleBar != null)
            {
                TitleBar.btnMaxVisible = value;
                TitleBar.updateButtons();
            }
            Invalidate();
        }
    }
    /// <summary>
    /// tekst obsrzaru informacyjnego na pasku tytułu
    /// </summary>
    [Category("Appearance")]
    [Description("Show Button configure")]
    [DefaultValue(typeof(string), "")]
    [Browsable(true)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    public string XRightText
    {
        get
        {
            if (TitleBar != null)
                return TitleBar.RightText;
            else
                return _addText;
        }
        set
        {
            if (TitleBar != null)
                TitleBar.RightText = value;
            else
                _addText = value;
            Invalidate();
        }
    }
    /// <summary>
    /// tekst obsrzaru informacyjnego na pasku tytułu
    /// </summary>
    [Category("Appearance")]
    [Description("Show Button configure")]
    [DefaultValue(typeof(string), "")]
    [Browsable(true)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    public string XLeftText
    {
        get
        {
            if (TitleBar != null)
                return TitleBar.LeftText;
            else
                return _leftText;
        }
        set
        {
            if (TitleBar != null)
                TitleBar.LeftText = value;
            else
                _leftText = value;
            Invalidate();
        }
    }
    /// <summary>
    /// Image configure button
    /// </summary>

    public Image XConfigImage
    {
        get
        {
            if (TitleBar != null)
                return TitleBar.configImage;
            else
                return _configImage;
        }
        set
        {
            if (TitleBar != null)
                TitleBar.configImage = value;
            else
                _configImage = value;
            Invalidate();
        }
    }
    /// <summary>
    /// Image configure button
    /// </summary>
    public Image XConfigImageHover
    {
        get
        {
            if (TitleBar != null)
                return TitleBar.configImageHover;
            else
                return _configImageHover;
        }
        set
        {
            if (TitleBar != null)
                TitleBar.configImageHover = value;
            else
                _configImageHover = value;
            Invalidate();
        }
    }
    /// <summary>
    /// Image left icon hover
    /// </summary>
    public Image XLeftIconImageHover
    {
        get
        {
            if (TitleBar != null)
                return TitleBar.LeftIconHover;
            else
                return _IconHover;
        }
        set
        {
            if (TitleBar != null)
                TitleBar.LeftIconHover = value;
            else
                _IconHover = value;
            Invalidate();
        }
    }
    /// <summary>
    /// Image left icon
    /// </summary>
    public Image XLeftIconImage
    {
        get
        {
            if (TitleBar != null)
                return TitleBar.LeftIcon;
            else
                return _Icon;
        }
        // When the title bar exists, UpdateIcon is called after the image is assigned so the
        // displayed icon is refreshed; otherwise the image waits in _Icon, which the constructor
        // reads as the starting icon.
        set
        {
            if (TitleBar != null)
            {
                TitleBar.LeftIcon = value;
                TitleBar.UpdateIcon();
            }

            else
                _Icon = value;
            Invalidate();
        }
    }
    /// <summary>
    /// Wywoływane przy kliknięciu ikony na pasku tytułu.
    /// </summary>
    [Category("Behavior")]
    [Description("Wywoływane przy kliknięciu przycisku konfiguracji.")]
    [Browsable(true)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    public event EventHandler XLeftIconImageClick;

    /// <summary>
    /// Pozwala na dostosowanie rozmiarów paska tytułu, żeby wstawić do niego panel o stałej wysokości, która będzie niezależna od tatowości paska tytułu.
    /// </summary>
    public Panel XPanelToControll
    {
        get
        {
            if (TitleBar == null)
                return _panelToControll;
            else
                return TitleBar.panelToControll;
        }
        // Before TitleBar exists the panel is only remembered and the method returns without
        // Invalidate. Afterwards UpdatePanel is called so the title bar resizes around the panel.
        set
        {
            if (TitleBar == null)
            {
                _panelToControll = value;
                return;
            }
            TitleBar.panelToControll = value;
            TitleBar.UpdatePanel();
            Invalidate();
        }
    }

    /// <summary>
    /// Created once in the constructor and never replaced; the private setter keeps derived forms
    /// and callers from swapping it out.
    /// </summary>
    public TitleBarControl TitleBar { get; private set; }
    /// <summary>
    /// tło paska tytułu. Powinno być ciemne.
    /// </summary>
    [Category("Behavior")]
    [Description("Wywoływane przy kliknięciu przycisku konfiguracji.")]
    [Browsable(true)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    public Color XTitleBarBackColor
    {
        get
        {
            if (TitleBar == null)
                return _titleBackColor;
            else
                return TitleBar.XBackColor;
        }
        set
        {
            if (TitleBar == null)
                _titleBackColor = value;
            else
                TitleBar.XBackColor = value;
            Invalidate();
        }
    }

    /// <summary>
    /// Title bar buttons will be replaced to the user color images colored by alpha blend.
    /// </summary>
    [Category("Appearance")]
    [Description("Show Button configure")]
    [DefaultValue(typeof(bool), "false")]
    [Browsable(true)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    public bool XUseTintButtonsImages
    {
        get
        {
            if (TitleBar != null)
                return TitleBar.UseTintButtonsImages;
            else
                return _useTintButtonsImages;
        }
        // Unlike the colour and text properties, the tint flags always update the backing field
        // too, so the getter falls back to a current value whenever TitleBar is null.
        set
        {
            _useTintButtonsImages = value;
            if (TitleBar != null)
                TitleBar.UseTintButtonsImages = _useTintButtonsImages;
            Invalidate();
        }
    }
    /// <summary>
    /// Title bar icon will be replaced to the user color images colored by alpha blend.
    /// </summary>
    [Category("Appearance")]
    [Description("Show Button configure")]
    [DefaultValue(typeof(bool), "false")]
    [Browsable(true)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    public bool XUseTintIconImage
    {
        get
        {
            if (TitleBar != null)
                return TitleBar.UseTintIconImage;
            else
                return _useTintIconImage;
        }
        set
        {
            _useTintIconImage = value;
            if (TitleBar != null)
                TitleBar.UseTintIconImage = _useTintIconImage;
            Invalidate();
        }
    }
    /// <summary>
    /// Kolor pasujący do wybranych skinów.
    /// </summary>
    [Category("Behavior")]
    [Description("Wywoływane przy kliknięciu przycisku konfiguracji.")]
    [Browsable(true)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    public Color XTintColor
    {
        get
        {
            if (TitleBar == null)
                return _tintColor;
            else
                return TitleBar.tintColor;
        }
        set
        {
            if (TitleBar == null)
                _tintColor = value;
            else
                TitleBar.tintColor = value;
            Invalidate();
        }
    }

    private Color _rightForeColorHover = Color.Empty;
    private Color _leftForeColorHover = Color.Empty;
    /// <summary>
    /// Default fonts for the two title texts; the constructor hands both Font objects to the
    /// TitleBarControl.
    /// </summary>
    private Font _leftTitleFont = new Font("Segoe UI", 10, FontStyle.Regular);
    private Font _rightTitleFont = new Font("Segoe UI", 10, FontStyle.Regular);
    private bool _btnMinVisible = true;
    private bool _btnMaxVisible = true;
    private bool _btnCloseVisible = true;
    private string _addText = "";
    private string _leftText = "";
    /// <summary>
    /// Dark grey that matches the BackColor the constructor gives the form.
    /// </summary>
    private Color _titleBackColor = Color.FromArgb(32, 32, 32);
    private Color _tintColor = Color.Lime;
    /// <summary>
    /// Sets up a frameless, double-buffered form, then builds the title bar from the backing fields
    /// and adds it as a child control. Field initializers have already run at this point, so the
    /// defaults declared above are what the title bar receives.
    /// </summary>
    public MyFormBase()
    {
        // Turns off automatic scaling with a 1:1 factor so the form's pixel sizes are kept as
        // designed; OnHandleCreated applies the same values again.
        AutoScaleMode = AutoScaleMode.None;
        AutoScaleDimensions = new SizeF(1, 1);
        // Either test counts as design time: LicenseManager reports designer use, or the host
        // process is Visual Studio itself.
        designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime ||
        Process.GetCurrentProcess().ProcessName.ToLower() == "devenv";

        FormBorderStyle = FormBorderStyle.None; //Remove default FormBorderStyle (used to move, resize maximize/restore and close window)
        SetStyle(ControlStyles.ResizeRedraw, true); //Windows 98/. Actualiza la ventana completa cuando Width/Height se cambian, se esta ajustando para que se pueden
                                                    // ver las sombras del form.
        DoubleBuffered = true; //Flickering effect. gets or sets whether this form is double buffered. If true, drawing code on this form should paint in an offscreen 
                               //buffer and then copy the content to the screen. Hence drawing appears smooth with no flicker. Default value is true
        Padding = new Padding(1);
        // TitleBar is still null here, so XLeftIconImage returns _Icon; if no icon image was set,
        // the form's Icon is converted to a bitmap instead.
        Image currentIcon = XLeftIconImage;
        if (currentIcon == null)
            currentIcon = Icon.ToBitmap();
        // Passes the current backing values for the config button, fonts, panel and tint flag,
        // together with the form's BackColor and ForeColor as they stand at this moment.
        TitleBar = new TitleBarControl(currentIcon, _showBtnConfig, _leftTitleFont, _rightTitleFont, _panelToControll, BackColor, ForeColor, _useTintButtonsImages);
        // Starts the title with the form's Text at construction time.
        TitleBar.Title = Text;
        // Routes the title bar's four click events through the handlers below, which re-raise them
        // from the form.
        TitleBar.ButtonConfigClick += TitleBar_ButtonConfigClick;
        TitleBar.RightTextClick += TitleBar_RightTextClick;
        TitleBar.LeftTextClick += TitleBar_LeftTextClick;
        TitleBar.LeftIconImageClick += TitleBar_LeftIconImageClick;
        Controls.Add(TitleBar);
        // Set after the title bar is built, so the BackColor it received was the form's earlier
        // value, not this dark grey.
        BackColor = Color.FromArgb(32, 32, 32);
    }


    private void TitleBar_LeftIconImageClick(object sender, EventArgs e)
    {
        // Re-raises the click with the form as sender and empty args, so subscribers see the form
        // rather than the title bar; the three handlers below follow the same pattern.
        XLeftIconImageClick?.Invoke(this, EventArgs.Empty);
    }

    private void TitleBar_LeftTextClick(object sender, EventArgs e)
    {
        XLeftTextClick?.Invoke(this, EventArgs.Empty);
    }

    private void TitleBar_RightTextClick(object sender, EventArgs e)
    {
        XRightTextClick?.Invoke(this, EventArgs.Empty);
    }

    private void TitleBar_ButtonConfigClick(object sender, EventArgs e)
    {
        XConfigureClick?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Draws the custom frame on top of the base painting. The frame is skipped while maximized,
    /// because the window then fills the work area and needs no outline.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        if (WindowState == FormWindowState.Maximized)
            return;

        // The rectangle is Width - 1 by Height - 1 because DrawRectangle outlines one pixel past
        // the given width and height. For an 800x600 form the outline covers x 0..799 and y
        // 0..599, which is exactly the client edge.
        using (Pen p = new Pen(XBorderColor, borderThickness))
            e.Graphics.DrawRectangle(p, new Rectangle(0, 0, Width - 1, Height - 1));
    }
    #region "helper internals"

    /// <summary>
    /// Handles WM_GETMINMAXINFO: it reads the MINMAXINFO that lParam points to, replaces the
    /// maximized size and position with those of the nearest monitor's work area, and writes the
    /// block back so the system uses the new values.
    /// </summary>
    void WmGetMinMaxInfo(IntPtr hwnd, IntPtr lParam)
    {

        // Adjust the maximized size and position to fit the work area of the correct monitor
        NativeMethods.MINMAXINFO mmi = (NativeMethods.MINMAXINFO)Marshal.PtrToStructure(lParam, typeof(NativeMethods.MINMAXINFO));

        // Flag 2 is MONITOR_DEFAULTTONEAREST, which returns the monitor nearest the window even
        // when the window lies off every screen.
        IntPtr monitor = NativeMethods.MonitorFromWindow(hwnd, 2);

        if (monitor != IntPtr.Zero)
        {

            NativeMethods.MONITORINFO monitorInfo = new NativeMethods.MONITORINFO();
            monitorInfo.cbSize = Marshal.SizeOf(typeof(NativeMethods.MONITORINFO));
            NativeMethods.GetMonitorInfo(monitor, ref monitorInfo);

            // ptMaxPosition is measured from the monitor's own top-left corner, so the offset of
            // the work area within the monitor is used. For a 1920x1080 monitor with a 60-pixel
            // taskbar on the left, rcWork.Left is 60 and rcMonitor.Left is 0, giving x = 60.
            mmi.ptMaxPosition.x = Math.Abs(monitorInfo.rcWork.Left - monitorInfo.rcMonitor.Left);
            mmi.ptMaxPosition.y = Math.Abs(monitorInfo.rcWork.Top - monitorInfo.rcMonitor.Top);
            // Size is taken from the work area alone. A 1920x1080 monitor with a 40-pixel taskbar
            // at the bottom has rcWork 0,0-1920,1040, giving a maximized size of 1920x1040 placed
            // at 0,0.
            mmi.ptMaxSize.x = Math.Abs(monitorInfo.rcWork.Right - monitorInfo.rcWork.Left);
            mmi.ptMaxSize.y = Math.Abs(monitorInfo.rcWork.Bottom - monitorInfo.rcWork.Top);
        }

        // Copies the edited struct back into the system's buffer; without this the changes to mmi
        // would be lost, since mmi is a copy.
        Marshal.StructureToPtr(mmi, lParam, true);
    }

    /// <summary>
    /// Keeps the title bar's hosted panel laid out on each resize. The null check covers resizes
    /// that arrive before the constructor assigns TitleBar.
    /// </summary>
    protected override void OnResize(EventArgs e)
    {
        if (TitleBar != null)
            TitleBar.UpdatePanel();
        base.OnResize(e);
    }

    #endregion

    /// <summary>
    /// The base handler runs first and then the result for the two messages is adjusted, so every
    /// other message and any point away from the edges keep the default handling.
    /// </summary>
    protected override void WndProc(ref Message m)
    {
        base.WndProc(ref m);
        if (designMode)
            return;

        switch (m.Msg)
        {
            case Win32.WM_GETMINMAXINFO:
                WmGetMinMaxInfo(m.HWnd, m.LParam);
                break;
            case Win32.WM_NCHITTEST:
                // Cursor.Position is in screen coordinates and is converted to client coordinates,
                // matching the Width and Height used below; on a borderless form client and window
                // origins coincide.
                Point pos = PointToClient(Cursor.Position);

                bool left = pos.X <= RESIZE;
                // With Width 800 and RESIZE 6, x from 794 up counts as the right edge; likewise, x
                // up to 6 counts as the left edge.
                bool right = pos.X >= (Width - RESIZE);
                bool up = pos.Y <= RESIZE;
                bool down = pos.Y >= (Height - RESIZE);

                // Corners are tested before single edges so a point inside both bands, such as (3,
                // 3), resizes diagonally. A point outside every band leaves the base result
                // unchanged.
                if (left & up)
                    m.Result = (IntPtr)Win32.HitTest.HTTOPLEFT;
                else if (right & up)
                    m.Result = (IntPtr)Win32.HitTest.HTTOPRIGHT;
                else if (left & down)
                    m.Result = (IntPtr)Win32.HitTest.HTBOTTOMLEFT;
                else if (right & down)
                    m.Result = (IntPtr)Win32.HitTest.HTBOTTOMRIGHT;
                else if (left)
                    m.Result = (IntPtr)Win32.HitTest.HTLEFT;
                else if (right)
                    m.Result = (IntPtr)Win32.HitTest.HTRIGHT;
                else if (up)
                    m.Result = (IntPtr)Win32.HitTest.HTTOP;
                else if (down)
                    m.Result = (IntPtr)Win32.HitTest.HTBOTTOM;
                break;
        }
    }
    /// <summary>
    /// Reapplies the 1:1, no-scaling settings just before the handle is created, so they are in
    /// force even if a derived form's setup code changed them after the constructor ran.
    /// </summary>
    protected override void OnHandleCreated(EventArgs e)
    {
        this.AutoScaleMode = AutoScaleMode.None;
        this.AutoScaleDimensions = new SizeF(1F, 1F);

        base.OnHandleCreated(e);
    }
    private void InitializeComponent()
    {
        this.SuspendLayout();
        // 
        // MyFormBase
        // 
        this.ClientSize = new System.Drawing.Size(282, 253);
        this.Name = "MyFormBase";
        this.Load += new System.EventHandler(this.MyFormBase_Load);
        this.ResumeLayout(false);
    }

    private void MyFormBase_Load(object sender, EventArgs e)
    {

    }
}

/// <summary>
/// Button for toolbars and title bars that does not take focus when clicked, so keyboard focus
/// stays on whatever control held it before.
/// </summary>
public class NoFocusButton : Button
{
    public NoFocusButton()
    {
        // Standard Button behaviour steals focus; turn that off
        SetStyle(ControlStyles.Selectable, false);
        TabStop = false;
        CausesValidation = false;
        
        // Optional: keep it purely visual
        FlatStyle = FlatStyle.Flat;
        FlatAppearance.BorderSize = 0;
    }

    // Hide the dotted focus rectangle if anything tries to show it
    protected override bool ShowFocusCues => false;

    // Extra safety: if focus is ever set, immediately move it away
    protected override void OnGotFocus(EventArgs e)
    {
        base.OnGotFocus(e);

        // Clearing ActiveControl drops focus from the button if it is ever focused. The try block
        // swallows any exception, such as one thrown while the form is closing, so focus handling
        // can never surface an error.
        var f = FindForm();
        if (f != null)
        {
            try { f.ActiveControl = null; } // remove focus
            catch { /* ignore if form already closing */ }
        }
    }

    // Optional extra: some themes still trigger OnEnter; same defense
    protected override void OnEnter(EventArgs e)
    {
        // Applies the same clearing when the button becomes the form's active control through
        // OnEnter, covering cases where focus arrives without OnGotFocus being the first notice.
        base.OnEnter(e);
        var f = FindForm();
        if (f != null)
        {
            try { f.ActiveControl = null; }
            catch { }
        }
    }
}
