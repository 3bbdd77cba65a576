using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorneTo
{
    /// <summary>
    /// Works out the Doppler window's step from how far the frequency drifts down (Hz, negative
    /// for up) in a number of seconds: cT is the interval in ms (100..1000) and cF the Hz per
    /// interval, which the Doppler window negates. A drift over 100 Hz/s shortens the interval.
    /// </summary>
    public class DopplerCalculator : BaseForm
    {
        public int cF;
        public int cT;

        private IContainer components = null;
        private Label labelShift;
        private NumericUpDown numericShift;
        private Label labelSeconds;
        private NumericUpDown numericSeconds;
        private XButton buttonOK;
        private XButton buttonCancel;

        public DopplerCalculator(Form parent)
        {
            InitializeComponent();
            AfterInit(components);
            if (parent != null) StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>The step for a drift of shiftHz in seconds; false when it is too fast for 100 Hz per 100 ms.</summary>
        public static bool calculate(double shiftHz, double seconds, out int cF, out int cT)
        {
            double perSecond = shiftHz / seconds;
            cT = 1000;
            // Rounds the interval down to whole 100 ms, with a 100 ms floor. At 300 Hz/s:
            // 100000/300 = 333, giving 300 ms and cF 90. At 1200 Hz/s the interval stays at 100 ms
            // and cF is 120, which fails.
            if (Math.Abs(perSecond) > 100) cT = Math.Max(100, (int)(100000 / Math.Abs(perSecond)) / 100 * 100);
            // cF keeps the sign of shiftHz, so a rising frequency gives a negative step.
            cF = (int)Math.Round(perSecond * cT / 1000);
            return Math.Abs(cF) <= 100;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // cF and cT are overwritten even when the check fails; the dialog then stays open
            // without OK.
            if (calculate((double)numericShift.Value, (double)numericSeconds.Value, out cF, out cT))
                DialogResult = DialogResult.OK;
            else
                MessageBox.ShowError(LANG.Lang.getText(this, "tooFast", "The drift is faster than the Doppler window can follow (100 Hz every 100 ms)."));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            labelShift = new Label();
            numericShift = new NumericUpDown();
            labelSeconds = new Label();
            numericSeconds = new NumericUpDown();
            buttonOK = new XButton();
            buttonCancel = new XButton();
            SuspendLayout();
            labelShift.Location = new Point(12, 14);
            labelShift.Name = "labelShift";
            labelShift.Size = new Size(200, 24);
            labelShift.Text = "Frequency falls by [Hz]:";
            numericShift.Location = new Point(215, 14);
            numericShift.Maximum = 100000;
            numericShift.Minimum = -100000;
            numericShift.Name = "numericShift";
            numericShift.Size = new Size(100, 24);
            numericShift.Value = 1000;
            labelSeconds.Location = new Point(12, 46);
            labelSeconds.Name = "labelSeconds";
            labelSeconds.Size = new Size(200, 24);
            labelSeconds.Text = "in [s]:";
            numericSeconds.Location = new Point(215, 46);
            numericSeconds.Maximum = 3600;
            numericSeconds.Minimum = 1;
            numericSeconds.Name = "numericSeconds";
            numericSeconds.Size = new Size(100, 24);
            numericSeconds.Value = 60;
            buttonOK.Location = new Point(112, 84);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(97, 34);
            buttonOK.ForeColor = Color.White;
            buttonOK.Text = buttonOK.TextLarge = "OK";
            buttonOK.TextSmall = "";
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(218, 84);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(97, 34);
            buttonCancel.ForeColor = Color.White;
            buttonCancel.Text = buttonCancel.TextLarge = LANG.Lang.CANCEL;
            buttonCancel.TextSmall = "";
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(330, 130);
            Controls.Add(labelShift);
            Controls.Add(numericShift);
            Controls.Add(labelSeconds);
            Controls.Add(numericSeconds);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Name = "DopplerCalculator";
            Text = "Doppler calculator";
            ResumeLayout(false);
        }
    }
}
