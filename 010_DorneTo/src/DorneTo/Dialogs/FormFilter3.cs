using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorneTo
{
    /// <summary>
    /// Two or three levels of one rig function (Icom NB level/depth/width, twin PBT). The ON switch
    /// (showOnOff) goes to updateFromFilter3_ON_OFF at once; OK sends all values through
    /// updateFromFilter3.
    /// </summary>
    public class FormFilter3 : BaseForm
    {
        private readonly Form1_RIG f;
        private readonly int functionID;

        private IContainer components = null;
        private Label[] labels = new Label[3];
        private TrackBar[] bars = new TrackBar[3];
        private Label[] values = new Label[3];
        private CheckBox checkBoxOn;
        private XButton buttonOK;
        private XButton buttonCancel;

        public FormFilter3(Form parent, string title, int functionID, bool isOn, int value1, int value2, int value3, string label1, string label2, string label3,
            int min1, int max1, int min2, int max2, int min3, int max3, bool showOnOff)
        {
            f = parent as Form1_RIG;
            this.functionID = functionID;
            init(parent, title, isOn, showOnOff, new[] { value1, value2, value3 }, new[] { label1, label2, label3 }, new[] { min1, min2, min3 }, new[] { max1, max2, max3 }, 3);
        }

        public FormFilter3(Form parent, string title, int functionID, int value1, int value2, string label1, string label2,
            int min1, int max1, int min2, int max2, bool isOn)
        {
            f = parent as Form1_RIG;
            this.functionID = functionID;
            // The ON switch stays hidden but keeps isOn, so OK sends it back unchanged.
            init(parent, title, isOn, false, new[] { value1, value2, 0 }, new[] { label1, label2, "" }, new[] { min1, min2, 0 }, new[] { max1, max2, 0 }, 2);
        }

        private void init(Form parent, string title, bool isOn, bool showOnOff, int[] v, string[] l, int[] min, int[] max, int count)
        {
            InitializeComponent(count);
            Text = title;
            for (int i = 0; i < count; i++)
            {
                labels[i].Text = l[i];
                bars[i].Minimum = min[i];
                // Maximum is never set below Minimum: for min 0 and max -5 the bar is fixed at 0.
                bars[i].Maximum = Math.Max(min[i], max[i]);
                // About twenty ticks over the range, at least one step apart: a range of 0..255
                // gives a tick every 12.
                bars[i].TickFrequency = Math.Max(1, (max[i] - min[i]) / 20);
                // TrackBar.Value throws outside Minimum..Maximum, so the starting value is clamped
                // first.
                bars[i].Value = Math.Min(bars[i].Maximum, Math.Max(min[i], v[i]));
                values[i].Text = bars[i].Value.ToString();
            }
            checkBoxOn.Visible = showOnOff;
            checkBoxOn.Checked = isOn;
            // The handler is attached only after Checked is set, so the starting state is not sent
            // to the rig.
            checkBoxOn.CheckedChanged += (s, e) => { if (f != null) f.updateFromFilter3_ON_OFF(functionID, checkBoxOn.Checked); };
            AfterInit(components, true, DarkStyle.defaultStyle);
            StartPosition = FormStartPosition.CenterScreen;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The two-level form never creates bars[2], so its third value goes out as 0.
            if (f != null) f.updateFromFilter3(functionID, checkBoxOn.Checked, bars[0].Value, bars[1].Value, bars[2] == null ? 0 : bars[2].Value);
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent(int count)
        {
            components = new Container();
            checkBoxOn = new CheckBox();
            buttonOK = new XButton();
            buttonCancel = new XButton();
            SuspendLayout();
            BackColor = Color.FromArgb(32, 32, 32);
            ForeColor = Color.Silver;
            for (int i = 0; i < count; i++)
            {
                int n = i;
                labels[i] = new Label { Location = new Point(12, 14 + i * 50), Size = new Size(80, 24), Name = "labelValue" + i, TextAlign = ContentAlignment.MiddleLeft };
                bars[i] = new TrackBar { Location = new Point(95, 10 + i * 50), Size = new Size(300, 45), Name = "trackBar" + i };
                values[i] = new Label { Location = new Point(400, 14 + i * 50), Size = new Size(60, 24), Name = "labelNumber" + i, TextAlign = ContentAlignment.MiddleRight };
                bars[i].ValueChanged += (s, e) => values[n].Text = bars[n].Value.ToString();
                Controls.Add(labels[i]);
                Controls.Add(bars[i]);
                Controls.Add(values[i]);
            }
            int y = 14 + count * 50;
            checkBoxOn.Location = new Point(12, y + 4);
            checkBoxOn.Name = "checkBoxOn";
            checkBoxOn.Size = new Size(80, 24);
            checkBoxOn.Text = "ON";
            buttonOK.Location = new Point(240, y);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(105, 34);
            buttonOK.ForeColor = Color.White;
            buttonOK.Text = buttonOK.TextLarge = "OK";
            buttonOK.TextSmall = "";
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(355, y);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(105, 34);
            buttonCancel.ForeColor = Color.White;
            buttonCancel.Text = buttonCancel.TextLarge = "Cancel";
            buttonCancel.TextSmall = "";
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(474, y + 46);
            Controls.Add(checkBoxOn);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Name = "FormFilter3";
            ResumeLayout(false);
        }
    }
}
