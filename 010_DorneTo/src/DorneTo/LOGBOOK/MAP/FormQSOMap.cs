using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DorneTo.LOGBOOK.MAP
{
    /// <summary>
    /// The map window in its plainest form: the world as a plain rectangle (longitude across,
    /// latitude down) on a blank placeholder, a line every 30 degrees, and the points with their
    /// labels. new FormQSOMap(fLogs) shows the logbook's QSOs by their locators; map uses the
    /// parameterless one for my point ("2", green) and their point ("1", red).
    /// </summary>
    public class FormQSOMap : BaseForm
    {
        private class point
        {
            public double lat, lon;
            public string label;
            public Color color;
        }

        /// <summary>
        /// Keyed by kind: "1" their point, "2" my point, "q0", "q1"… the logbook's QSOs; setting a
        /// key again replaces its point.
        /// </summary>
        private readonly Dictionary<string, point> points = new Dictionary<string, point>();
        private readonly PictureBox pictureBox1 = new PictureBox();
        /// <summary>
        /// The line is drawn only while both "1" and "2" are set.
        /// </summary>
        public bool line = false;

        public FormQSOMap()
        {
            Name = "FormQSOMap";
            Text = "Map";
            ClientSize = new Size(720, 380);
            StartPosition = FormStartPosition.CenterParent;
            pictureBox1.Dock = DockStyle.Fill;
            pictureBox1.BackColor = Color.FromArgb(40, 60, 90);
            pictureBox1.BackgroundImage = DorneTo.Properties.Resources._1pix;
            pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox1.Paint += pictureBox1_Paint;
            // Point positions scale with the client size, so every resize needs a full repaint.
            pictureBox1.Resize += (s, e) => pictureBox1.Invalidate();
            Controls.Add(pictureBox1);
            LANG.Lang.setLanguage(this, null);
        }

        public FormQSOMap(global::LOGBOOK.FormLOGS fLogs) : this()
        {
            int n = 0;
            foreach (LogBook.logElement el in fLogs.book.log)
            {
                if (el.isDeleted) continue;
                // QSOs whose locator can't be read are left off the map and out of the count in
                // the title.
                if (gridSquare.GridToCoordinates(el.theirGrid, out double lat, out double lon))
                    points["q" + (n++).ToString()] = new point { lat = lat, lon = lon, label = el.theirCallSign, color = Color.OrangeRed };
                // My point comes from the first QSO in book.log order that has a readable my
                // locator; later ones don't move it.
                if (!points.ContainsKey("2") && gridSquare.GridToCoordinates(el.myGrid, out lat, out lon))
                    points["2"] = new point { lat = lat, lon = lon, label = el.myCallSign, color = Color.LimeGreen };
            }
            Text = LANG.Lang.getText(this, "QSOsOnMap", "QSOs on the map") + ": " + n.ToString();
        }

        public void clearPoints()
        {
            points.Clear();
        }

        public void setPoint(string kind, double lat, double lon, string label)
        {
            // Any kind other than "2" is drawn red.
            points[kind] = new point { lat = lat, lon = lon, label = label, color = kind == "2" ? Color.LimeGreen : Color.OrangeRed };
        }

        private PointF toScreen(double lat, double lon, Rectangle r)
        {
            // The world is spread evenly over the rectangle: in a 720×380 area, lon 0 gives x 360
            // and lat 45 gives y (90-45)/180×380 = 95.
            return new PointF((float)(r.Left + (lon + 180.0) / 360.0 * r.Width), (float)(r.Top + (90.0 - lat) / 180.0 * r.Height));
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            Rectangle r = pictureBox1.ClientRectangle;
            Graphics g = e.Graphics;
            using (Pen grid = new Pen(Color.FromArgb(90, 255, 255, 255)))
            {
                // Both loops include their ends, giving 13 meridians and 7 parallels with the
                // border lines among them.
                for (int lon = -180; lon <= 180; lon += 30)
                    g.DrawLine(grid, toScreen(90, lon, r), toScreen(-90, lon, r));
                for (int lat = -90; lat <= 90; lat += 30)
                    g.DrawLine(grid, toScreen(lat, -180, r), toScreen(lat, 180, r));
            }
            // The line is drawn before the dots so they sit on top of it.
            if (line && points.TryGetValue("1", out point a) && points.TryGetValue("2", out point b))
                using (Pen p = new Pen(Color.Yellow, 2))
                    g.DrawLine(p, toScreen(a.lat, a.lon, r), toScreen(b.lat, b.lon, r));
            foreach (point p in points.Values)
            {
                PointF s = toScreen(p.lat, p.lon, r);
                using (Brush br = new SolidBrush(p.color))
                {
                    g.FillEllipse(br, s.X - 4, s.Y - 4, 8, 8);
                    g.DrawString(p.label ?? "", Font, Brushes.White, s.X + 6, s.Y - 6);
                }
            }
        }
    }
}
