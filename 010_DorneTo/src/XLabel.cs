/*
 * A Label that, with SelvaRa.VisualStyles.useVisualStyles on, turns its text into a path, strokes
 * it with OutlineColor at OutlineThickness and then fills it with ForeColor on top, so about half
 * of the stroke stays visible around each glyph. With the flag off the base label paints.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

public class XLabel : Label
{
    protected override void OnPaint(PaintEventArgs e)
    {
        if (!SelvaRa.VisualStyles.useVisualStyles)
        {
            base.OnPaint(e);
            return;
        }

        Graphics g = e.Graphics;
        g.SmoothingMode = smothingMode;

        using (GraphicsPath gp = new GraphicsPath())
        {

            // The em size converts points to pixels: 10 pt at 96 DPI is 13.33. Style is passed as
            // an int because AddString takes it that way.
            gp.AddString(Text, Font.FontFamily,
                (int)Font.Style, g.DpiY * Font.Size / 72f, ClientRectangle,
                new StringFormat());

            using (Pen outlinePen = new Pen(OutlineColor, OutlineThickness)
            { LineJoin = LineJoin.Round })
            {
                g.DrawPath(outlinePen, gp);
            }

            using (Brush fontBrush = new SolidBrush(ForeColor))
            {
                g.FillPath(fontBrush, gp);
            }
        }

    }

    [Category("Appearance")]
    [Description("")]
    [DefaultValue(typeof(Color), "0;0;0")]
    public Color OutlineColor { get; set; } = Color.Black;

    [Category("Appearance")]
    [Description("")]
    [DefaultValue(typeof(int), "2")]
    public int OutlineThickness { get; set; } = 2;

    /// <summary>
    /// Applied before drawing; the default None gives jagged outlines and fills.
    /// </summary>
    public SmoothingMode smothingMode = SmoothingMode.None;

    public XLabel()
    {

    }
}
