using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorneTo
{
    /// <summary>
    /// One level of the rig panel (notch, NB, RF, power...): a slider min..max in steps, shown as
    /// value x multiplier, an ON switch when showOnOff, and Default. Switching ON/OFF goes to the
    /// main window's updateFromFilterOnOff at once (its answer, when it has one, moves the
    /// slider); OK sends the level through updateFromFilter. The rig panel's remaining flags
    /// (flag1..flag4) change nothing in this plain dialog.
    /// </summary>
    public class FormFilter : BaseForm
    {
        private readonly Form1_RIG f;
        private readonly int functionID;
        private readonly int multiplier;
        private readonly int defaultValue;

        private IContainer components = null;
        private TrackBar trackBarValue;
        private Label labelValue;
        private CheckBox checkBoxOn;
        private XButton buttonDefault;
        private XButton buttonOK;
        private XButton buttonCancel;

        public FormFilter(Form parent, string title, int functionID, int value, int min, int max, int step, int multiplier, bool isOn, bool flag1,
            int defaultValue = 0, bool showOnOff = true, bool flag2 = false, bool flag3 = false, bool flag4 = false)
        {
            // When the parent is not a Form1_RIG, f is null. ON/OFF and OK then send nothing and
            // the dialog only closes.
            f = parent as Form1_RIG;
            this.functionID = functionID;
            this.multiplier = multiplier;
            this.defaultValue = defaultValue;
            InitializeComponent();
            Text = title;
            trackBarValue.Minimum = min;
            // A max below min collapses the slider to min.
            trackBarValue.Maximum = Math.Max(min, max);
            trackBarValue.SmallChange = trackBarValue.LargeChange = Math.Max(1, step);
            // Gives about 20 ticks; 0..255 ticks every 12, and ranges under 20 tick every 1.
            trackBarValue.TickFrequency = Math.Max(1, (max - min) / 20);
            // TrackBar.Value throws outside Minimum..Maximum, so the value is clamped.
            trackBarValue.Value = Math.Min(trackBarValue.Maximum, Math.Max(min, value));
            checkBoxOn.Visible = showOnOff;
            checkBoxOn.Checked = isOn;
            // Attached only after Checked is set, so the initial state is not sent to the rig.
            checkBoxOn.CheckedChanged += checkBoxOn_CheckedChanged;
            // ValueChanged does not fire when the value matches the slider's initial value, so the
            // label is filled here.
            showValue();
            AfterInit(components, true, DarkStyle.defaultStyle);
            StartPosition = FormStartPosition.CenterScreen;
        }

        private void showValue()
        {
            // Value 25 with multiplier 10 shows 250. Only the raw slider value is sent to the rig.
            labelValue.Text = (trackBarValue.Value * multiplier).ToString();
        }

        private void checkBoxOn_CheckedChanged(object sender, EventArgs e)
        {
            if (f == null) return;
            int v = f.updateFromFilterOnOff(functionID, checkBoxOn.Checked);
            // -99999999 means the switch has no level to report.
            if (v != -99999999) trackBarValue.Value = Math.Min(trackBarValue.Maximum, Math.Max(trackBarValue.Minimum, v));
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // ON/OFF changes were already sent while the dialog was open, so Cancel does not undo
            // them. Default only moves the slider.
            if (f != null) f.updateFromFilter(functionID, checkBoxOn.Checked, trackBarValue.Value);
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            trackBarValue = new TrackBar();
            labelValue = new Label();
            checkBoxOn = new CheckBox();
            buttonDefault = new XButton();
            buttonOK = new XButton();
            buttonCancel = new XButton();
            SuspendLayout();
            BackColor = Color.FromArgb(32, 32, 32);
            ForeColor = Color.Silver;
            trackBarValue.Location = new Point(12, 12);
            trackBarValue.Name = "trackBarValue";
            trackBarValue.Size = new Size(360, 45);
            trackBarValue.ValueChanged += (s, e) => showValue();
            labelValue.Font = new Font("Microsoft Sans Serif", 14f);
            labelValue.Location = new Point(380, 12);
            labelValue.Name = "labelValue";
            labelValue.Size = new Size(90, 30);
            labelValue.TextAlign = ContentAlignment.MiddleRight;
            checkBoxOn.Location = new Point(12, 66);
            checkBoxOn.Name = "checkBoxOn";
            checkBoxOn.Size = new Size(80, 24);
            checkBoxOn.Text = "ON";
            buttonDefault.Location = new Point(100, 62);
            buttonDefault.Name = "buttonDefault";
            buttonDefault.Size = new Size(110, 34);
            buttonDefault.ForeColor = Color.White;
            buttonDefault.Text = buttonDefault.TextLarge = "Default";
            buttonDefault.TextSmall = "";
            buttonDefault.Click += (s, e) => trackBarValue.Value = Math.Min(trackBarValue.Maximum, Math.Max(trackBarValue.Minimum, defaultValue));
            buttonOK.Location = new Point(250, 62);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(105, 34);
            buttonOK.ForeColor = Color.White;
            buttonOK.Text = buttonOK.TextLarge = "OK";
            buttonOK.TextSmall = "";
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(365, 62);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(105, 34);
            buttonCancel.ForeColor = Color.White;
            buttonCancel.Text = buttonCancel.TextLarge = "Cancel";
            buttonCancel.TextSmall = "";
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(484, 108);
            Controls.Add(trackBarValue);
            Controls.Add(labelValue);
            Controls.Add(checkBoxOn);
            Controls.Add(buttonDefault);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Name = "FormFilter";
            ResumeLayout(false);
        }
    }
}
