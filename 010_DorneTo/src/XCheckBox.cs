/*
 * A CheckBox that, when Program.useVisualStyles is set, draws itself: an 18-pixel bitmap chosen
 * from Checked and Enabled on the left, and the text from x 23, in ForeColor or DisabledColor.
 * With the flag off, painting falls back to the base control. AdjustSize measures the text and
 * sets Size whenever AutoSize is set or the text or font changes, with a minimum height of 28. The
 * AutoSize override keeps its own flag and passes it to the base only when visual styles are off,
 * so with them on the size comes from AdjustSize alone.
 */
using ADMIN;
using DorneTo;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Properties = DorneTo.Properties;

public class XCheckBox : CheckBox
{
    private const int imageSize = 18;  // Rozmiar obrazka
    private const int padding = 5;     // Margines

    /// <summary>
    /// AdjustSize reads only this flag, never base.AutoSize.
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
            // With visual styles on, base.AutoSize keeps whatever value it had before.
            if (!Program.useVisualStyles)
            {
                base.AutoSize = value;
            }
            AdjustSize(); // Aktualizuj rozmiar kontrolki
            Invalidate(); // Odśwież kontrolkę
        }
    }

    public AutoSizeMode AutoSizeMode { get; internal set; }

    [Category("Appearance")]
    [Description("")]
    [DefaultValue(typeof(Color), "0;0;0")]
    public Color DisabledColor { get; set; } = Color.FromArgb(100, 100, 100);


    public XCheckBox()
    {
        // The setter already calls AdjustSize, so the next line measures a second time with the
        // same result.
        AutoSize = true; // Ustawienie AutoSize domyślnie na true
        AdjustSize();    // Dostosowanie rozmiaru

        
    }

    protected override void OnPaint(PaintEventArgs pevent)
    {
        if (!Program.useVisualStyles)
        {
            base.OnPaint(pevent);
            return;
        }

        // Pobranie grafiki z rozmiarem obrazka i tekstu

        Graphics g = pevent.Graphics;
        g.SmoothingMode = SmoothingMode.AntiAlias;
        // The whole client area is cleared because every pixel is painted by hand below.
        g.Clear(BackColor);

        Image image;
        // Four bitmaps cover the cases: check or uncheck, each with a gray form for the disabled
        // state.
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

        // Text begins at 23, which leaves 5 pixels after the 18-pixel image.
        int imageX = 23;
        int textWidthTest = Width - imageX;

        // Rysowanie obrazka
        if (image != null)
        {
            // The image is centred vertically: with Height 28 it is drawn at y (28-18)/2 = 5.
            g.DrawImage(image, 0, (Height - imageSize) / 2, imageSize, imageSize);
        }

        // Rysowanie tekstu na kontroli
        if (this.Enabled)
        {
            using (Brush textBrush = new SolidBrush(ForeColor))
            {
                // Definiowanie formatu rysowania, 'StringFormat'
                using (StringFormat sf = new StringFormat()
                {
                    Alignment = StringAlignment.Near,  // Wyrównanie poziome
                    LineAlignment = StringAlignment.Center // Wyrównanie w pionie
                })
                {
                    // The text box runs from x 23 to the right edge at full height and is
                    // vertically centred. This branch and the disabled one differ only in the
                    // brush colour.
                    var tRect = new Rectangle(imageX, 0, textWidthTest, Height);  // Używamy całej szerokości i wysokości
                    g.DrawString(Text, Font, textBrush, tRect, sf);
                }
            }
        } else
        {
            using (Brush textBrush = new SolidBrush( DisabledColor ))
            {
                // Definiowanie formatu rysowania, 'StringFormat'
                using (StringFormat sf = new StringFormat()
                {
                    Alignment = StringAlignment.Near,  // Wyrównanie poziome
                    LineAlignment = StringAlignment.Center // Wyrównanie w pionie
                })
                {
                    var tRect = new Rectangle(imageX, 0, textWidthTest, Height);  // Używamy całej szerokości i wysokości
                    g.DrawString(Text, Font, textBrush, tRect, sf);
                }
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
    /// Example: text measured as 60.3 by 16.2 gives a width of 61+18+10 = 89 and a height of 17+5+2
    /// = 24, which is raised to 28. With visual styles off the size is 93 by 26, which is also
    /// raised to 28 in height.
    /// </summary>
    private void AdjustSize()
    {
        if (!_autoSize)
            return;

        using (Graphics g = this.CreateGraphics())
        {
            // Ustawienia dopasowania tekstu
            using (StringFormat sf = new StringFormat(StringFormat.GenericDefault)
            {
                FormatFlags = StringFormatFlags.LineLimit
            })
            {
                float maxWidth = 1000; // Maksymalna szerokość linii
                // A layout width of 1000 wraps longer text onto more lines; LineLimit keeps only
                // lines that fit completely.
                SizeF textSizeF = g.MeasureString(this.Text, this.Font, (int)maxWidth, sf);

                // Wyliczanie szerokości i wysokości kontrolki
                int width = (int)Math.Ceiling(textSizeF.Width) + imageSize + padding * 2; // Szerokość tekstu + rozmiar obrazka + marginesy
                int height = (int)Math.Ceiling(textSizeF.Height) + padding * 1; // Wysokość tekstu + marginesy

                height += 2; // Dodajemy dodatkowe 2 piksele, aby uniknąć przycięcia

                if (!Program.useVisualStyles)
                {
                    width += 4;
                    height += 2;

                }

                // Height is never below 28, whatever the font.
                Size = new Size(width, Math.Max(height, 28));
            }
        }
    }
}
