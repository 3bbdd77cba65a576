using System.Drawing;
using System.Windows.Forms;

namespace DorneTo
{
    /// <summary>
    /// The library's start: fastInit runs INIT.INITIALIZE (config, log, Wine check, one instance)
    /// with the settings Program gave INIT. With show, a small window with the program's name
    /// stays up while it runs.
    /// </summary>
    public class Splash : Form
    {
        private readonly bool show;

        public Splash(bool show)
        {
            this.show = show;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(360, 110);
            BackColor = Color.FromArgb(32, 32, 32);
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                ForeColor = Color.White,
                Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold),
                Text = "DORRARO Rig and Log\r\nRig controller and LOG with POTA/SOTA/DX Cluster",
            });
        }

        public void fastInit()
        {
            try
            {
                if (show)
                {
                    Show();
                    Application.DoEvents();
                }
                INIT.INITIALIZE();
            }
            finally
            {
                Close();
                Dispose();
            }
        }
    }
}
