/*
 * Draws a checkbox as an 18-pixel state image followed by text, and sizes the control to fit its
 * lines when auto-sizing is on. OnPaint does this only when VisualStyles.useVisualStyles is set,
 * and otherwise falls back to the base checkbox painting. The image is picked from four static
 * images by Checked and Enabled, and disabled text uses DisabledColor. Changes to text, font,
 * AutoSize and colors feed into AdjustSize or UpdateTextBrushes and then a repaint.
 */
using SelvaRa;
using SelvaRa.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

public class XCheckBox : CheckBox
{

    private Color _disabledColor = Color.FromArgb(100, 100, 100);
    [Category("Appearance")]
    [Description("")]
    [DefaultValue(typeof(Color), "100;100;100")]
    public Color DisabledColor
    {
        get => _disabledColor;
        set
        {
            // Notifies only on a real change, so setting the same color again does not rebuild
            // brushes or repaint.
            if (_disabledColor != value)
            {
                _disabledColor = value;
                OnDisabledColorChanged();
            }
        }
    }

    /// <summary>
    /// The image is square, and the text starts this padding to the right of it.
    /// </summary>
    const int imageSize = 18;
    const int padding = 5;



    #region AutoSize
    private bool _autoSize = true;

    [Category("Layout")]
    [Description("Automatycznie dostosowuje rozmiar kontrolki do treści")]
    [DefaultValue(true)]
    public override bool AutoSize
    {
        // The flag is stored locally. Without visual styles it is also passed to the base AutoSize
        // and the method returns early. AdjustSize checks only this flag, so text and font changes
        // still resize the control in both modes.
        get => _autoSize;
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
        get => base.Font;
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

    public AutoSizeMode AutoSizeMode { get; set; }

    /// <summary>
    /// Setting AutoSize runs its setter, which already calls AdjustSize under visual styles. The
    /// extra call sizes the control in the other mode too.
    /// </summary>
    public XCheckBox()
    {
        AutoSize = true;
        AdjustSize();
    }

    #endregion
    #region Caching

    /// <summary>
    /// Static, so every instance shares one copy of each image, and Dispose leaves them alone.
    /// </summary>
    private static readonly Image _imgChecked = Resources.check;
    private static readonly Image _imgCheckedDisabled = Resources.check_gray;
    private static readonly Image _imgUnchecked = Resources.uncheck;
    private static readonly Image _imgUncheckedDisabled = Resources.uncheck_gray;



    private Brush _textBrush;
    private Brush _textBrushDisabled;

    private Color _lastForeColor;
    private Color _lastDisabledColor;
    #endregion

    protected override void OnCreateControl()
    {
        base.OnCreateControl();
        UpdateTextBrushes();
    }

    /// <summary>
    /// A brush is rebuilt only when its color differs from the one it was built with, or when it is
    /// missing. Each rebuild disposes the previous brush first.
    /// </summary>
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
    /// <summary>
    /// Without visual styles, the base painting is used as is, and nothing below runs.
    /// </summary>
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
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
        }
        else e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
        e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
        e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
        // wybór obrazu znacznika
        Image img;
        if (Checked)
            img = Enabled ? _imgChecked : _imgCheckedDisabled;
        else
            img = Enabled ? _imgUnchecked : _imgUncheckedDisabled;

        // wyrównanie w pionie
        int imgY = (Height - imageSize) / 2;
        if (imgY < 0) imgY = 0;

        e.Graphics.DrawImage(img, 0, imgY, imageSize, imageSize);

        // The text starts 23 pixels from the left. The rectangle is padding wider than the
        // remaining space. For example, with Width 100 it spans x 23 with a width of 82.
        int textX = imageSize + padding;
        int textWidth = Math.Max(0, Width - textX);

        Rectangle rect = new Rectangle(
            textX, 0,
            textWidth + padding, Height);


        TextRenderer.DrawText(
            e.Graphics,
            Text,
            Font,
            rect,
            Enabled ? ForeColor : _disabledColor,
             TextFormatFlags.EndEllipsis
            | TextFormatFlags.VerticalCenter);


    }

    protected override void Dispose(bool disposing)
    {
        // Only the cached brushes are disposed. The static images stay shared.
        if (disposing)
        {
            try { _textBrush?.Dispose(); } catch { }
            _textBrush = null;
            try { _textBrushDisabled?.Dispose(); } catch { }
            _textBrushDisabled = null;

        }
        base.Dispose(disposing);
    }

    #region TextManage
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
    /// The size comes from measuring each line separately. An empty line is measured as a space, so
    /// it still adds one line of height.
    /// </summary>
    private void AdjustSize()
    {
        if (!_autoSize)
            return;
        string[] linie = (this.Text ?? "").Split(PROCKI.splitterNewLineBoth, StringSplitOptions.None);

        int maxTextWidth = 0;
        int totalTextHeight = 0;

        foreach (string linia in linie)
        {
            Size textSize = TextRenderer.MeasureText(
                linia.Length == 0 ? " " : linia, // gwarantuje niezerową wysokość,
                                                 // nie wpływa na szerokość
                Font,
                new Size(int.MaxValue, int.MaxValue),
                TextFormatFlags.SingleLine | TextFormatFlags.NoPadding
            );

            if (textSize.Width > maxTextWidth)
                maxTextWidth = textSize.Width;

            totalTextHeight += textSize.Height;
        }
        const int imageSize = 18;
        const int padding = 5;

        // szerokość = najdłuższa linia
        int newWidth = maxTextWidth + imageSize + 10;

        // wysokość = wszystkie linie + obrazek + padding
        int newHeight = Math.Max(totalTextHeight, imageSize) + padding;
        newHeight += 2;
        Size = new Size(newWidth, newHeight);
        // Brushes are refreshed after every resize as well, so they match the current colors even
        // when no color event has run.
        UpdateTextBrushes();
    }
    #endregion

}
