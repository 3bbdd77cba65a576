/*
 * Shows a tool window that sends a fixed frequency step to the main form at a fixed interval, both
 * set by trackbars. On load it restores both values from the config section, and the shared scroll
 * handler updates the labels and the timer interval. Each timer tick passes the current step to
 * the main form's callback. The calculator dialog can fill both values, and closing the form saves
 * them back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorneTo
{
    public class Doppler : Form
    {
        private Form1_RIG formMain;
        private Label labelDopplerFrequency;
        private Label labelDopplerTime;
        private XButton buttonHide;
        private XButton buttonCalculate;
        private XButton buttonStopDoppler;
        private XButton buttonStartDoppler;
        private Label labelEveryTime;
        private TrackBar trackBarDopplerTime;
        private Label labelChangeFrequency;
        private TrackBar trackBarDopplerFrequency;
        private Label labelTitle;
        private Panel panel1;
        private Timer timerDoppler;
        private System.ComponentModel.IContainer components = null;

        public Doppler(Form1_RIG f)
        {
            InitializeComponent();
            formMain = f;

            FontSizes.setFormFontSize(  this, components);
            LANG.Lang.setLanguage(      this, components);

            PROCKI.loadFormSizeAndLog(  this, Log.Event.LOADING_FORM, "", formMain);
        }

        private void Doppler_Load(object sender, EventArgs e)
        {
            int dopVal = Config.ReadIntValue(Form1_RIG.sect, "dopplerFrequency", 0);
            // Clamped to the trackbar's -100..100 range, because setting TrackBar.Value outside
            // Minimum..Maximum throws.
            if (dopVal > 100) dopVal = 100;
            if (dopVal < -100) dopVal = -100;
            trackBarDopplerFrequency.Value = dopVal;

            dopVal = Config.ReadIntValue(Form1_RIG.sect, "dopplerTime", 100);
            // Same guard for the 100..1000 ms range; the lower bound also keeps Timer.Interval
            // above zero.
            if (dopVal < 100) dopVal = 100;
            if (dopVal > 1000) dopVal = 1000;
            trackBarDopplerTime.Value = dopVal;

            // Called directly with nulls so the labels and timer interval match the loaded values;
            // the handler ignores its arguments.
            trackBarDopplerTime_Scroll(null, null);
        }

        private void buttonHide_Click(object sender, EventArgs e)
        {
            timerDoppler.Stop();
            this.Close();
        }

        /// <summary>
        /// Both trackbars' Scroll events use this handler, so it refreshes both labels: for example
        /// 25 shows "+25 Hz", -25 shows "-25 Hz" and 0 shows "0 Hz".
        /// </summary>
        private void trackBarDopplerTime_Scroll(object sender, EventArgs e)
        {
            if (trackBarDopplerFrequency.Value > 0) labelDopplerFrequency.Text = "+" + trackBarDopplerFrequency.Value.ToString() + " Hz";
            else labelDopplerFrequency.Text = trackBarDopplerFrequency.Value.ToString() + " Hz";

            labelDopplerTime.Text = trackBarDopplerTime.Value.ToString() + " ms.";

            timerDoppler.Interval = trackBarDopplerTime.Value;
        }

        private void timerDoppler_Tick(object sender, EventArgs e)
        {
            // Reads the trackbar on every tick, so moving it while the timer runs changes the step
            // from the next tick on.
            formMain.timerDopplerCallback(trackBarDopplerFrequency.Value);
        }

        private void buttonCalculate_Click(object sender, EventArgs e)
        {
            DopplerCalculator f = new DopplerCalculator(this);

            if (f.ShowDialog(this) == DialogResult.OK)
            {
                // The frequency range is symmetric (-100..100), so the negated cF assigned below
                // also fits.
                if (f.cF >= trackBarDopplerFrequency.Minimum && f.cF <= trackBarDopplerFrequency.Maximum && f.cT >= trackBarDopplerTime.Minimum && f.cT <= trackBarDopplerTime.Maximum)
                {
                    trackBarDopplerFrequency.Value = -f.cF;
                    trackBarDopplerTime.Value = f.cT;

                    trackBarDopplerTime_Scroll(null, null);
                }
            }

            
        }

        private void buttonStartDoppler_Click(object sender, EventArgs e)
        {
            timerDoppler.Start();
        }

        private void buttonStopDoppler_Click(object sender, EventArgs e)
        {
            timerDoppler.Stop();
        }

        private void Doppler_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saved under the same keys Doppler_Load reads, so the next opening restores these
            // values.
            PROCKI.saveFormSizeAndLog(  this, Log.Event.CLOSING_FORM);

            Config.WriteValue(Form1_RIG.sect, "dopplerFrequency",  trackBarDopplerFrequency.Value);
            Config.WriteValue(Form1_RIG.sect, "dopplerTime",       trackBarDopplerTime.Value);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelDopplerFrequency = new Label();
            this.labelDopplerTime = new Label();
            this.labelEveryTime = new Label();
            this.trackBarDopplerTime = new TrackBar();
            this.labelChangeFrequency = new Label();
            this.trackBarDopplerFrequency = new TrackBar();
            this.labelTitle = new Label();
            this.panel1 = new Panel();
            this.timerDoppler = new Timer(this.components);
            this.buttonHide = new XButton();
            this.buttonCalculate = new XButton();
            this.buttonStopDoppler = new XButton();
            this.buttonStartDoppler = new XButton();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDopplerTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDopplerFrequency)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelDopplerFrequency
            // 
            this.labelDopplerFrequency.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelDopplerFrequency.ForeColor = Color.FromArgb(224, 224, 224);
            this.labelDopplerFrequency.Location = new Point(585, 141);
            this.labelDopplerFrequency.Name = "labelDopplerFrequency";
            this.labelDopplerFrequency.Size = new Size(176, 20);
            this.labelDopplerFrequency.TabIndex = 55;
            this.labelDopplerFrequency.Tag = "Ignore";
            this.labelDopplerFrequency.Text = "-";
            this.labelDopplerFrequency.TextAlign = ContentAlignment.TopRight;
            // 
            // labelDopplerTime
            // 
            this.labelDopplerTime.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelDopplerTime.ForeColor = Color.FromArgb(224, 224, 224);
            this.labelDopplerTime.Location = new Point(585, 56);
            this.labelDopplerTime.Name = "labelDopplerTime";
            this.labelDopplerTime.Size = new Size(176, 20);
            this.labelDopplerTime.TabIndex = 54;
            this.labelDopplerTime.Tag = "Ignore";
            this.labelDopplerTime.Text = "-";
            this.labelDopplerTime.TextAlign = ContentAlignment.TopRight;
            // 
            // labelEveryTime
            // 
            this.labelEveryTime.AutoSize = true;
            this.labelEveryTime.Location = new Point(19, 56);
            this.labelEveryTime.Name = "labelEveryTime";
            this.labelEveryTime.Size = new Size(98, 20);
            this.labelEveryTime.TabIndex = 7;
            this.labelEveryTime.Text = "Every Time:";
            // 
            // trackBarDopplerTime
            // 
            this.trackBarDopplerTime.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.trackBarDopplerTime.Location = new Point(23, 82);
            this.trackBarDopplerTime.Maximum = 1000;
            this.trackBarDopplerTime.Minimum = 100;
            this.trackBarDopplerTime.Name = "trackBarDopplerTime";
            this.trackBarDopplerTime.Size = new Size(748, 56);
            this.trackBarDopplerTime.TabIndex = 6;
            this.trackBarDopplerTime.Value = 100;
            this.trackBarDopplerTime.Scroll += new EventHandler(this.trackBarDopplerTime_Scroll);
            // 
            // labelChangeFrequency
            // 
            this.labelChangeFrequency.AutoSize = true;
            this.labelChangeFrequency.Location = new Point(19, 141);
            this.labelChangeFrequency.Name = "labelChangeFrequency";
            this.labelChangeFrequency.Size = new Size(154, 20);
            this.labelChangeFrequency.TabIndex = 4;
            this.labelChangeFrequency.Text = "Change Frequency:";
            // 
            // trackBarDopplerFrequency
            // 
            this.trackBarDopplerFrequency.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.trackBarDopplerFrequency.Location = new Point(23, 167);
            this.trackBarDopplerFrequency.Maximum = 100;
            this.trackBarDopplerFrequency.Minimum = -100;
            this.trackBarDopplerFrequency.Name = "trackBarDopplerFrequency";
            this.trackBarDopplerFrequency.Size = new Size(748, 56);
            this.trackBarDopplerFrequency.TabIndex = 3;
            this.trackBarDopplerFrequency.Scroll += new EventHandler(this.trackBarDopplerTime_Scroll);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.labelTitle.ForeColor = Color.FromArgb(255, 255, 192);
            this.labelTitle.Location = new Point(12, 21);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(197, 20);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Doppler Effect Module";
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(8, 8, 8);
            this.panel1.Controls.Add(this.labelDopplerFrequency);
            this.panel1.Controls.Add(this.labelDopplerTime);
            this.panel1.Controls.Add(this.labelTitle);
            this.panel1.Controls.Add(this.buttonHide);
            this.panel1.Controls.Add(this.trackBarDopplerFrequency);
            this.panel1.Controls.Add(this.buttonCalculate);
            this.panel1.Controls.Add(this.labelChangeFrequency);
            this.panel1.Controls.Add(this.buttonStopDoppler);
            this.panel1.Controls.Add(this.trackBarDopplerTime);
            this.panel1.Controls.Add(this.buttonStartDoppler);
            this.panel1.Controls.Add(this.labelEveryTime);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.ForeColor = Color.FromArgb(224, 224, 224);
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(803, 295);
            this.panel1.TabIndex = 3;
            this.panel1.Tag = "";
            // 
            // timerDoppler
            // 
            this.timerDoppler.Tick += new EventHandler(this.timerDoppler_Tick);
            // 
            // buttonHide
            // 
            this.buttonHide.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonHide.ForeColor = Color.FromArgb(224, 224, 224);
            this.buttonHide.GradientBottom = Color.FromArgb(8, 8, 8);
            this.buttonHide.GradientHighLight = Color.FromArgb(92, 92, 92);
            this.buttonHide.GradientTop = Color.FromArgb(32, 32, 32);
            this.buttonHide.Led_Checked = false;
            this.buttonHide.Led_ShowLed = false;
            this.buttonHide.Location = new Point(603, 228);
            this.buttonHide.Name = "buttonHide";
            this.buttonHide.NoDrawSelection = false;
            this.buttonHide.OutlineColor = Color.FromArgb(224, 224, 224);
            this.buttonHide.Size = new Size(158, 31);
            this.buttonHide.SmallFont = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.buttonHide.TabIndex = 53;
            this.buttonHide.Text = "Hide module";
            this.buttonHide.TextLarge = "Hide module";
            this.buttonHide.TextSmall = "";
            this.buttonHide.UseVisualStyleBackColor = true;
            this.buttonHide.Click += new EventHandler(this.buttonHide_Click);
            // 
            // buttonCalculate
            // 
            this.buttonCalculate.ForeColor = Color.FromArgb(224, 224, 224);
            this.buttonCalculate.GradientBottom = Color.FromArgb(8, 8, 8);
            this.buttonCalculate.GradientHighLight = Color.FromArgb(92, 92, 92);
            this.buttonCalculate.GradientTop = Color.FromArgb(32, 32, 32);
            this.buttonCalculate.Led_Checked = false;
            this.buttonCalculate.Led_ShowLed = false;
            this.buttonCalculate.Location = new Point(467, 228);
            this.buttonCalculate.Name = "buttonCalculate";
            this.buttonCalculate.NoDrawSelection = false;
            this.buttonCalculate.OutlineColor = Color.FromArgb(224, 224, 224);
            this.buttonCalculate.Size = new Size(98, 31);
            this.buttonCalculate.SmallFont = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.buttonCalculate.TabIndex = 52;
            this.buttonCalculate.Text = "Calculate";
            this.buttonCalculate.TextLarge = "Calculate";
            this.buttonCalculate.TextSmall = "";
            this.buttonCalculate.UseVisualStyleBackColor = true;
            this.buttonCalculate.Click += new EventHandler(this.buttonCalculate_Click);
            // 
            // buttonStopDoppler
            // 
            this.buttonStopDoppler.ForeColor = Color.FromArgb(224, 224, 224);
            this.buttonStopDoppler.GradientBottom = Color.FromArgb(8, 8, 8);
            this.buttonStopDoppler.GradientHighLight = Color.FromArgb(92, 92, 92);
            this.buttonStopDoppler.GradientTop = Color.FromArgb(32, 32, 32);
            this.buttonStopDoppler.Led_Checked = false;
            this.buttonStopDoppler.Led_ShowLed = false;
            this.buttonStopDoppler.Location = new Point(212, 228);
            this.buttonStopDoppler.Name = "buttonStopDoppler";
            this.buttonStopDoppler.NoDrawSelection = false;
            this.buttonStopDoppler.OutlineColor = Color.FromArgb(224, 224, 224);
            this.buttonStopDoppler.Size = new Size(149, 31);
            this.buttonStopDoppler.SmallFont = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.buttonStopDoppler.TabIndex = 51;
            this.buttonStopDoppler.Text = "Stop/Pause";
            this.buttonStopDoppler.TextLarge = "Stop/Pause";
            this.buttonStopDoppler.TextSmall = "";
            this.buttonStopDoppler.UseVisualStyleBackColor = true;
            this.buttonStopDoppler.Click += new EventHandler(this.buttonStopDoppler_Click);
            // 
            // buttonStartDoppler
            // 
            this.buttonStartDoppler.ForeColor = Color.FromArgb(224, 224, 224);
            this.buttonStartDoppler.GradientBottom = Color.FromArgb(8, 8, 8);
            this.buttonStartDoppler.GradientHighLight = Color.FromArgb(92, 92, 92);
            this.buttonStartDoppler.GradientTop = Color.FromArgb(32, 32, 32);
            this.buttonStartDoppler.Led_Checked = false;
            this.buttonStartDoppler.Led_ShowLed = false;
            this.buttonStartDoppler.Location = new Point(38, 228);
            this.buttonStartDoppler.Name = "buttonStartDoppler";
            this.buttonStartDoppler.NoDrawSelection = false;
            this.buttonStartDoppler.OutlineColor = Color.FromArgb(224, 224, 224);
            this.buttonStartDoppler.Size = new Size(149, 31);
            this.buttonStartDoppler.SmallFont = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.buttonStartDoppler.TabIndex = 50;
            this.buttonStartDoppler.Text = "Start/Continue";
            this.buttonStartDoppler.TextLarge = "Start/Continue";
            this.buttonStartDoppler.TextSmall = "";
            this.buttonStartDoppler.UseVisualStyleBackColor = true;
            this.buttonStartDoppler.Click += new EventHandler(this.buttonStartDoppler_Click);
            // 
            // Doppler
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(803, 295);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "Doppler";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Doppler Effect Module";
            this.FormClosing += new FormClosingEventHandler(this.Doppler_FormClosing);
            this.Load += new EventHandler(this.Doppler_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDopplerTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDopplerFrequency)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
