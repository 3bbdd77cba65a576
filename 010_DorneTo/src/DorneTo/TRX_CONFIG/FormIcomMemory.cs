using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorneTo
{
    /// <summary>
    /// The Icom memory: selects a group and channel (numbered from 0, as ICOM_OMNIRIG takes them),
    /// writes the VFO into it, copies it to the VFO or clears it, each as one CI-V command.
    /// </summary>
    public class FormIcomMemory : BaseForm
    {
        private readonly Form1_RIG f;
        private IContainer components = null;
        private Label labelGroup;
        private NumericUpDown numericGroup;
        private Label labelChannel;
        private NumericUpDown numericChannel;
        private XButton buttonSelect;
        private XButton buttonWrite;
        private XButton buttonToVfo;
        private XButton buttonClear;
        private XButton buttonClose;

        public FormIcomMemory(Form1_RIG f)
        {
            this.f = f;
            InitializeComponent();
            AfterInit(components);
            StartPosition = FormStartPosition.CenterParent;
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            // The 100 and 108 limits only bound the boxes. The rig decides whether the group and
            // channel exist, and false means it has none.
            if (!f.icom.selectMemGroupAndChannel(f.currentRig, (int)numericGroup.Value, (int)numericChannel.Value))
                MessageBox.ShowError(LANG.Lang.getText(this, "badChannel", "This rig has no such memory group or channel."));
        }

        /// <summary>
        /// The group and channel boxes are not passed here; only Select sends them to the rig.
        /// </summary>
        private void buttonWrite_Click(object sender, EventArgs e) => f.icom.MemoryWriteBank(f.currentRig);

        private void buttonToVfo_Click(object sender, EventArgs e) => f.icom.MemoryCopyToVfo(f.currentRig);

        private void buttonClear_Click(object sender, EventArgs e) => f.icom.MemoryClear(f.currentRig);

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// This adds the button to Controls at once, so call it between SuspendLayout and
        /// ResumeLayout.
        /// </summary>
        private XButton button(string name, string text, int x, int y, EventHandler click)
        {
            var b = new XButton { Name = name, Location = new Point(x, y), Size = new Size(140, 34), ForeColor = Color.White };
            b.Text = b.TextLarge = text;
            b.TextSmall = "";
            // Close has no handler; its DialogResult closes the form.
            if (click != null) b.Click += click;
            Controls.Add(b);
            return b;
        }

        private void InitializeComponent()
        {
            components = new Container();
            labelGroup = new Label { Name = "labelGroup", Location = new Point(12, 14), Size = new Size(120, 24), Text = "Group:" };
            numericGroup = new NumericUpDown { Name = "numericGroup", Location = new Point(150, 14), Size = new Size(140, 24), Maximum = 100 };
            labelChannel = new Label { Name = "labelChannel", Location = new Point(12, 46), Size = new Size(120, 24), Text = "Channel:" };
            numericChannel = new NumericUpDown { Name = "numericChannel", Location = new Point(150, 46), Size = new Size(140, 24), Maximum = 108 };
            SuspendLayout();
            Controls.Add(labelGroup);
            Controls.Add(numericGroup);
            Controls.Add(labelChannel);
            Controls.Add(numericChannel);
            buttonSelect = button("buttonSelect", "Select", 12, 84, buttonSelect_Click);
            buttonWrite = button("buttonWrite", "VFO to memory", 160, 84, buttonWrite_Click);
            buttonToVfo = button("buttonToVfo", "Memory to VFO", 12, 124, buttonToVfo_Click);
            buttonClear = button("buttonClear", "Clear memory", 160, 124, buttonClear_Click);
            buttonClose = button("buttonClose", "Close", 160, 172, null);
            buttonClose.DialogResult = DialogResult.Cancel;
            CancelButton = buttonClose;
            ClientSize = new Size(312, 218);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Name = "FormIcomMemory";
            Text = "Icom memory";
            ResumeLayout(false);
        }
    }
}
