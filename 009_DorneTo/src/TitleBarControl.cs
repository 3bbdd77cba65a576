/*
 * Draws a title bar for a borderless window as a UserControl: an icon box, left and right text
 * labels inside a filling panel, and config, minimize, maximize and close buttons docked to the
 * right. The constructor builds the child controls and wires their events. UpdateLayout reruns on
 * text, font, load and size changes, and ComputeSmartWidths splits the free width between the two
 * labels. Dragging the bar more than 4 pixels hands the move to Windows through a caption-press
 * message, and a left double click toggles maximize. Images keep an original and a display copy,
 * and TintImages rebuilds the display copies, recoloured by Tint when tinting is on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class TitleBarControl : UserControl
{
    /// <summary>
    /// Vertical padding that UpdateHeightFromFont adds to the tallest title font height.
    /// CompactSize switches it between 4 and 1.
    /// </summary>
    int extraSpace = 4;
    /// <summary>
    /// Smallest bar height in pixels. It is also the control's starting height and the icon box's
    /// starting height. CompactSize switches it between 32 and 26.
    /// </summary>
    int minSize = 32;
    public NoFocusButton btnClose;
    public NoFocusButton btnMin;
    public NoFocusButton btnMax;
    public NoFocusButton btnConfig;
    /// <summary>
    /// Drag state shared by every control passed to AttachDrag. _mouseDownPos is in the coordinates
    /// of the control that got the press, and the moves compared with it come to that same control
    /// because WinForms captures the mouse on press.
    /// </summary>
    private bool _mouseDown;
    private bool _isDragging;
    private Point _mouseDownPos;
    public Label lblLeftTitle, lblRightTitle;
    string _rightText = "";
    string _leftText = "";
    private Panel iconBox;
    bool _showIcon = true;
    private bool _showBtnConfig = false;
    /// <summary>
    /// Running tab index handed out by MakeButton, so the buttons get 0, 1, 2 and 3 in creation
    /// order: close, minimize, maximize, config.
    /// </summary>
    int idx = 0;
    Panel mainPanel;
    /// <summary>
    /// Color.Empty means no hover color, so the label keeps its normal color while hovered.
    /// </summary>
    public Color leftTextForeColorHover = Color.Empty;
    public Color rightTextForeColorHover = Color.Empty;
    public Color buttonsHoverColor = Color.FromArgb(70, 70, 70);
    public Color buttonCloseHoverColor = Color.FromArgb(220, 50, 50);
    /// <summary>
    /// Only updateButtons reads these flags, so changing one has no visible effect until that
    /// method runs.
    /// </summary>
    public bool btnMaxVisible = true;
    public bool btnMinVisible = true;
    internal bool btnCloseVisible = true;
    bool _useTintButtonsImages = false;
    bool _useTintIconImage = false;

    [Category("Behavior")]
    public event EventHandler ButtonConfigClick;
    [Category("Behavior")]
    public event EventHandler RightTextClick;
    [Category("Behavior")]
    public event EventHandler LeftTextClick;
    [Category("Behavior")]
    public event EventHandler LeftIconImageClick;

    bool _compactSize = false;
    Color rightTextForeColor;
    Color leftTextForeColor;
    /// <summary>
    /// Panel that UpdatePanel sizes to fill the form below the bar. When null, no panel is moved.
    /// </summary>
    public Panel panelToControll;
    public Color tintColor = Color.Lime;

    /// <summary>
    /// The config pair is the backing store of configImage and configImageHover. The other six are
    /// the images the buttons show, and TintImages replaces them.
    /// </summary>
    public Image _configImageOrg = global::HamLibStarter.Properties.Resources.menu;
    public Image _configImageOrgHover = global::HamLibStarter.Properties.Resources.menuHover;
    public Image minimizeImage = global::HamLibStarter.Properties.Resources.mini;
    public Image minimizeImageHover = global::HamLibStarter.Properties.Resources.miniHover;
    public Image maximizeImage = global::HamLibStarter.Properties.Resources.maxi;
    public Image maximizeImageHover = global::HamLibStarter.Properties.Resources.maxiHover;
    public Image closeImage = global::HamLibStarter.Properties.Resources.closeX;
    public Image closeImageHover = global::HamLibStarter.Properties.Resources.closeXHover;
    /// <summary>
    /// Tinted or plain copies of the config images, written by the configImage and configImageHover
    /// setters.
    /// </summary>
    public Image _configImage;
    public Image _configImageHover;


    /// <summary>
    /// Fonts passed here go into the backing fields and labels directly, so the bar height is not
    /// recomputed from them. Layout waits for a created handle, so the first real positioning
    /// happens on Load or Resize.
    /// </summary>
    public TitleBarControl(Image icon, bool showBtnConfig, Font leftTitleFont, Font rightTitleFont, Panel panelToControll, Color backColor, Color foreColor, bool tint)
    {
        this.panelToControll = panelToControll;
        this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);


        if (leftTitleFont != null)
            _leftTitleFont = leftTitleFont;
        if (rightTitleFont != null)
            _rightTitleFont = rightTitleFont;

        this.BackColor = backColor;
        this.ForeColor = foreColor;

        _showBtnConfig = showBtnConfig;
        this.panelToControll = panelToControll;
        this.ForeColor = foreColor;
        this.BackColor = backColor;
        // Starts at minSize. UpdateHeightFromFont runs only when a font property is set or
        // CompactSize changes.
        this.Height = minSize;
        this.Dock = DockStyle.Top;
        this.Padding = new Padding(0);
        this.Margin = new Padding(0);
        this.TabStop = false;
        this.DoubleBuffered = true;
        mainPanel = new Panel
        {
            Dock = DockStyle.Fill,
            Margin = new Padding(0),
            Padding = new Padding(0)
        };
        this.Controls.Add(mainPanel);


        // A leftIcon already set takes priority over the icon argument. Otherwise the argument is
        // used, falling back to the hosting form's icon.
        if (this.leftIcon == null)
        {
            if (icon == null)
                icon = this.FindForm()?.Icon?.ToBitmap();
        }
        else
        {
            icon = this.leftIcon;
        }
        // Starts 24 wide and minSize tall. UpdateLayout later makes it a square as tall as the
        // bar.
        iconBox = new Panel { Size = new System.Drawing.Size(24, minSize), BackgroundImage = icon, BackgroundImageLayout = ImageLayout.Zoom };

        iconBox.Click += (s, e) =>
        {
            LeftIconImageClick?.Invoke(this, EventArgs.Empty);
        };
        iconBox.MouseEnter += (s, e) =>
        {
            // Hover paints buttonsHoverColor behind the icon and, when a hover icon exists, swaps
            // in the image from getImageFromIndex.
            iconBox.BackColor = buttonsHoverColor;
            if (this.leftIconHover != null)
                iconBox.BackgroundImage = getImageFromIndex(ImageIndexes.LEFT_ICON, true);
        };
        iconBox.MouseLeave += (s, e) =>
        {
            // Restores the bar color. The normal image is restored only when leftIcon is set, so
            // an icon given only as a constructor argument stays as it is.
            iconBox.BackColor = this.BackColor;
            if (this.leftIcon != null)
                iconBox.BackgroundImage = getImageFromIndex(ImageIndexes.LEFT_ICON, false);
        };




        mainPanel.Controls.Add(iconBox);
        // A box with no image is hidden, and UpdateLayout then reserves only a 4-pixel inset on
        // the left.
        if (icon == null)
            iconBox.Visible = false;

        // --- Título esquerdo ---
        lblLeftTitle = new Label
        {
            Name = "leftTitle",
            AutoSize = false,
            AutoEllipsis = true,
            TextAlign = ContentAlignment.MiddleLeft,
            Dock = DockStyle.None
        };
        // A double click on either label toggles maximize, the same as a double click on the bar
        // itself.
        lblLeftTitle.MouseDoubleClick += TitleBarDoubleClick;



        lblLeftTitle.Text = _leftText;
        if (leftTitleFont != null)
            lblLeftTitle.Font = leftTitleFont;

        lblLeftTitle.Click += (s, e) =>
        {
            // The title bar, not the label, is passed as the sender.
            LeftTextClick?.Invoke(this, EventArgs.Empty);
        };

        lblLeftTitle.MouseEnter += LblLeftMouseEnter;
        lblLeftTitle.MouseLeave += LblLeftMouseLeave;


        mainPanel.Controls.Add(lblLeftTitle);

        // --- Título direito ---
        lblRightTitle = new Label
        {
            Name = "rightTitle",
            AutoSize = false,
            AutoEllipsis = true,
            TextAlign = ContentAlignment.MiddleRight,
            Dock = DockStyle.None
        };
        lblRightTitle.MouseDoubleClick += TitleBarDoubleClick;

        lblRightTitle.Text = _rightText;
        if (rightTitleFont != null)
            lblRightTitle.Font = rightTitleFont;

        lblRightTitle.Click += (s, e) =>
        {
            RightTextClick?.Invoke(this, EventArgs.Empty);
        };
        lblRightTitle.MouseEnter += LblRightMouseEnter;
        lblRightTitle.MouseLeave += LblRightMouseLeave;

        mainPanel.Controls.Add(lblRightTitle);

        // --- Botões ----
        btnClose = MakeButton(true, ImageIndexes.CLOSE);
        btnMin = MakeButton(false, ImageIndexes.MINI);
        btnMax = MakeButton(false, ImageIndexes.MAXI);


        // Each handler looks up the form at click time, not when the button is built.
        btnClose.Click += (s, e) => this.FindForm()?.Close();
        btnMin.Click += (s, e) => this.FindForm().WindowState = FormWindowState.Minimized;
        btnMax.Click += (s, e) =>
        {
            var f = this.FindForm();
            if (f.WindowState == FormWindowState.Maximized)
                f.WindowState = FormWindowState.Normal;
            else
                f.WindowState = FormWindowState.Maximized;
        };

        this.btnConfig = MakeButton(false, ImageIndexes.CONFIG);
        this.btnConfig.Click += (s, e) =>
        {
            this.ButtonConfigClick?.Invoke(this, EventArgs.Empty);
        };
        // The config button is always created. The flag only decides whether it is shown.
        this.btnConfig.Visible = this._showBtnConfig;


        // The buttons are added to this control, not to mainPanel. WinForms docks the last-added
        // control first, so btnClose sits at the far right, followed by max, min and config, and
        // mainPanel fills the rest.
        this.Controls.Add(this.btnConfig);

        this.Controls.Add(btnMin);
        this.Controls.Add(btnMax);
        this.Controls.Add(btnClose);

        this.MouseDoubleClick += TitleBarDoubleClick;
        mainPanel.MouseDoubleClick += TitleBarDoubleClick;


        // Drag handlers go on every surface except the buttons, so pressing a button never moves
        // the window.
        AttachDrag(this);
        AttachDrag(lblLeftTitle);
        AttachDrag(lblRightTitle);
        AttachDrag(mainPanel);

        if (iconBox != null)
            AttachDrag(iconBox);




        // These events drive every relayout. UpdateLayout ignores calls made before the handle
        // exists.
        lblLeftTitle.TextChanged += (s, e) => UpdateLayout();
        lblRightTitle.TextChanged += (s, e) => UpdateLayout();
        this.FontChanged += (s, e) => UpdateLayout();
        this.Load += (s, e) => UpdateLayout();
        this.Resize += (s, e) => UpdateLayout();

        // Before the control sits in a form, FindForm returns null and UpdatePanel moves nothing.
        // It is internal so the host can call it again later.
        UpdatePanel();
        updateButtons();

    }

    /// <summary>
    /// Applies the three visibility flags. The null checks allow calls before the buttons exist.
    /// </summary>
    public void updateButtons()
    {

        if (btnMin != null)
            btnMin.Visible = this.btnMinVisible;

        if (btnMax != null)
            btnMax.Visible = this.btnMaxVisible;
        if (btnClose != null)
            btnClose.Visible = this.btnCloseVisible;


    }



    private Font _leftTitleFont;
    private Font _rightTitleFont;

    /// <summary>
    /// Setting the font updates the label and recomputes the bar height from both title fonts. A
    /// resulting height change raises Resize, which reruns UpdateLayout.
    /// </summary>
    [Category("Appearance"), Description("Font do título esquerdo")]
    public Font leftTitleFont
    {
        get
        {
            return _leftTitleFont;
        }
        set
        {
            _leftTitleFont = value;
            if (lblLeftTitle != null)
                lblLeftTitle.Font = value;

            UpdateHeightFromFont();
        }
    }


    /// <summary>
    /// Mirrors leftTitleFont for the right label, including the height recomputation.
    /// </summary>
    [Category("Appearance"), Description("Font do título esquerdo")]
    public Font rightTitleFont
    {
        get
        {
            return _rightTitleFont;
        }
        set
        {
            _rightTitleFont = value;
            if (lblRightTitle != null)
                lblRightTitle.Font = value;

            UpdateHeightFromFont();
        }
    }

    /// <summary>
    /// The stored color is also what the label goes back to on MouseLeave.
    /// </summary>
    [Category("Appearance"), Description("Cor do texto direito")]
    public Color RightTextForeColor
    {
        get
        {
            return rightTextForeColor;
        }
        set
        {
            rightTextForeColor = value;
            if (lblRightTitle != null)
                lblRightTitle.ForeColor = value;
        }
    }

    [Category("Appearance"), Description("Cor do texto esquerdo")]
    public Color LeftTextForeColor
    {
        get
        {
            return leftTextForeColor;
        }
        set
        {
            leftTextForeColor = value;
            if (lblLeftTitle != null)
                lblLeftTitle.ForeColor = value;
        }
    }

    /// <summary>
    /// Plain alias for BackColor.
    /// </summary>
    public Color XBackColor
    {
        get
        {
            return this.BackColor;
        }
        set
        {
            this.BackColor = value;
        }
    }

    private void LblRightMouseLeave(object sender, EventArgs e)
    {
        lblRightTitle.ForeColor = rightTextForeColor;
    }

    private void LblRightMouseEnter(object sender, EventArgs e)
    {

        // Without a hover color set, the label keeps its current color.
        if (this.rightTextForeColorHover != Color.Empty)
            lblRightTitle.ForeColor = rightTextForeColorHover;
    }

    private void LblLeftMouseLeave(object sender, EventArgs e)
    {
        lblLeftTitle.ForeColor = leftTextForeColor;
    }

    private void LblLeftMouseEnter(object sender, EventArgs e)
    {

        if (this.leftTextForeColorHover != Color.Empty)
            lblLeftTitle.ForeColor = leftTextForeColorHover;
    }



    /// <summary>
    /// Only the left button starts tracking. The press position becomes the anchor for the drag
    /// threshold.
    /// </summary>
    private void TitleBar_MouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button != MouseButtons.Left) return;

        _mouseDown = true;
        _isDragging = false;
        _mouseDownPos = e.Location;
    }

    private void TitleBar_MouseMove(object sender, MouseEventArgs e)
    {
        if (!_mouseDown) return;

        if (!_isDragging)
        {
            // A move of more than 4 pixels on either axis counts as a drag. For example, a press
            // at (10,10) and a move to (13,15) starts one because Y moved 5. Smaller jitter leaves
            // clicks and double clicks intact.
            if (Math.Abs(e.X - _mouseDownPos.X) > 4 ||
               Math.Abs(e.Y - _mouseDownPos.Y) > 4)
            {
                _isDragging = true;

                // Releasing the capture and then sending the caption-press message, as labelled,
                // to the form makes Windows run its own window-move loop. _isDragging keeps the
                // message from being sent twice in one press.
                NativeMethods.ReleaseCapture();
                NativeMethods.SendMessage(this.FindForm().Handle,
                    0xA1, // WM_NCLBUTTONDOWN
                    0x2,  // HTCAPTION
                    0);
            }
        }
    }

    private void TitleBar_MouseUp(object sender, MouseEventArgs e)
    {
        // Ends tracking, so later moves without a press do nothing.
        _mouseDown = false;
        _isDragging = false;
    }



    /// <summary>
    /// Every control passed here shares the same three handlers and the same state fields.
    /// </summary>
    private void AttachDrag(Control c)
    {
        c.MouseDown += TitleBar_MouseDown;
        c.MouseMove += TitleBar_MouseMove;
        c.MouseUp += TitleBar_MouseUp;
    }



    private void RightLabel_MouseUp(object sender, MouseEventArgs e)
    {
        bool wasDragging = _isDragging;

        _mouseDown = false;
        _isDragging = false;

        if (!wasDragging)
        {
            // clique curto, sem drag
            RightTextClick?.Invoke(this, EventArgs.Empty);
        }
    }


    /// <summary>
    /// Splits AW, the space between icon and buttons, between the two labels. If both texts fit in
    /// full, their natural widths are returned. Otherwise the narrower text keeps its full width
    /// and the wider one gets the rest of maxW, as long as that rest is at least the narrower
    /// width. Failing that, both get half. With AW 300 (maxW 290), widths 250 and 60 give (230,60),
    /// while 200 and 150 leave a rest of 140, under 150, so the result is (145,145).
    /// </summary>
    private (int leftWidth, int rightWidth) ComputeSmartWidths(int AW)
    {
        // Keeps 5 pixels free at each side of the available width.
        const int MARGIN = 5;

        int maxW = AW - MARGIN * 2;

        // Natural single-line widths, measured in the fonts stored by the font properties.
        int full1 = TextRenderer.MeasureText(lblLeftTitle.Text, _leftTitleFont).Width;
        int full2 = TextRenderer.MeasureText(lblRightTitle.Text, _rightTitleFont).Width;

        // Se cabe inteiro, usa full
        if (full1 + full2 <= maxW)
            return (full1, full2);

        // Se um cabe inteiro, reserva full para ele e dá todo o resto para o outro
        int a = full1;
        int b = full2;

        if (a > b)
        {
            int rem = maxW - b;
            if (rem >= b)
            {
                // resto MAIOR que o da direita -> mantém full à direita e dá o resto à esquerda
                a = rem;
                // agora verifica se cabe
                if (a + b <= maxW)
                    return (a, b);
                // caso contrário, recalcula simétrico
                return SplitEven(maxW);
            }

            // resto MENOR → divide igual
            return SplitEven(maxW);
        }
        else
        {
            // full1 <= full2 → reserva full da esquerda
            int rem = maxW - a;
            if (rem >= a)
            {
                b = rem;
                if (a + b <= maxW)
                    return (a, b);
                return SplitEven(maxW);
            }

            return SplitEven(maxW);
        }
    }

    /// <summary>
    /// Integer halving drops an odd pixel: 291 gives (145,145).
    /// </summary>
    private (int leftWidth, int rightWidth) SplitEven(int W)
    {
        int half = W / 2;
        return (half, half);
    }




    /// <summary>
    /// Positions the icon and labels from the current Width and Height. Labels are centred
    /// vertically on their text height, the icon is a square at the left, the left label starts
    /// after the icon, and the right label ends where the buttons begin.
    /// </summary>
    private void UpdateLayout()
    {
        if (!this.IsHandleCreated) return;

        int H = this.Height;

        // The height of "Ag" covers both ascenders and descenders. Adding 2 gives the label
        // height. Each label falls back to the control font when no title font is set. For
        // example, with H 32 and lh 20, leftTop is 6.
        int lh = TextRenderer.MeasureText("Ag", (_leftTitleFont ?? this.Font)).Height + 2;
        int rh = TextRenderer.MeasureText("Ag", (this._rightTitleFont ?? this.Font)).Height + 2;

        int leftTop = (H - lh) / 2;
        int rightTop = (H - rh) / 2;

        // Left inset used when no icon is shown.
        int iconW = 4;

        if (iconBox.Visible && iconBox.BackgroundImage != null)
        {
            int imgH = iconBox.BackgroundImage.Height;
            int imgW = iconBox.BackgroundImage.Width;

            // Images larger than the bar in either dimension are shrunk with Zoom. Smaller ones
            // draw centred at natural size, so a 16-pixel icon is not scaled up to fill a 32-pixel
            // box.
            if (imgH > H || imgW > H)
            {
                iconBox.BackgroundImageLayout = ImageLayout.Zoom;
            }
            else
            {
                iconBox.BackgroundImageLayout = ImageLayout.Center;
            }

            iconBox.Top = 0;
            iconBox.Height = H;
            iconBox.Width = H;
            iconBox.Left = 0;

            iconW = iconBox.Width;
        }

        lblLeftTitle.Height = lh;
        // Moving each label up by half its font descent, then down by 1, centres the glyph bodies
        // rather than the full text cell.
        lblLeftTitle.Top = leftTop - descentPx(_leftTitleFont ?? this.Font) + 1;
        lblRightTitle.Top = rightTop - descentPx(_rightTitleFont ?? this.Font) + 1;

        lblRightTitle.Height = rh;

        // Sum of the visible button widths. MakeButton makes each button 40 wide, so three visible
        // buttons reserve 120.
        int BTN = 0;
        BTN += btnConfig.Visible ? btnConfig.Width : 0;
        BTN += btnMax.Visible ? btnMax.Width : 0;
        BTN += btnMin.Visible ? btnMin.Width : 0;
        BTN += btnClose.Visible ? btnClose.Width : 0;




        // Example: Width 400, three buttons (120) and a 32-pixel icon give AW 248. A very narrow
        // bar clamps AW at 0.
        int AW = this.Width - BTN - iconW;
        if (AW < 0) AW = 0;

        // VERIFICA SE O RIGHT ESTÁ VAZIO
        if (string.IsNullOrWhiteSpace(lblRightTitle.Text))
        {
            // Left ocupa tudo
            lblLeftTitle.Left = iconW;
            lblLeftTitle.Width = AW;

            lblRightTitle.Width = 0;
            lblRightTitle.Left = lblLeftTitle.Right;
            return;
        }

        var (lw, rw) = ComputeSmartWidths(AW);
        lblLeftTitle.Left = iconW;
        lblLeftTitle.Width = lw;

        lblRightTitle.Width = rw;
        // Puts the right label flush against the button strip. With Width 400, BTN 120 and rw 60,
        // it starts at 220.
        lblRightTitle.Left = this.Width - BTN - rw;



    }



    /// <summary>
    /// Returns half the font's descent in pixels: the font height scaled by cell descent over line
    /// spacing, both in design units. Height 20, descent 200 and spacing 1000 give 20*200/1000 = 4,
    /// halved to 2. Multiplying first keeps the integer division from truncating to 0. A null font
    /// gives 0.
    /// </summary>
    private int descentPx(Font f)
    {
        if (f == null) return 0;
        int lineSpacing = f.FontFamily.GetLineSpacing(f.Style);
        int cellDescent = f.FontFamily.GetCellDescent(f.Style);
        return (f.Height * cellDescent / lineSpacing) / 2;
    }

    private void TitleBarDoubleClick(object sender, MouseEventArgs e)
    {
        // Non-left buttons are ignored, and so is a bar not yet placed in a form.
        if (e.Button != MouseButtons.Left) return;

        var f = this.FindForm();
        if (f == null) return;
        if (f.WindowState == FormWindowState.Maximized)
            f.WindowState = FormWindowState.Normal;
        else
        {
            f.WindowState = FormWindowState.Maximized;
        }

    }


    protected override void OnResize(EventArgs e)
    {
        // base.OnResize raises Resize, whose handler runs UpdateLayout. Refresh then repaints at
        // once with the new positions.
        base.OnResize(e);
        this.Refresh();
    }

    private void UpdateHeightFromFont()
    {
        // The height is the larger "Ag" height of the two title fonts, raised to minSize, plus
        // extraSpace. With label padding 0, fonts measuring 18 and 24 give 32 + 4 = 36. Setting
        // Height raises Resize, which triggers a relayout.
        int maxFontHeight = TextRenderer.MeasureText("Ag", _leftTitleFont).Height;
        int maxFontHeight2 = TextRenderer.MeasureText("Ag", _rightTitleFont).Height;


        if (maxFontHeight2 > maxFontHeight)
            maxFontHeight = maxFontHeight2;

        if (maxFontHeight < this.minSize)
        {
            maxFontHeight = this.minSize;
        }
        if (lblLeftTitle != null)

            this.extraSpace = lblLeftTitle.Padding.Top + lblLeftTitle.Padding.Bottom + this.extraSpace;



        int newHeight = maxFontHeight + this.extraSpace;


        this.Height = newHeight;
    }

    /// <summary>
    /// Slot keys that getImageFromIndex uses to pick an image pair.
    /// </summary>
    private enum ImageIndexes {
        LEFT_ICON,
        CONFIG,
        MINI,
        MAXI,
        CLOSE
    }

    /// <summary>
    /// Looks up a slot's image at call time, so the hover handlers see images replaced later by
    /// TintImages or the properties. An unset image returns null.
    /// </summary>
    private Image getImageFromIndex(ImageIndexes idx, bool Hover)
    {
        if (Hover)
        {
            switch (idx)
            {
                case ImageIndexes.CONFIG:
                    return this.configImageHover;
                case ImageIndexes.CLOSE:
                    return this.closeImageHover;
                case ImageIndexes.MAXI:
                    return this.maximizeImageHover;
                case ImageIndexes.MINI:
                    return this.minimizeImageHover;
                case ImageIndexes.LEFT_ICON:
                    return this.leftIconHover;
            }
            return null;
        }
        switch (idx)
        {
            case ImageIndexes.CONFIG:
                return this.configImage;
            case ImageIndexes.CLOSE:
                return this.closeImage;
            case ImageIndexes.MAXI:
                return this.maximizeImage;
            case ImageIndexes.MINI:
                return this.minimizeImage;
            case ImageIndexes.LEFT_ICON:
                return this.leftIcon;
        }
        return null;
    }

    /// <summary>
    /// The close button gets its own hover color, separate from the other buttons.
    /// </summary>
    private Color getHoverColor(bool isClose) {
        
        if (isClose)
            return this.buttonCloseHoverColor;
        return this.buttonsHoverColor;
    }


    /// <summary>
    /// Creates a flat, borderless, text-free button 40 pixels wide, docked right, showing the
    /// slot's normal image. The enter and leave handlers re-read the image pair on each event, and
    /// a null lookup leaves the current image in place.
    /// </summary>
    private NoFocusButton MakeButton(bool isButtonClose, ImageIndexes image)
    {
 
        var b = new NoFocusButton
        {
            Text = "",
            Tag= "Ignore",
            BackgroundImage =getImageFromIndex(image, false),            
            BackgroundImageLayout = ImageLayout.Center,
            Width = 40,
            Dock = DockStyle.Right,
            FlatStyle = FlatStyle.Flat,
            FlatAppearance = { BorderSize = 0 },
            TabStop = false,
            TabIndex = idx,
        };
        idx++;
        b.Padding = new Padding(2, 2, 2, 2);
        b.MouseEnter += (s, e) =>
        {
            b.BackColor = getHoverColor(isButtonClose);
            Image tempImage = getImageFromIndex(image, true);
            if (tempImage != null)
                b.BackgroundImage = tempImage;
        };

        b.MouseLeave += (s, e) =>
        {
            // Restores the bar's current color, so a BackColor change made after construction
            // still applies.
            b.BackColor = this.BackColor;
            Image tempImage = getImageFromIndex(image, false);
            if (tempImage != null)
                b.BackgroundImage = tempImage;
        };
        return b;
    }

    [Category("Branding")]
    public string RightText
    {
        // Reads the label once it exists, otherwise the cached string.
        get => lblRightTitle != null ? lblRightTitle.Text : _rightText;
        set
        {
            _rightText = value;
            if (lblRightTitle != null)
                lblRightTitle.Text = value;
        }
    }

    [Category("Branding")]
    public string LeftText
    {
        get => lblLeftTitle != null ? lblLeftTitle.Text : _leftText;
        set
        {
            _leftText = value;
            if (lblLeftTitle != null)
                lblLeftTitle.Text = value;
        }
    }

    /// <summary>
    /// A second name for LeftText. Both write _leftText and the left label.
    /// </summary>
    [Category("Branding")]
    public string Title
    {
        get => lblLeftTitle != null ? lblLeftTitle.Text : _leftText;
        set
        {
            _leftText = value;
            if (lblLeftTitle != null)
                lblLeftTitle.Text = value;
        }
    }



    /// <summary>
    /// leftIcon and leftIconHover are the images shown. The Org fields keep the originals so the
    /// tint can be redone from them.
    /// </summary>
    public Image leftIcon;
    public Image leftIconHover;
    public Image leftIconOrg;
    public Image leftIconOrgHover;
    /// <summary>
    /// The getter returns the original image. The setter also derives _configImage, tinted when
    /// button tinting is on.
    /// </summary>
    [Category("Appearance")]
    public Image configImage
    {
        get
        {
            return _configImageOrg;
        }
        set
        {
            _configImageOrg = value;

            if (_useTintButtonsImages)
                _configImage = Tint(this._configImageOrg, this.tintColor);
            else
                _configImage = this._configImageOrg;
        }
    }


    [Category("Appearance")]
    public Image configImageHover
    {
        get
        {
            return _configImageOrgHover;
        }
        set
        {
            _configImageOrgHover = value;

            if (_useTintButtonsImages)
                _configImageHover = Tint(this._configImageOrgHover, this.tintColor);
            else
                _configImageHover = this._configImageOrgHover;
        }
    }

    /// <summary>
    /// The setter stores the original and derives leftIcon. The icon box shows the new image only
    /// after UpdateIcon or TintImages copies it in.
    /// </summary>
    [Category("Branding")]
    public Image LeftIcon
    {
        get
        {
            return leftIconOrg;
        }
        set
        {
            leftIconOrg = value;

            if (_useTintIconImage)
                leftIcon = Tint(leftIconOrg, this.tintColor);
            else
                leftIcon = leftIconOrg;
        }
    }

    [Category("Branding")]
    public Image LeftIconHover
    {
        get
        {
            return leftIconOrgHover;
        }
        set
        {
            leftIconOrgHover = value;

            if (_useTintIconImage)
                leftIconHover = Tint(leftIconOrgHover, this.tintColor);
            else
                leftIconHover = leftIconOrgHover;
        }
    }

    /// <summary>
    /// Toggling reruns TintImages, which rebuilds every button image from its original.
    /// </summary>
    [Category("Appearance")]
    public bool UseTintButtonsImages
    {
        get
        {
            return this._useTintButtonsImages;
        }
        set
        {
            this._useTintButtonsImages = value;
            this.TintImages();
        }
    }

    /// <summary>
    /// Toggling reruns TintImages, which rebuilds both left icons from leftIconOrg and
    /// leftIconOrgHover.
    /// </summary>
    [Category("Appearance")]
    public bool UseTintIconImage
    {
        get
        {
            return this._useTintIconImage;
        }
        set
        {
            this._useTintIconImage = value;
            this.TintImages();
        }
    }

    [Category("Behavior")]
    public bool ShowBtnConfig
    {
        get
        {
            return this._showBtnConfig;
        }
        set
        {
            this._showBtnConfig = value;

            // Hiding or showing the button changes its docked width, but the labels move only on
            // the next relayout.
            if (btnConfig != null)
                btnConfig.Visible = value;
        }
    }


    [Category("Appearance")]
    public bool ShowIcon
    {
        get
        {
            return this._showIcon;
        }
        set
        {
            this._showIcon = value;
            if (iconBox != null)
                iconBox.Visible = _showIcon;
            // Relayout lets the left label move left into the space the icon frees.
            this.UpdateLayout();
        }
    }

    [Category("Behavior")]
    public bool CompactSize
    {
        get
        {
            return _compactSize;
        }
        set
        {
            _compactSize = value;
            // The height is recomputed first because UpdatePanel places the panel below the
            // current Height. The labels are laid out last.
            if (_compactSize)
            {
                this.extraSpace = 1;
                this.minSize = 26;
            }
            else
            {
                this.extraSpace = 4;
                this.minSize = 32;
            }

            this.UpdateHeightFromFont();
            this.UpdatePanel();
            this.UpdateLayout();
        }
    }

    /// <summary>
    /// Multiplies each RGB channel by the tint's channel divided by 255, using a color matrix.
    /// Alpha is untouched, so transparent areas stay transparent. With Lime (0,255,0), white
    /// becomes pure green and pure red becomes black. A null original gives null, otherwise a new
    /// bitmap.
    /// </summary>
    public static Image Tint(Image original, Color color)
    {
        if (original == null) return null;

        var bmp = new Bitmap(original.Width, original.Height);

        using (var g = Graphics.FromImage(bmp))
        {
            float r = color.R / 255f;
            float gg = color.G / 255f;
            float b = color.B / 255f;

            var matrix = new System.Drawing.Imaging.ColorMatrix(new float[][]
            {
            new float[] { r,0,0,0,0 },
            new float[] { 0,gg,0,0,0 },
            new float[] { 0,0,b,0,0 },
            new float[] { 0,0,0,1,0 },
            new float[] { 0,0,0,0,1 }
            });

            var attr = new System.Drawing.Imaging.ImageAttributes();
            attr.SetColorMatrix(matrix);

            g.DrawImage(original,
                new Rectangle(0, 0, original.Width, original.Height),
                0, 0, original.Width, original.Height,
                GraphicsUnit.Pixel,
                attr);
        }

        return bmp;
    }

    /// <summary>
    /// Rebuilds every display image from the resources or the stored originals, never from images
    /// already tinted, so repeated calls do not compound the tint. The normal images are then
    /// pushed onto the buttons and icon box. Hover images are picked up by the handlers when the
    /// mouse enters.
    /// </summary>
    public void TintImages()
    {

        if (!this._useTintButtonsImages)
        {
            this.configImage = this._configImageOrg;
            this.configImageHover = this._configImageOrgHover;
            // With tinting off, the plain resource images come back.
            this.minimizeImage = global::HamLibStarter.Properties.Resources.mini;
            this.minimizeImageHover = global::HamLibStarter.Properties.Resources.miniHover;
            this.closeImage = global::HamLibStarter.Properties.Resources.closeX;
            this.closeImageHover = global::HamLibStarter.Properties.Resources.closeXHover;
            this.maximizeImage = global::HamLibStarter.Properties.Resources.maxi;
            this.maximizeImageHover = global::HamLibStarter.Properties.Resources.maxiHover;

        }
        else {

            // Assigning the original through the property tints it, so _configImage holds the
            // tinted form. configImage still returns the original image, and that original is what the
            // buttons use.
            this.configImage = this._configImageOrg;
            this.configImageHover = this._configImageOrgHover;
            // Each button image is tinted from the resource, not from the image currently shown.
            this.minimizeImage = Tint(global::HamLibStarter.Properties.Resources.mini, this.tintColor);
            this.minimizeImageHover = Tint(global::HamLibStarter.Properties.Resources.miniHover, this.tintColor);
            this.maximizeImage = Tint(global::HamLibStarter.Properties.Resources.maxi, this.tintColor);
            this.maximizeImageHover = Tint(global::HamLibStarter.Properties.Resources.maxiHover, this.tintColor);
            this.closeImage = Tint(global::HamLibStarter.Properties.Resources.closeX, this.tintColor);
            this.closeImageHover = Tint(global::HamLibStarter.Properties.Resources.closeXHover, this.tintColor);
    


        }
      
        if (!this._useTintIconImage)
        {
            
            this.leftIcon = leftIconOrg;
            this.leftIconHover = leftIconOrgHover;
                
        }
        else
        {
  
                // Tint returns null for a null original, so a missing icon stays missing.
                this.leftIcon = Tint(leftIconOrg, this.tintColor);
                this.leftIconHover = Tint(leftIconOrgHover, this.tintColor);

            
        }

        // bts
        btnClose.BackgroundImage = closeImage;
        btnConfig.BackgroundImage = configImage;
        btnMax.BackgroundImage = maximizeImage;
        btnMin.BackgroundImage = minimizeImage;
        // A null leftIcon leaves the box's current image in place, such as an icon passed to the
        // constructor.
        if (leftIcon!=null)
            iconBox.BackgroundImage = leftIcon;

        this.Invalidate();
    }

    /// <summary>
    /// Shows leftIcon when it is set and respects ShowIcon. Without one, the box is hidden and
    /// _showIcon is cleared, so ShowIcon reads false afterwards.
    /// </summary>
    internal void UpdateIcon()
    {
        if (this.leftIcon != null)
        {
            iconBox.BackgroundImage = this.leftIcon;
            iconBox.Visible = _showIcon;
        }
        else
        {
            iconBox.Visible = false;
            _showIcon = false;
        }
        this.UpdateLayout();
    }

    /// <summary>
    /// Fits the panel below the bar inside the form's padded client area. For example, with an
    /// 800x600 client area, padding 5 on every side, Height 32 and Padding.Top 0: usableHeight is
    /// 595, Top is 37, Height is 558, Width is 790 and Left is 5.
    /// </summary>
    internal void UpdatePanel()
    {
        var f = this.FindForm();

        // Nothing happens until the bar is in a form and a panel was given.
        if (f != null && this.panelToControll != null)
        {
            int usableHeight = f.ClientRectangle.Height - f.Padding.Top;
            int usableWidth = f.ClientRectangle.Width - f.Padding.Right - f.Padding.Left;
            int newTop = this.Height + f.Padding.Top + this.Padding.Top;

            this.panelToControll.Top = newTop;
            this.panelToControll.Height = (usableHeight) - newTop;
            this.panelToControll.Width = usableWidth;
            this.panelToControll.Left = f.Padding.Left;
        }



    }
}
