using System.Drawing;
using System.Windows.Forms;

namespace SelvaRa
{
    /// <summary>
    /// One seven-segment digit of the main window's frequency display. Value is the character
    /// shown: a digit, a letter of "OFFLINE" or "Error", "." for the dot; anything else is dark.
    /// The window keeps each digit's tuning step in Hz in Tag.
    /// </summary>
    public class SevenSegment : Control
    {
        private string _value = " ";

        public Color ColorDark { get; set; } = Color.FromArgb(40, 40, 40);

        public SevenSegment()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Black;
            ForeColor = Color.FromArgb(255, 192, 64);
        }

        public string Value
        {
            get { return _value; }
            set
            {
                if (_value == value) return;
                _value = value;
                AccessibleName = value;
                Invalidate();
            }
        }

        // Segments a..g as bits 0..6: a top, b top right, c bottom right, d bottom, e bottom left,
        // f top left, g middle.
        private static int segments(char c)
        {
            switch (c)
            {
                case '0': case 'O': return 0x3F;
                case '1': case 'I': return 0x06;
                case '2': return 0x5B;
                case '3': return 0x4F;
                case '4': return 0x66;
                case '5': return 0x6D;
                case '6': return 0x7D;
                case '7': return 0x07;
                case '8': return 0x7F;
                case '9': return 0x6F;
                case 'E': return 0x79;
                case 'F': return 0x71;
                case 'L': return 0x38;
                case 'N': return 0x37;
                case 'o': return 0x5C;
                case 'r': return 0x50;
                default: return 0;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            string v = string.IsNullOrEmpty(_value) ? " " : _value;
            if (v == "." || v == ",")
            {
                int d = System.Math.Max(3, Width / 3);
                using (Brush b = new SolidBrush(ForeColor))
                    g.FillRectangle(b, (Width - d) / 2, Height - d - Height / 10, d, d);
                return;
            }
            int bits = segments(v[0]);
            int m = System.Math.Max(2, Width / 8);
            int t = System.Math.Max(2, Width / 7);
            int w = Width - 2 * m, h = (Height - 2 * m - t) / 2;
            int x = m, y = m;
            Rectangle[] seg =
            {
                new Rectangle(x + t, y, w - 2 * t, t),
                new Rectangle(x + w - t, y + t, t, h - t),
                new Rectangle(x + w - t, y + h + t, t, h - t),
                new Rectangle(x + t, y + 2 * h, w - 2 * t, t),
                new Rectangle(x, y + h + t, t, h - t),
                new Rectangle(x, y + t, t, h - t),
                new Rectangle(x + t, y + h, w - 2 * t, t),
            };
            using (Brush on = new SolidBrush(Enabled ? ForeColor : Color.Gray))
            using (Brush off = new SolidBrush(ColorDark))
            {
                for (int i = 0; i < 7; i++)
                    g.FillRectangle(((bits >> i) & 1) == 1 ? on : off, seg[i]);
            }
        }
    }
}
