using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorneTo
{
    /// <summary>
    /// Shown when the computer wakes from sleep: the rig link may be gone, so it offers to restart
    /// the program.
    /// </summary>
    public class FormPowerResume : BaseForm
    {
        private readonly Form1_RIG f;

        private IContainer components = null;
        private Label labelInfo;
        private XButton buttonRestart;
        private XButton buttonClose;

        /// <summary>
        /// f must not be null, because Restart calls it without a check.
        /// </summary>
        public FormPowerResume(Form1_RIG f)
        {
            this.f = f;
            InitializeComponent();
            AfterInit(components, true, DarkStyle.defaultStyle);
            // This text is set after AfterInit and comes from the language table, not the designer
            // text.
            buttonClose.Text = buttonClose.TextLarge = LANG.Lang.CLOSE;
        }

        private void buttonRestart_Click(object sender, EventArgs e)
        {
            // This window closes before RESTART is called.
            Close();
            f.RESTART();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            labelInfo = new Label();
            buttonRestart = new XButton();
            buttonClose = new XButton();
            SuspendLayout();
            BackColor = Color.FromArgb(32, 32, 32);
            ForeColor = Color.Silver;
            labelInfo.Location = new Point(12, 12);
            labelInfo.Name = "labelInfo";
            labelInfo.Size = new Size(360, 60);
            labelInfo.Text = "The computer has woken from sleep.\r\nRestart the program to connect the rig again?";
            buttonRestart.Location = new Point(12, 80);
            buttonRestart.Name = "buttonRestart";
            buttonRestart.Size = new Size(175, 34);
            buttonRestart.ForeColor = Color.White;
            buttonRestart.Text = buttonRestart.TextLarge = "Restart";
            buttonRestart.TextSmall = "";
            buttonRestart.Click += new EventHandler(buttonRestart_Click);
            buttonClose.DialogResult = DialogResult.Cancel;
            buttonClose.Location = new Point(197, 80);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new Size(175, 34);
            buttonClose.ForeColor = Color.White;
            buttonClose.TextSmall = "";
            buttonClose.Click += (s, e) => Close();
            CancelButton = buttonClose;
            ClientSize = new Size(384, 126);
            Controls.Add(labelInfo);
            Controls.Add(buttonRestart);
            Controls.Add(buttonClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            TopMost = true;
            Name = "FormPowerResume";
            Text = "Rig and Log";
            ResumeLayout(false);
        }
    }
}
