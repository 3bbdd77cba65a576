using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorneTo.DIAG
{
    /// <summary>
    /// The main window's diagnostics window (showDiag/hideDiag). Nothing writes to it yet, so it
    /// stays an empty text area.
    /// </summary>
    public class FormDiag : BaseForm
    {
        /// <summary>
        /// Assigned in InitializeComponent. Dispose still checks for null.
        /// </summary>
        private IContainer components = null;
        private TextBox textBoxDiag;

        public FormDiag()
        {
            InitializeComponent();
            // AfterInit runs after the controls exist so that the style reaches the text area.
            AfterInit(components, true, DarkStyle.defaultStyle);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            textBoxDiag = new TextBox();
            SuspendLayout();
            BackColor = Color.FromArgb(32, 32, 32);
            ForeColor = Color.Silver;
            textBoxDiag.Dock = DockStyle.Fill;
            textBoxDiag.Multiline = true;
            textBoxDiag.ReadOnly = true;
            textBoxDiag.ScrollBars = ScrollBars.Both;
            textBoxDiag.Name = "textBoxDiag";
            ClientSize = new Size(500, 300);
            Controls.Add(textBoxDiag);
            Name = "FormDiag";
            Text = "Diagnostics";
            ResumeLayout(false);
        }
    }
}
