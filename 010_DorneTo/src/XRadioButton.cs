/*
 * Sizing follows the same rules as painting. AdjustSize measures the text and sets Size whenever
 * AutoSize is set or the text or font changes, with a minimum height of 28. The AutoSize override
 * keeps its own flag and forwards it to the base only when visual styles are off, so with them on
 * the size comes from AdjustSize alone. The bitmaps come from SelvaRa's resources.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Properties = SelvaRa.Properties;


/// <summary>
/// Radio button drawn the same way as XCheckBox, from the same check and uncheck images, when
/// SelvaRa.VisualStyles.useVisualStyles is set.
/// </summary>
public class XRadioButton : RadioButton
{
    private const int imageSize = 18;  // Rozmiar obrazka
    private const int padding = 5;     // Margines

    /// <summary>
    /// AdjustSize checks only this flag, never base.AutoSize.
    /// </summary>
    private bool _autoSize = true;     // Zmienna przechowująca stan AutoSize

    [Category("Layout")]
    [Description("Automatycznie dostosowuje rozmiar kontrolki do treści")]
    public override bool AutoSize
    {
        get { return _autoSize; }
        set
        {
            _autoSize = value;
            // With visual styles on, base.AutoSize keeps its earlier value.
            if (!SelvaRa.VisualStyles.useVisualStyles)
            {
                base.AutoSize = value;
            }
            AdjustSize(); // Aktualizuj rozmiar kontrolki
            Invalidate(); // Odśwież kontrolkę
        }
    }

    [Category("Appearance")]
    [Description("")]
    [DefaultValue(typeof(Color), "0;0;0")]
    public Color DisabledColor { get; set; } = Color.FromArgb(100, 100, 100);


    public XRadioButton()
    {
        // The setter above already ran AdjustSize, so this second call gives the same size.
        AutoSize = true; // Ustawienie AutoSize domyślnie na true
        AdjustSize();    // Dostosowanie rozmiaru


    }

    protected override void OnPaint(PaintEventArgs pevent)
    {
        if (!SelvaRa.VisualStyles.useVisualStyles)
        {
            base.OnPaint(pevent);
            return;
        }

        Graphics g = pevent.Graphics;
        g.SmoothingMode = SmoothingMode.AntiAlias;
        // The background is cleared first because the control paints its whole area itself.
        g.Clear(BackColor);

        Image image;
        // Four bitmaps: check or uncheck, each with a gray form for the disabled state.
        if (Checked)
        {
            if (Enabled)
                image = Properties.Resources.check;
            else
                image = Properties.Resources.check_gray;
        }
        else
        {
            if (Enabled)
                image = Properties.Resources.uncheck;
            else
                image = Properties.Resources.uncheck_gray;
        }
        
        if (image != null)
        {
            // Drawn as an 18 by 18 square at the left edge and centred vertically: with Height 28
            // the top is at 5.
            g.DrawImage(image, new Rectangle(0, (Height - imageSize) / 2, imageSize, imageSize));
        }

        // Text starts at 23, five pixels past the image, and uses the remaining width.
        int imageX = 23;
        int textWidthTest = Width - imageX;

        // The two branches differ only in the brush colour: ForeColor when enabled, DisabledColor
        // when disabled.
        if (Enabled)
        {
            using (Brush textBrush = new SolidBrush(ForeColor))
            using (StringFormat sf = new StringFormat
            {
                Alignment = StringAlignment.Near,
                LineAlignment = StringAlignment.Center
            })
            {
                var tRect = new Rectangle(imageX, 0, textWidthTest, Height);
                g.DrawString(Text, Font, textBrush, tRect, sf);
            }
        }
        else
        {
            using (Brush textBrush = new SolidBrush(DisabledColor))
            using (StringFormat sf = new StringFormat
            {
                Alignment = StringAlignment.Near,
                LineAlignment = StringAlignment.Center
            })
            {
                var tRect = new Rectangle(imageX, 0, textWidthTest, Height);
                g.DrawString(Text, Font, textBrush, tRect, sf);
            }
        }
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
    /// Example: text measured as 40.2 by 15.6 gives 41+18+10 = 69 by 16+5+2 = 23, which is raised
    /// to the 28-pixel minimum height. With visual styles off the width becomes 73 and the height
    /// 25, which is still raised to 28.
    /// </summary>
    private void AdjustSize()
    {
        if (!_autoSize) return;

        using (Graphics g = this.CreateGraphics())
        using (StringFormat sf = new StringFormat(StringFormat.GenericDefault)
        {
            FormatFlags = StringFormatFlags.LineLimit
        })
        {
            float maxWidth = 1000;
            // Text wider than 1000 pixels wraps, and LineLimit keeps only complete lines in the
            // measured height.
            SizeF textSizeF = g.MeasureString(this.Text, this.Font, (int)maxWidth, sf);

            int width = (int)Math.Ceiling(textSizeF.Width) + imageSize + padding * 2;
            int height = (int)Math.Ceiling(textSizeF.Height) + padding * 1;
            height += 2;

            if (!SelvaRa.VisualStyles.useVisualStyles)
            {
                width += 4;
                height += 2;

            }

            // The height never falls below 28.
            Size = new Size(width, Math.Max(height, 28));
        }
    }
}
