/*
 * A Label that draws its own anti-aliased text, using DisabledColor instead of ForeColor while
 * disabled. The text is placed by TextAlign, from the measured size of the string.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.ComponentModel;

public class XLabel2 : Label
{
  /// <summary>
  /// Brush colour used while Enabled is false; ForeColor is used otherwise.
  /// </summary>
  [DefaultValue(typeof(Color), "0;0;0"),
    Category("Appearance"),
    Description("")]
  public Color DisabledColor { get; set; } = Color.Silver;

  protected override void OnPaint(PaintEventArgs e)
  {
    // base.OnPaint is not called, so Label's own text drawing and any Paint event handlers do not
    // run here.
    Graphics graphicsobj = e.Graphics;
    graphicsobj.SmoothingMode = SmoothingMode.HighQuality;
    graphicsobj.TextRenderingHint = TextRenderingHint.AntiAlias;
    graphicsobj.InterpolationMode = InterpolationMode.HighQualityBicubic;

    String drawString = this.Text;
    Font drawFont = this.Font;
    using (SolidBrush drawBrush =
        new SolidBrush(this.Enabled ? this.ForeColor : this.DisabledColor))
    {
      // For a Width of 100 and a measured width of 60, centre alignments give x = 20 and right
      // alignments give x = 40. Text larger than the control gives negative offsets.
      SizeF stringSize = graphicsobj.MeasureString(drawString, drawFont);
      float x = 0, y = 0;
      switch (this.TextAlign)
      {
        case (ContentAlignment.TopLeft):
          x = 0;
          y = 0;
          break;
        case (ContentAlignment.TopCenter):
          x = (this.Width - stringSize.Width) / 2;
          y = 0;
          break;
        case (ContentAlignment.TopRight):
          x = this.Width - stringSize.Width;
          y = 0;
          break;
        case (ContentAlignment.MiddleLeft):
          x = 0;
          y = (this.Height - stringSize.Height) / 2;
          break;
        case (ContentAlignment.MiddleCenter):
          x = (this.Width - stringSize.Width) / 2;
          y = (this.Height - stringSize.Height) / 2;
          break;
        case (ContentAlignment.MiddleRight):
          x = this.Width - stringSize.Width;
          y = (this.Height - stringSize.Height) / 2;
          break;
        case (ContentAlignment.BottomLeft):
          x = 0;
          y = this.Height - stringSize.Height;
          break;
        case (ContentAlignment.BottomCenter):
          x = (this.Width - stringSize.Width) / 2;
          y = this.Height - stringSize.Height;
          break;
        case (ContentAlignment.BottomRight):
          x = this.Width - stringSize.Width;
          y = this.Height - stringSize.Height;
          break;
      }
      // Draws at a single point with no layout rectangle, so the text is neither wrapped nor
      // shortened.
      graphicsobj.DrawString(drawString, drawFont, drawBrush, x, y);
    }

  }
}
