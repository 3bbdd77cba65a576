using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



/// <summary>
/// Label that draws its own text, using DisabledColor when disabled, and sizes itself from its own
/// AutoSize flag.
/// </summary>
public class XLabel2 : Label
{
    private bool _autoSize;

    [Category("Appearance")]
    [Description("DisabledColor")]
    public Color DisabledColor { get; set; } = Color.FromArgb(100, 100, 100);

    public XLabel2()
    {
        // Ustawiamy domyślne właściwości
        base.AutoSize = false;      // Ustawiamy false na początku, by móc je dostosować samodzielnie
    }

    public override bool AutoSize
    {
        get { return _autoSize; }
        set
        {
            _autoSize = value;
            // The base AutoSize is kept false so the stock Label never resizes itself; UpdateSize
            // does it instead, on the next text or font change.
            base.AutoSize = false; // Zawsze ustawiamy na false, abyśmy mogli dostosować istniejący w nas autosize
            Invalidate(); // Odśwież kontrolkę
        }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        if (!SelvaRa.VisualStyles.useVisualStyles)
        {
            base.OnPaint(e);
            return;
        }

        // Określenie koloru tekstu w zależności od stanu kontrolki
        Color actualForeColor = this.Enabled ? this.ForeColor : DisabledColor;

        // Ustawienie stylu wyrównania tekstu
        TextFormatFlags flags = TextFormatFlags.WordBreak;

        // TopLeft adds Default, which is zero, as are the Left and Top flags, so those alignments
        // add nothing to WordBreak.
        switch (this.TextAlign)
        {
            case ContentAlignment.TopLeft:
                flags |= TextFormatFlags.Default;
                break;
            case ContentAlignment.TopCenter:
                flags |= TextFormatFlags.HorizontalCenter;
                break;
            case ContentAlignment.TopRight:
                flags |= TextFormatFlags.Right;
                break;
            case ContentAlignment.MiddleLeft:
                flags |= TextFormatFlags.VerticalCenter;
                break;
            case ContentAlignment.MiddleCenter:
                flags |= TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
                break;
            case ContentAlignment.MiddleRight:
                flags |= TextFormatFlags.Right | TextFormatFlags.VerticalCenter;
                break;
            case ContentAlignment.BottomLeft:
                flags |= TextFormatFlags.Bottom;
                break;
            case ContentAlignment.BottomCenter:
                flags |= TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
                break;
            case ContentAlignment.BottomRight:
                flags |= TextFormatFlags.Bottom | TextFormatFlags.Right;
                break;
        }

        // Ustawiamy rysowanie trzech kropek, jeżeli AutoEllipsis jest włączone
        if (this.AutoEllipsis)
        {
            // EndEllipsis cuts the last visible line with "..." when the text does not fit the
            // client area.
            flags |= TextFormatFlags.EndEllipsis;
        }

        // Rysowanie tekstu
        TextRenderer.DrawText(e.Graphics, this.Text, this.Font, this.ClientRectangle, actualForeColor, flags);
    }

    protected override void OnTextChanged(EventArgs e)
    {
        base.OnTextChanged(e);
        UpdateSize(); // Zaktualizuj rozmiar po zmianie tekstu
    }

    protected override void OnFontChanged(EventArgs e)
    {
        base.OnFontChanged(e);
        UpdateSize(); // Zaktualizuj rozmiar po zmianie czcionki
    }

    private void UpdateSize()
    {
        // Measured without word breaking, so the size fits the text on one line apart from
        // explicit line breaks.
        if (this.AutoSize)
        {
            // Obliczanie rozmiaru tekstu i zaktualizowanie rozmiaru kontrolki
            Size textSize = TextRenderer.MeasureText(this.Text, this.Font);
            this.Size = textSize;
        }
    }
}
