using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorneTo
{
    /// <summary>
    /// The SWR read from the rig, as a number and a bar from 1 to 5. Closing it sets isHidden, so
    /// the main window shows it again only for an SWR above the rig's limit.
    /// </summary>
    public class FormSWR : BaseForm
    {
        /// <summary>
        /// This is static, so it stays set for later SWR windows until something clears it.
        /// </summary>
        public static bool isHidden = false;

        private IContainer components = null;
        private Label labelSWR;
        private ProgressBar progressBarSWR;

        public FormSWR()
        {
            InitializeComponent();
            AfterInit(components, true, DarkStyle.defaultStyle);
        }

        /// <summary>
        /// SWR 2.3 fills 13 of 40 steps. Below 1.0 the bar shows 0, and above 5.0 it shows 40.
        /// </summary>
        public void updateSWR(double swr)
        {
            labelSWR.Text = "SWR " + swr.ToString("0.0");
            // The bar runs from SWR 1.0 to 5.0 in tenths.
            progressBarSWR.Value = Math.Max(0, Math.Min(40, (int)Math.Round((swr - 1) * 10)));
            // Only an SWR above the limit is red; a value equal to it stays green.
            labelSWR.ForeColor = swr > TRX_OMNIRIG.maxSWR ? Color.Red : Color.Lime;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a close by the user hides it. A close by the program or at shutdown leaves
            // isHidden unchanged.
            if (e.CloseReason == CloseReason.UserClosing) isHidden = true;
            base.OnFormClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            labelSWR = new Label();
            progressBarSWR = new ProgressBar();
            SuspendLayout();
            BackColor = Color.FromArgb(32, 32, 32);
            ForeColor = Color.Silver;
            labelSWR.Font = new Font("Microsoft Sans Serif", 18f, FontStyle.Bold);
            labelSWR.Location = new Point(12, 8);
            labelSWR.Name = "labelSWR";
            labelSWR.Size = new Size(260, 36);
            labelSWR.Text = "SWR";
            labelSWR.TextAlign = ContentAlignment.MiddleCenter;
            progressBarSWR.Location = new Point(12, 50);
            progressBarSWR.Maximum = 40;
            progressBarSWR.Name = "progressBarSWR";
            progressBarSWR.Size = new Size(260, 20);
            ClientSize = new Size(284, 82);
            Controls.Add(labelSWR);
            Controls.Add(progressBarSWR);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            TopMost = true;
            Name = "FormSWR";
            Text = "SWR";
            ResumeLayout(false);
        }
    }
}
