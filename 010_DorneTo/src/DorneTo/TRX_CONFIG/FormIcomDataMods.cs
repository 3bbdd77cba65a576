using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorneTo
{
    /// <summary>
    /// The Icom data-mode sources set by hand: the audio source in data mode and outside it, and
    /// the USB and WLAN/ACC modulation levels (0..255). OK sends them through ICOM_OMNIRIG.setDataMod;
    /// a source the model lacks is kept but not sent.
    /// </summary>
    public class FormIcomDataMods : BaseForm
    {
        private readonly Form1_RIG f;
        private IContainer components = null;
        private Label labelData, labelDataOff, labelUSB, labelWLAN;
        private ComboBox comboData, comboDataOff;
        private NumericUpDown numericUSB, numericWLAN;
        private XButton buttonOK;
        private XButton buttonCancel;

        public FormIcomDataMods(Form1_RIG f)
        {
            this.f = f;
            InitializeComponent();
            foreach (ICOM_OMNIRIG.DataMods d in Enum.GetValues(typeof(ICOM_OMNIRIG.DataMods)))
            {
                // UNKNOWN is left out so it can never be chosen and sent.
                if (d == ICOM_OMNIRIG.DataMods.UNKNOWN) continue;
                comboData.Items.Add(d);
                comboDataOff.Items.Add(d);
            }
            // If the current source is not in the list, the combo stays empty and OK does nothing
            // until one is chosen.
            comboData.SelectedItem = f.icom.dataMod;
            comboDataOff.SelectedItem = f.icom.dataOffMod;
            // NumericUpDown throws on a value outside 0..255, so the level is clamped first.
            numericUSB.Value = Math.Max(0, Math.Min(255, f.icom.modUSBlevel));
            numericWLAN.Value = Math.Max(0, Math.Min(255, f.icom.modDataWlanLevel));
            AfterInit(components);
            StartPosition = FormStartPosition.CenterParent;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The form stays open until both sources are chosen.
            if (comboData.SelectedItem == null || comboDataOff.SelectedItem == null) return;
            // The WLAN level goes before the USB level in this call.
            f.icom.setDataMod(f.currentRig, (ICOM_OMNIRIG.DataMods)comboData.SelectedItem, (ICOM_OMNIRIG.DataMods)comboDataOff.SelectedItem,
                (int)numericWLAN.Value, (int)numericUSB.Value);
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
            labelData = new Label { Name = "labelData", Location = new Point(12, 14), Size = new Size(170, 24), Text = "DATA MOD source:" };
            comboData = new ComboBox { Name = "comboData", Location = new Point(190, 14), Size = new Size(130, 24), DropDownStyle = ComboBoxStyle.DropDownList };
            labelDataOff = new Label { Name = "labelDataOff", Location = new Point(12, 46), Size = new Size(170, 24), Text = "DATA OFF MOD source:" };
            comboDataOff = new ComboBox { Name = "comboDataOff", Location = new Point(190, 46), Size = new Size(130, 24), DropDownStyle = ComboBoxStyle.DropDownList };
            labelUSB = new Label { Name = "labelUSB", Location = new Point(12, 78), Size = new Size(170, 24), Text = "USB MOD level:" };
            numericUSB = new NumericUpDown { Name = "numericUSB", Location = new Point(190, 78), Size = new Size(130, 24), Maximum = 255 };
            labelWLAN = new Label { Name = "labelWLAN", Location = new Point(12, 110), Size = new Size(170, 24), Text = "WLAN/ACC MOD level:" };
            numericWLAN = new NumericUpDown { Name = "numericWLAN", Location = new Point(190, 110), Size = new Size(130, 24), Maximum = 255 };
            buttonOK = new XButton { Name = "buttonOK", Location = new Point(117, 150), Size = new Size(97, 34), ForeColor = Color.White };
            buttonOK.Text = buttonOK.TextLarge = "OK";
            buttonOK.TextSmall = "";
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel = new XButton { Name = "buttonCancel", Location = new Point(223, 150), Size = new Size(97, 34), ForeColor = Color.White, DialogResult = DialogResult.Cancel };
            buttonCancel.Text = buttonCancel.TextLarge = LANG.Lang.CANCEL;
            buttonCancel.TextSmall = "";
            SuspendLayout();
            Controls.AddRange(new Control[] { labelData, comboData, labelDataOff, comboDataOff, labelUSB, numericUSB, labelWLAN, numericWLAN, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(334, 196);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Name = "FormIcomDataMods";
            Text = "Icom data modes";
            ResumeLayout(false);
        }
    }
}
