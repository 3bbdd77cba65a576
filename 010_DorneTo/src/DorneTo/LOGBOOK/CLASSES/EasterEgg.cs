/*
 * Animates a short burst of falling snowflakes over a Windows Forms control, starting as soon as
 * the object is built. Each run seeds 28 flakes just above the top edge. A 30 ms timer moves every
 * flake down by its speed and sideways by its drift, then invalidates the control. The paint
 * handler then draws each flake as an eight-armed star. Once the deadline passes, the timer stops,
 * the flakes are cleared and the handler is detached; Restart starts a new run only while the
 * timer is stopped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DorneTo.LOGBOOK.CLASSES
{
    //  Class EasterEgg:  snowing app
    internal class EasterEgg
    {
        private Timer snowTimer;
        /// <summary>
        /// Deadline checked on every tick, set to the start time plus the duration.
        /// </summary>
        private DateTime snowEndTime;

        private class Snowflake
        {
            public float X, Y, Speed, Drift, Size;
        }

        private readonly List<Snowflake> snowflakes = new List<Snowflake>();
        private readonly Random rnd = new Random();

        private Control toPaint;

        public EasterEgg(Control toPaint) { 
            this.toPaint = toPaint;
            StartSnowEasterEgg(); }

        private void DrawSnowflake(Graphics g, float x, float y, float size)
        {
            // With 0.7 on each axis the diagonals reach about 0.99r from the centre, so all four
            // arms are nearly equal; for size 8, r is 4 and the diagonal ends sit 2.8 along each
            // axis.
            float r = size / 2;

            using (Pen pen = new Pen(Color.FromArgb(200, Color.White), 1.2f))
            {
                // vertical
                g.DrawLine(pen, x, y - r, x, y + r);
                // horizontal
                g.DrawLine(pen, x - r, y, x + r, y);

                // diagonals (star shape)
                g.DrawLine(pen, x - r * 0.7f, y - r * 0.7f, x + r * 0.7f, y + r * 0.7f);
                g.DrawLine(pen, x - r * 0.7f, y + r * 0.7f, x + r * 0.7f, y - r * 0.7f);
            }
        }

        private void StartSnowEasterEgg(int durationSeconds = 15)
        {
            snowflakes.Clear();

            int flakeCount = 28;
            for (int i = 0; i < flakeCount; i++)
            {
                // Y starts between -70 and -6 so flakes enter from off-screen; speed is 1.0 to 2.5
                // and drift -0.5 to 0.5 pixels per tick.
                snowflakes.Add(new Snowflake
                {
                    X = rnd.Next(0, toPaint.Width),
                    Y = rnd.Next(-70, -5),
                    Speed = (float)(1.0 + rnd.NextDouble() * 1.5),
                    Drift = (float)(rnd.NextDouble() - 0.5),
                    Size = rnd.Next(6, 10)
                });
            }

            snowEndTime = DateTime.Now.AddSeconds(durationSeconds);

            if (snowTimer == null)
                snowTimer = new Timer { Interval = 30 };

            // Removing before adding keeps one subscription across restarts, so flakes never move
            // twice per tick.
            snowTimer.Tick -= SnowTimer_Tick;
            snowTimer.Tick += SnowTimer_Tick;

            // attach paint handler BEFORE starting timer so artwork appears
            toPaint.Paint -= Easter_OnPaint;
            toPaint.Paint += Easter_OnPaint;

            snowTimer.Start();
        }

        private void Easter_OnPaint(object ender, PaintEventArgs e)
        {
            if (snowflakes.Count == 0)
                return;

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            using (Brush b = new SolidBrush(Color.FromArgb(180, Color.White)))
            {
                foreach (var f in snowflakes)
                {
                    DrawSnowflake(e.Graphics, f.X, f.Y, f.Size);
                }
            }
        }

        private void SnowTimer_Tick(object sender, EventArgs e)
        {
            // Flakes that fall past the bottom are not recycled; they keep moving until this
            // deadline ends the run.
            if (DateTime.Now > snowEndTime)
            {
                snowTimer.Stop();
                snowflakes.Clear();
                toPaint.Paint -= Easter_OnPaint;
                toPaint.Invalidate(); // clear screen
                return;
            }

            // update snow movement
            foreach (var f in snowflakes)
            {
                f.Y += f.Speed;
                f.X += f.Drift;
            }

            toPaint.Invalidate(false); // will call Easter_OnPaint
        }

        internal void Restart()
        {
            // Calls during a running burst are ignored, so they neither reseed the flakes nor
            // extend the deadline.
            if (snowTimer != null && snowTimer.Enabled == true)
                return;

            StartSnowEasterEgg();
        }
    }
}
