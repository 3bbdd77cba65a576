using System.Drawing;
using System.Windows.Forms;

namespace DorneTo.LOGBOOK
{
    /// <summary>
    /// The logbook's picture (the QRZ photo of the call) in a window of its own; its title is the
    /// call.
    /// </summary>
    public class FormBIGImage : BaseForm
    {
        public PictureBox pictureBox1 = new PictureBox();

        public FormBIGImage(global::LOGBOOK.FormLOGS fLogs)
        {
            Name = "FormBIGImage";
            ClientSize = new Size(320, 400);
            miniWidth = 160;
            miniHeight = 200;
            pictureBox1.Dock = DockStyle.Fill;
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.BackColor = Color.Black;
            Controls.Add(pictureBox1);
            LANG.Lang.setLanguage(this, null);
        }
    }
}
