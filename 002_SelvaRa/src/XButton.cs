/*
 * Draws a button with rounded corners, a vertical gradient fill and a highlight over its top half,
 * plus up to two lines of text, an optional image and an optional LED picture. Each visual state
 * (normal, hover, pressed) has colors derived from the base colors by checkDown and checkHover.
 * RebuildGraphics turns those colors into cached paths, brushes and pens, and it runs on resize
 * and on every updateColors call. OnPaint and DrawText then pick the cached objects for the state
 * held in the isENTER and isDOWN flags. When VisualStyles.useVisualStyles is false, a flat
 * rectangle is painted instead.
 */
using SelvaRa;
using SelvaRa.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

public class XButton : Button
{

    /// <summary>
    /// Public fields that RebuildGraphics reads. Writing one directly skips updateColors, so
    /// derived colors and brushes stay stale until updateColors runs or the control is resized. The
    /// matching properties refresh everything.
    /// </summary>
    public Color gradientTop = Color.FromArgb(255, 32, 32, 32);
    public Color gradientBottom = Color.FromArgb(255, 8, 8, 8);

    public Color gradientHighLight = Color.FromArgb(255, 92, 92, 92);
    public Color outlineColor = Color.FromArgb(255, 224, 224, 224);

    /// <summary>
    /// Replaces every state's fore color in DrawText whenever Enabled is false.
    /// </summary>
    public Color disabledColor = Color.FromArgb(255, 120, 120, 120); 

    /// <summary>
    /// Color of the 2-pixel outline that OnPaint draws when AlwaysDrawOutline is set and the focus
    /// outline is not shown.
    /// </summary>
    public Color alwaysOutlineColor = Color.FromArgb(255, 202, 202, 255); 

    /// <summary>
    /// Color of the 3-pixel focus outline. It has no property, so a change here takes effect only
    /// at the next RebuildGraphics.
    /// </summary>
    public Color colorOutlineSelection = Color.DodgerBlue; 

    /// <summary>
    /// Used by DrawText for a disabled button's image. The first three columns make each output
    /// red, green and blue channel the same weighted sum of the input red, green and blue, so the
    /// image turns gray, while alpha passes through unchanged.
    /// </summary>
    private static readonly ColorMatrix _grayMatrix = new ColorMatrix(new float[][]
    {
        new float[] { 0.3f, 0.3f, 0.3f, 0f, 0f },
        new float[] { 0.59f, 0.59f, 0.59f, 0f, 0f },
        new float[] { 0.11f, 0.11f, 0.11f, 0f, 0f },
        new float[] { 0f, 0f, 0f, 1f, 0f },
        new float[] { 0f, 0f, 0f, 0f, 1f }
    });

    #region Hover
    /// <summary>
    /// Color.Empty marks a hover color that has not been derived yet. The lazy getters below fill
    /// it on first read.
    /// </summary>
    private Color _gradientTopHover = Color.Empty;
    private Color _gradientBottomHover = Color.Empty;
    private Color _outlineColorHover = Color.Empty;

    private Color _highLightHover = Color.Empty;
    private Color _foreColorHover = Color.Empty;

    /// <summary>
    /// Brightens each channel by (c + 1) * 1.15, capped at 255. For example, 100 gives 116, 0 gives
    /// 1 and 255 gives 255. The +1 lets pure black still change. FromArgb with three arguments
    /// makes the result opaque whatever the base alpha was. Without force, a color that is already
    /// set is kept.
    /// </summary>
    private void checkHover(ref Color colorHover, Color baseColor, bool force = false)
    {
        if (!colorHover.IsEmpty && !force)
            return;
        int r = Math.Min(255, (int)((baseColor.R + 1) * 1.15));
        int g = Math.Min(255, (int)((baseColor.G + 1) * 1.15));
        int b = Math.Min(255, (int)((baseColor.B + 1) * 1.15));

        colorHover = Color.FromArgb(r, g, b);
    }

    #endregion

    #region down
    /// <summary>
    /// Cached pressed-state colors, filled the same lazy way as the hover set.
    /// </summary>
    private Color _gradientTopDown = Color.Empty;
    private Color _gradientBottomDown = Color.Empty;
    private Color _outlineColorDown = Color.Empty;

    private Color _highLightDown = Color.Empty;
    private Color _foreColorDown = Color.Empty;

    /// <summary>
    /// Darkens each channel to 85 percent, truncated. For example, 100 gives 85 and 0 stays 0, so
    /// black looks the same when pressed. The result is opaque.
    /// </summary>
    private void checkDown(ref Color colorDown, Color baseColor, bool force = false)
    {
        if (!colorDown.IsEmpty && !force)
            return;
        int r = (int)(baseColor.R * 0.85);
        int g = (int)(baseColor.G * 0.85);
        int b = (int)(baseColor.B * 0.85);
        colorDown = Color.FromArgb(r, g, b);
    }

    /// <summary>
    /// Recomputes all ten derived colors with force, so stale cached values are replaced. This has
    /// to happen before RebuildGraphics, because the brushes and pens read these colors through the
    /// getters.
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

        RebuildGraphics();  // gradienty trzeba zbudować od nowa
        Invalidate();       // i przemalować
    }

    /// <summary>
    /// Each of these appearance setters calls updateColors, so one assignment rebuilds every
    /// derived color, brush and pen and repaints.
    /// </summary>
    [Category("Appearance")]
    [Description("The color to use for the top portion of the gradient fill of the component.")]
    public Color GradientTop
    {
        get { return gradientTop; }
        set { gradientTop = value; updateColors(); }
    }

    [Category("Appearance")]
    [Description("The color to use for the bottom portion of the gradient fill of the component.")]
    public Color GradientBottom
    {
        get { return gradientBottom; }
        set { gradientBottom = value; updateColors(); }
    }

    [Category("Appearance")]
    [Description("The color of the gradient's highlight.")]
    public Color GradientHighLight
    {
        get { return gradientHighLight; }
        set { gradientHighLight = value; updateColors(); }
    }

    [Category("Appearance")]
    [Description("The color of the outline.")]
    public Color OutlineColor
    {
        get { return outlineColor; }
        set { outlineColor = value; updateColors(); }
    }

    [Category("Appearance")]
    [Description("The color of the outline drawn always.")]
    public Color AlwaysOutlineColor
    {
        get { return alwaysOutlineColor; }
        set { alwaysOutlineColor = value; updateColors(); }
    }

    /// <summary>
    /// The getters derive the color only while the cache field is Empty. After that, the value
    /// stays until updateColors forces a recompute, so a later ForeColor or base color change does
    /// not reach these values by itself.
    /// </summary>
    private Color gradientTopDown
    {
        get
        {
            checkDown(ref _gradientTopDown, gradientTop, false);
            return _gradientTopDown;

        }
        set { _gradientTopDown = value; }
    }

    private Color gradientBottomDown
    {
        get
        {
            checkDown(ref _gradientBottomDown, gradientBottom, false);
            return _gradientBottomDown;
        }
        set { _gradientBottomDown = value; }
    }
    private Color outlineColorDown
    {
        get
        {
            checkDown(ref _outlineColorDown, outlineColor, false);
            return _outlineColorDown;
        }
        set { _outlineColorDown = value; }
    }
    private Color highLightDown
    {
        get
        {
            checkDown(ref _highLightDown, gradientHighLight, false);
            return _highLightDown;
        }
        set { _highLightDown = value; }
    }
    private Color foreColorDown
    {
        get
        {
            checkDown(ref _foreColorDown, ForeColor, false);
            return _foreColorDown;
        }
        set { _foreColorDown = value; }
    }
    #endregion
    private Color gradientTopHover
    {
        get
        {
            checkHover(ref _gradientTopHover, gradientTop, false);
            return _gradientTopHover;
        }
        set { _gradientTopHover = value; }
    }
   
    private Color gradientBottomHover
    {
        get
        {
            checkHover(ref _gradientBottomHover, gradientBottom, false);
            return _gradientBottomHover;
        }
        set { _gradientBottomHover = value; }
    }
   
    private Color outlineColorHover
    {
        get
        {
            checkHover(ref _outlineColorHover, outlineColor, false);
            return _outlineColorHover;
        }
        set { _outlineColorHover = value; }
    }
 
    private Color highLightHover
    {
        get
        {
            checkHover(ref _highLightHover, gradientHighLight, false);
            return _highLightHover;
        }
        set { _highLightHover = value; }
    }
  
    private Color foreColorHover
    {
        get
        {
            checkHover(ref _foreColorHover, ForeColor, false);
            return _foreColorHover;
        }
        set { _foreColorHover = value; }
    }





    /// <summary>
    /// textSmall empty means single-line layout. A non-empty value splits the button into a large
    /// upper line and a small lower line.
    /// </summary>
    private string textLarge = "Large Text";
    private string textSmall = "";
    /// <summary>
    /// Font for the lower line. Ownership lies with the control: it is disposed when replaced
    /// through SmallFont and in Dispose.
    /// </summary>
    private Font smallFont = new Font("Microsoft Sans Serif", 7.8F);

    [Category("Appearance")]
    [Description("Ignore color changes in dark mode.")]
    [DefaultValue(false)]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public bool IgnoreForeColorChange { get; set; } = false;


    /// <summary>
    /// Assigning a different font disposes the previous one, so a font shared with other controls
    /// must not be the one that gets replaced here.
    /// </summary>
    public Font SmallFont
    {
        get { return smallFont; }
        set
        {
            if (smallFont != value)
            {
                if (smallFont != null) smallFont.Dispose();
                smallFont = value;
            }
        }
    }

    /// <summary>
    /// Only triggers a repaint. OnPaint draws the LED image and shifts the lower text line up by 2
    /// pixels.
    /// </summary>
    [Category("Appearance")]
    [Description("Use LED ond bottom")]
    [DefaultValue(false)]
    public bool Led_ShowLed
    {
        get { return _useLed; }
        set
        {
            _useLed = value;
            Invalidate();
        }
    }
    [Category("Appearance")]
    [Description("LED on/off")]
    [DefaultValue(false)]
    public bool Led_Checked
    {
        get { return _ledChecked; }
        set
        {
            _ledChecked = value;
            Invalidate();
        }
    }



    [Category("Appearance")]
    [Description("textLarge Line")]
    public string TextLarge
    {
        get { return textLarge; }
        set
        {
            textLarge = value;
            Invalidate();
        }
    }

    [Category("Appearance")]
    [Description("TextSmall Line")]
    public string TextSmall
    {
        get { return textSmall; }
        set
        {
            textSmall = value;
            Invalidate();
        }
    }

    /// <summary>
    /// When set, focus does not draw the selection outline, which lets the AlwaysDrawOutline
    /// outline show even while focused.
    /// </summary>
    [Category("Appearance")]
    [Description("No draw blue selection")]
    [DefaultValue(false)]
    public bool NoDrawSelection
    {
        get { return _noDrawSelection; }
        set
        {
            _noDrawSelection = value;
            Invalidate();
        }
    }


    [Category("Appearance")]
    [Description(" draw  selection")]
    [DefaultValue(false)]
    public bool AlwaysDrawOutline
    {
        get { return _alwaysDrawOutline; }
        set
        {
            _alwaysDrawOutline = value;
            Invalidate();
        }
    }

    /// <summary>
    /// Null halves are normalized to "". The parts are joined with CRLF only when the small line
    /// exists. For example, "Power" and "On" give "Power\r\nOn", while "Power" and "" give "Power".
    /// </summary>
    [Category("Appearance")]
    [Description("TextSmall Line")]
    public override string Text
    {
        get
        {
            string nL = "\r\n";
            if (textLarge == null) textLarge = "";
            if (textSmall == null) textSmall = "";

            if (!string.IsNullOrEmpty(textSmall))
                return textLarge + nL + textSmall;
            else return textLarge;
        }
        set
        {
            string v = value;
            // Splits only when a "\n" exists and is not the last character. For example,
            // "Power\r\nOn" gives large "Power" and small "On". "A\nB\nC" gives small "B\nC",
            // because only the first newline splits. "Power\n" takes the else branch and stays
            // whole in TextLarge.
            if (v.IndexOf("\n") > -1 && v.IndexOf("\n") < v.Length - 1)
            {
                v = v.Replace("\r", "");
                TextSmall = v.Substring(v.IndexOf("\n") + 1).Trim();
                TextLarge = v.Remove(v.IndexOf("\n")).Trim();
            }
            else { TextSmall = ""; TextLarge = v; }
            Invalidate();
        }
    }

    /// <summary>
    /// These handlers only set the state flags that OnPaint and DrawText read. Pressed wins over
    /// hover.
    /// </summary>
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




    #region NoWheel
    /// <summary>
    /// State flags for hover and press, plus the backing fields of the LED, NoDrawSelection and
    /// AlwaysDrawOutline properties.
    /// </summary>
    bool isENTER = false;
    bool isDOWN = false;
    bool _useLed;
    bool _ledChecked;
    bool _noDrawSelection;
    bool _alwaysDrawOutline;
    #endregion





    /// <summary>
    /// Graphics objects built by RebuildGraphics. They are null before the first build and after
    /// Dispose(true). The index of each brush and pen set matches one visual state.
    /// </summary>
    GraphicsPath _outerPath;
    GraphicsPath _innerPath;

    LinearGradientBrush _outerBrushNormal;
    LinearGradientBrush _outerBrushHover;
    LinearGradientBrush _outerBrushDown;

    LinearGradientBrush _innerBrushNormal;
    LinearGradientBrush _innerBrushHover;
    LinearGradientBrush _innerBrushDown;

    Pen _outlineNormal;
    Pen _outlineHover;
    Pen _outlineDown;
    Pen _outlineSelection;
    Pen _outlineAlways;

    /// <summary>
    /// Disposes the previous objects before replacing them, so repeated resizes and color changes
    /// do not pile up undisposed GDI objects. The paths depend on Width and Height, and the brushes
    /// depend on both the size and the colors.
    /// </summary>
    void RebuildGraphics()
    {
        // Dispose out-of-date graphics
        _outerPath?.Dispose();
        _innerPath?.Dispose();
        _outerBrushNormal?.Dispose();
        _outerBrushHover?.Dispose();
        _outerBrushDown?.Dispose();
        _innerBrushNormal?.Dispose();
        _innerBrushHover?.Dispose();
        _innerBrushDown?.Dispose();
        _outlineNormal?.Dispose();
        _outlineHover?.Dispose();
        _outlineDown?.Dispose();
        _outlineSelection?.Dispose();
        _outlineAlways?.Dispose();

        // Rebuilt updated graphics
        var rectangle = new Rectangle(0, 0, Width - 1, Height - 1);
        var innerRectangle = new Rectangle(0, 0, Width - 1, Height / 2 - 1);
        _outerPath = RoundedRectangle(rectangle, 5, 0);
        _innerPath = RoundedRectangle(innerRectangle, 5, 1);
        _outerBrushNormal = new LinearGradientBrush(rectangle, gradientTop, gradientBottom, LinearGradientMode.Vertical);
        _outerBrushHover = new LinearGradientBrush(rectangle, gradientTopHover, gradientBottomHover, LinearGradientMode.Vertical);
        _outerBrushDown = new LinearGradientBrush(rectangle, gradientTopDown, gradientBottomDown, LinearGradientMode.Vertical);
        // The highlight fades from opaque at the top of the inner rectangle to fully transparent
        // at its bottom, so it blends into the main gradient.
        _innerBrushNormal = new LinearGradientBrush(innerRectangle, Color.FromArgb(255, gradientHighLight), Color.FromArgb(0, gradientHighLight), LinearGradientMode.Vertical);
        _innerBrushHover = new LinearGradientBrush(innerRectangle, Color.FromArgb(255, highLightHover), Color.FromArgb(0, highLightHover), LinearGradientMode.Vertical);
        _innerBrushDown = new LinearGradientBrush(innerRectangle, Color.FromArgb(255, highLightDown), Color.FromArgb(0, highLightDown), LinearGradientMode.Vertical);
        _outlineNormal = new Pen(outlineColor);
        _outlineHover = new Pen(outlineColorHover);
        _outlineDown = new Pen(outlineColorDown);
        // The normal, hover and pressed outlines use the default 1-pixel width. The selection
        // outline is 3 pixels and the always-on outline is 2.
        _outlineSelection = new Pen(colorOutlineSelection, 3);

        _outlineAlways = new Pen(alwaysOutlineColor, 2);

    }

    /// <summary>
    /// The paths and gradient rectangles are sized to the control, so they must be rebuilt after
    /// every size change.
    /// </summary>
    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);
        RebuildGraphics();
    }


    /// <summary>
    /// Painting order: background, state fill, outline, optional focus or always-on outline, top
    /// highlight, then the LED and text, which are drawn on top in both painting modes.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {

        e.Graphics.Clear(BackColor);
        if (VisualStyles.useVisualStyles)
        {
            if (WineHelper.runInWine)
            {
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            }
            else e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            // The same pressed-over-hover-over-normal choice applies to the fill, the highlight
            // and the outline.
            LinearGradientBrush outerFillBrush = isDOWN ? _outerBrushDown : (isENTER ? _outerBrushHover : _outerBrushNormal);
            LinearGradientBrush innerFillBrush = isDOWN ? _innerBrushDown : (isENTER ? _innerBrushHover : _innerBrushNormal);
            Pen outlineBrush = isDOWN ? _outlineDown : (isENTER ? _outlineHover : _outlineNormal);
            if (outerFillBrush == null) RebuildGraphics();  // Brushes have been invalidated since last paint
            try
            {
                e.Graphics.FillPath(outerFillBrush, _outerPath);
                e.Graphics.DrawPath(outlineBrush, _outerPath);



                // The focus outline and the always-on outline exclude each other. The always-on
                // outline appears only when the focus outline is not drawn.
                if (Focused && !_noDrawSelection)
                {
                    e.Graphics.DrawPath(_outlineSelection, _outerPath);
                }
                else
                    if (_alwaysDrawOutline)
                {
                    e.Graphics.DrawPath(_outlineAlways, _outerPath);
                }


                // The highlight is filled last, so it lies over the outline along the top half of
                // the button.
                e.Graphics.FillPath(innerFillBrush, _innerPath);
            }
            catch
            {
                // Ignore exceptions thrown by DrawPath
            }



        }
        else
        {
            // Without visual styles, the button is flat: a solid fill in the state's bottom
            // gradient color and a 1-pixel rectangle in the normal outline color.
            e.Graphics.FillRectangle(new SolidBrush(isDOWN ? gradientBottomDown : (isENTER ? gradientBottomHover : gradientBottom)), ClientRectangle);
            e.Graphics.DrawRectangle(_outlineNormal, 0, 0, Width - 1, Height - 1);

        }

        if (_useLed)
        {
            // The image is at most 75 percent of the button width and never wider than its own
            // width. The height follows the aspect ratio, the image is centered horizontally, and
            // it sits max(1, Height/40) pixels above the bottom. For example, at 80x30 with a
            // 40x20 image, it is drawn at (20, 9) with a size of 40x20.
            Image ledImg = _ledChecked ? Resources.LightButton_ON : Resources.LightButton_OFF;

            int ledBottomWidth = Math.Min((int)(Width * 0.75f), ledImg.Width);
            // skalujemy proporcjonalnie
            float ledAspect = (float)ledImg.Height / ledImg.Width;
            int ledBottomHeight = (int)(ledBottomWidth * ledAspect);

            int ledBottomX = (Width - ledBottomWidth) / 2;
            int ledBottomY = Height - ledBottomHeight - Math.Max(1, Height / 40);

            Rectangle ledBottomRect = new Rectangle(ledBottomX, ledBottomY, ledBottomWidth, ledBottomHeight);
            e.Graphics.DrawImage(ledImg, ledBottomRect);

        }

        DrawText(e.Graphics);
    }

    /// <summary>
    /// Lays out the optional image at the left, then either one centered line or a large line in
    /// the top half and a small line in the bottom half. The text area starts after the image
    /// width.
    /// </summary>
    private void DrawText(Graphics g)
    {

        var foreColor = isDOWN ? foreColorDown :
                       (isENTER ? foreColorHover : ForeColor);

        if (!Enabled)
            foreColor = disabledColor;   //  120,120,120 widoczny tylko na czarnym tle


        int xOffset = 0;

        if (Image != null)
        {
            // The image height starts at Height - 24, is capped at the image's own height, is
            // raised to at least 24 and is never taller than the control. For example, at Height
            // 60 with a 32x32 image it is 32, at Height 30 it is 24, and at Height 20 it is 20.
            // The width keeps the aspect ratio, and the image is centered vertically at x 10.
            int imgSize = Height - 24;
            if (imgSize > Image.Height) imgSize = Image.Height;
            if (imgSize < 24) imgSize = 24;
            if (imgSize > Height) imgSize = Height;

            int drawW = (int)((float)Image.Width / Image.Height * imgSize);
            Rectangle rcIND = new Rectangle(10, (Height - imgSize) / 2, drawW, imgSize);

            if (!Enabled)
            {
                using (var ia = new ImageAttributes())
                {
                    ia.SetColorMatrix(_grayMatrix);
                    g.DrawImage(
                        Image,
                        rcIND,
                        0, 0, Image.Width, Image.Height,
                        GraphicsUnit.Pixel,
                        ia);
                }
            }
            else
            {
                g.DrawImage(Image, rcIND);
            }
            // The offset is only the drawn image width, without the 10-pixel left margin, and it
            // narrows both text rectangles.
            xOffset = drawW;
        }
        if (!string.IsNullOrEmpty(textLarge))
        {
            // With two lines, the large text is bottom-aligned in the top half so it sits just
            // above the middle.
            if (!string.IsNullOrEmpty(textSmall))
            {
                // tekst górny
                Rectangle rcLarge = new Rectangle(
                ClientRectangle.X + xOffset,
                ClientRectangle.Y,
                ClientRectangle.Width - xOffset,
                ClientRectangle.Height / 2 - 1);

                TextRenderer.DrawText(
                        g, textLarge, Font, rcLarge,
                         foreColor,
                        Color.Transparent,
                        TextFormatFlags.Bottom | TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter);
            }
            else
            {
                // A single line is centered both ways in almost the full height.
                Rectangle rcText = new Rectangle(
                        ClientRectangle.X + xOffset,
                        ClientRectangle.Y,
                        ClientRectangle.Width - xOffset,
                        ClientRectangle.Height - 3);
                TextRenderer.DrawText(g, textLarge, Font, rcText,
                         foreColor,
                        Color.Transparent,
                        TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
        // This check sits outside the large-text block, so the small line is drawn even when the
        // large text is empty. It starts 1 pixel below the middle, or 1 pixel above it when the
        // LED is shown.
        if (!string.IsNullOrEmpty(textSmall))
        {
            // tekst dolny
            Rectangle rcSmall = new Rectangle(
            ClientRectangle.X + xOffset,
           ClientRectangle.Y + ClientRectangle.Height / 2 + (_useLed ? -1 : 1),
            ClientRectangle.Width - xOffset,
           ClientRectangle.Height / 2);
            TextRenderer.DrawText(g, textSmall, smallFont, rcSmall,
                foreColor,
                Color.Transparent,
                TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter);
        }
    }

    protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
    {
        base.OnPreviewKeyDown(e);
        // The modifier check comes first, so a plain arrow is never marked here. An arrow with
        // Ctrl, Alt or Shift becomes an input key, keeping focus navigation off it (the window's
        // frequency keys).
        if (e.Control || e.Alt || e.Shift)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                e.IsInputKey = true;
            }
        }
    }

    #region helper
    /// <summary>
    /// Builds a closed rounded outline from four arcs with a diameter of 2 * cornerRadius, going
    /// clockwise from the top-left corner. GraphicsPath joins the arcs with straight edges, and
    /// CloseFigure adds the left edge. The margin insets all four corners. For example, with
    /// (0,0,79,29), a radius of 5 and a margin of 0, the right arcs start at x 69 and the bottom
    /// arcs at y 19.
    /// </summary>
    public static GraphicsPath RoundedRectangle(Rectangle boundingRect, int cornerRadius, int margin)
    {
        var path = new GraphicsPath();
        path.AddArc(boundingRect.X + margin, boundingRect.Y + margin, cornerRadius * 2, cornerRadius * 2, 180, 90);
        path.AddArc(boundingRect.X + boundingRect.Width - margin - cornerRadius * 2, boundingRect.Y + margin, cornerRadius * 2, cornerRadius * 2, 270, 90);
        path.AddArc(boundingRect.X + boundingRect.Width - margin - cornerRadius * 2, boundingRect.Y + boundingRect.Height - margin - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 0, 90);
        path.AddArc(boundingRect.X + margin, boundingRect.Y + boundingRect.Height - margin - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 90, 90);
        path.CloseFigure();
        return path;
    }
    #endregion
    #region DIS
    /// <summary>
    /// Runs only when Dispose(true) has not suppressed finalization.
    /// </summary>
    ~XButton()
    {
        Dispose(false);
    }

    /// <summary>
    /// Each Dispose call is wrapped on its own, so a failure in one does not stop the rest. The
    /// disposing branch also nulls the fields and suppresses the finalizer.
    /// </summary>
    protected override void Dispose(bool disposing)
    {

        if (disposing)
        {
            try { _outerPath?.Dispose(); } catch { };
            _outerPath = null;

            try { _innerPath?.Dispose(); } catch { };
            _innerPath = null;

            try { _outerBrushNormal?.Dispose(); } catch { };
            _outerBrushNormal = null;
            try { _outerBrushHover?.Dispose(); } catch { };
            _outerBrushHover = null;
            try { _outerBrushDown?.Dispose(); } catch { };
            _outerBrushDown = null;

            try { _innerBrushNormal?.Dispose(); } catch { };
            _innerBrushNormal = null;
            try { _innerBrushHover?.Dispose(); } catch { };
            _innerBrushHover = null;
            try { _innerBrushDown?.Dispose(); } catch { };
            _innerBrushDown = null;

            try { _outlineNormal?.Dispose(); } catch { };
            _outlineNormal = null;
            try { _outlineHover?.Dispose(); } catch { };
            _outlineHover = null;
            try { _outlineDown?.Dispose(); } catch { };
            _outlineDown = null;
            try { _outlineSelection?.Dispose(); } catch { };
            _outlineSelection = null;
            try { _outlineAlways?.Dispose(); } catch { };
            _outlineAlways = null;

            try { smallFont?.Dispose(); } catch { };
            smallFont = null;

            try { GC.SuppressFinalize(this); } catch { };
        }
        else
        {
            try { _outerPath?.Dispose(); } catch { };
            try { _innerPath?.Dispose(); } catch { };

            try { _outerBrushNormal?.Dispose(); } catch { };
            try { _outerBrushHover?.Dispose(); } catch { };
            try { _outerBrushDown?.Dispose(); } catch { };

            try { _innerBrushNormal?.Dispose(); } catch { };
            try { _innerBrushHover?.Dispose(); } catch { };
            try { _innerBrushDown?.Dispose(); } catch { };

            try { _outlineNormal?.Dispose(); } catch { };
            try { _outlineHover?.Dispose(); } catch { };
            try { _outlineDown?.Dispose(); } catch { };
            try { _outlineSelection?.Dispose(); } catch { };
            try { _outlineAlways?.Dispose(); } catch { };

            try { smallFont?.Dispose(); } catch { };
        }

        // Runs on both paths, so Button's own cleanup happens for explicit disposal and for
        // finalization alike.
        try { base.Dispose(disposing); } catch { }
    }
    #endregion
}
