using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DorneTo.TRX_CONFIG;
using DorneTo.TRX_CONFIG.HAMLIB;

namespace DorneTo
{
    /// <summary>
    /// The rig settings: the controller (None, OmniRig, Hamlib), the model and Icom CI-V addresses
    /// of Rig 1 and Rig 2, the SWR reading, and where rigctld listens. OK saves them all;
    /// controllerChanged tells the main window to start the rig again.
    /// </summary>
    public class FormTRXConfig : BaseForm
    {
        public bool controllerChanged = false;

        private readonly Form1_RIG f;
        private readonly RIGsController rigs = new RIGsController();
        private readonly HamLibCLientConfig hamlib = new HamLibCLientConfig();
        private IContainer components = null;
        private RadioButton radioNone, radioOmnirig, radioHamlib;
        private ComboBox comboModel1, comboModel2;
        private TextBox textTRX1, textPC1, textTRX2, textPC2, textIP, textPort, textAlias;
        private CheckBox checkSWR, checkRunStarter, checkCloseStarter;
        private NumericUpDown numericMaxSWR, numericPeriodSWR;
        private XButton buttonOK, buttonCancel;

        public FormTRXConfig(Form1_RIG f)
        {
            this.f = f;
            // This reloads the saved rig settings before the fields below read them.
            TRX_OMNIRIG.LOAD();
            InitializeComponent();
            radioNone.Checked = rigs.currentRigController == RIG_CONTROLLER.NONE;
            radioOmnirig.Checked = rigs.currentRigController == RIG_CONTROLLER.OMNIRIG;
            radioHamlib.Checked = rigs.currentRigController == RIG_CONTROLLER.HAMLIB;
            foreach (TRXModels m in Enum.GetValues(typeof(TRXModels)))
            {
                if (m == TRXModels.NONE) continue;
                comboModel1.Items.Add(m);
                comboModel2.Items.Add(m);
            }
            comboModel1.SelectedItem = TRX_OMNIRIG._TRXmodelRig1;
            comboModel2.SelectedItem = TRX_OMNIRIG._TRXmodelRig2;
            textTRX1.Text = TRX_OMNIRIG._icomTRXAddresRig1;
            textPC1.Text = TRX_OMNIRIG._icomPCAddresRig1;
            textTRX2.Text = TRX_OMNIRIG._icomTRXAddresRig2;
            textPC2.Text = TRX_OMNIRIG._icomPCAddresRig2;
            checkSWR.Checked = TRX_OMNIRIG.getSWR;
            // The value is clamped because NumericUpDown throws outside its 1..10 and 1..60
            // limits.
            numericMaxSWR.Value = (decimal)Math.Max(1, Math.Min(10, TRX_OMNIRIG.maxSWR));
            numericPeriodSWR.Value = Math.Max(1, Math.Min(60, TRX_OMNIRIG.periodSWR));
            textIP.Text = hamlib.clientIP;
            textPort.Text = hamlib.clientPort;
            textAlias.Text = hamlib.Alias;
            checkRunStarter.Checked = hamlib.runHamlibStarter;
            checkCloseStarter.Checked = hamlib.closeHamlibStarter;
            AfterInit(components);
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// The address must be exactly two hex digits. "94" and "E0" pass; "9" and "094" fail.
        /// </summary>
        private static bool isAddress(string s) =>
            s.Length == 2 && byte.TryParse(s, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out _);

        private void buttonOK_Click(object sender, EventArgs e)
        {
            foreach (TextBox t in new[] { textTRX1, textPC1, textTRX2, textPC2 })
            {
                // The box is normalized in place, so the trimmed, upper-case text is what is
                // saved.
                t.Text = t.Text.Trim().ToUpper();
                if (!isAddress(t.Text))
                {
                    MessageBox.ShowError(LANG.Lang.getText(this, "badCIV", "A CI-V address is two hex digits, e.g. 94."));
                    t.Focus();
                    return;
                }
            }
            // The Hamlib address and port are checked only when Hamlib is chosen.
            if (radioHamlib.Checked && (!System.Net.IPAddress.TryParse(textIP.Text.Trim(), out _) || !int.TryParse(textPort.Text.Trim(), out _)))
            {
                MessageBox.ShowError(LANG.Lang.getText(this, "badHamlib", "Enter the address and port of rigctld, e.g. 127.0.0.1 and 4532."));
                return;
            }

            TRXModels model1 = (TRXModels)comboModel1.SelectedItem, model2 = (TRXModels)comboModel2.SelectedItem;
            // These are written before the loop, so the defaults of a newly chosen Icom model
            // replace the typed addresses.
            TRX_OMNIRIG._icomTRXAddresRig1 = textTRX1.Text;
            TRX_OMNIRIG._icomPCAddresRig1 = textPC1.Text;
            TRX_OMNIRIG._icomTRXAddresRig2 = textTRX2.Text;
            TRX_OMNIRIG._icomPCAddresRig2 = textPC2.Text;
            // A rig set to another Icom model takes that model's CI-V addresses (and the current
            // rig its attenuator step); the current rig goes last.
            ICOM_OMNIRIG icom = f.icom ?? new ICOM_OMNIRIG();
            if (TRX_OMNIRIG.currentRig == TRXRig.NONE) TRX_OMNIRIG.currentRig = TRXRig.RIG1;
            // When the current rig is RIG1 or was NONE, the order is RIG2 then RIG1; when it is
            // RIG2, the order is RIG1 then RIG2.
            bool rig2First = TRX_OMNIRIG.currentRig != TRXRig.RIG2;
            for (int i = 0; i < 2; i++)
            {
                // When i is 0, rig2 equals rig2First; when i is 1, it is the other rig.
                bool rig2 = (i == 0) == rig2First;
                TRXModels model = rig2 ? model2 : model1;
                if (model != (rig2 ? TRX_OMNIRIG._TRXmodelRig2 : TRX_OMNIRIG._TRXmodelRig1) && model.ToString().StartsWith("IC_"))
                    icom.setDefaults(model, rig2 ? TRXRig.RIG2 : TRXRig.RIG1);
            }
            // This must come after the loop, which compares against the models saved before.
            TRX_OMNIRIG._TRXmodelRig1 = model1;
            TRX_OMNIRIG._TRXmodelRig2 = model2;
            TRX_OMNIRIG.getSWR = checkSWR.Checked;
            TRX_OMNIRIG.maxSWR = (double)numericMaxSWR.Value;
            TRX_OMNIRIG.periodSWR = (int)numericPeriodSWR.Value;
            TRX_OMNIRIG.SAVE();

            RIG_CONTROLLER controller = radioHamlib.Checked ? RIG_CONTROLLER.HAMLIB : radioOmnirig.Checked ? RIG_CONTROLLER.OMNIRIG : RIG_CONTROLLER.NONE;
            // The comparison must come before the hamlib fields are overwritten below.
            controllerChanged = controller != rigs.currentRigController ||
                (controller == RIG_CONTROLLER.HAMLIB && (hamlib.clientIP != textIP.Text.Trim() || hamlib.clientPort != textPort.Text.Trim()));
            rigs.currentRigController = controller;
            rigs.SAVE();

            hamlib.clientIP = textIP.Text.Trim();
            hamlib.clientPort = textPort.Text.Trim();
            hamlib.Alias = textAlias.Text.Trim();
            hamlib.runHamlibStarter = checkRunStarter.Checked;
            hamlib.closeHamlibStarter = checkCloseStarter.Checked;
            hamlib.SAVE();
            // This runs last, after every SAVE.
            Config.WriteConfig();
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private T add<T>(T c, string name, string text, int x, int y, int w) where T : Control
        {
            c.Name = name;
            c.Text = text;
            c.Location = new Point(x, y);
            c.Size = new Size(w, 24);
            Controls.Add(c);
            return c;
        }

        private void InitializeComponent()
        {
            components = new Container();
            SuspendLayout();
            add(new Label(), "labelController", "Rig controller:", 12, 12, 130);
            radioNone = add(new RadioButton(), "radioNone", "None", 150, 12, 80);
            radioOmnirig = add(new RadioButton(), "radioOmnirig", "OmniRig", 235, 12, 90);
            radioHamlib = add(new RadioButton(), "radioHamlib", "Hamlib", 330, 12, 90);
            add(new Label(), "labelModel", "Model", 150, 44, 160);
            add(new Label(), "labelCIV", "Icom CI-V TRX / PC", 320, 44, 160);
            add(new Label(), "labelRig1", "Rig 1:", 12, 70, 130);
            comboModel1 = add(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Tag = "Ignore" }, "comboModel1", "", 150, 70, 160);
            textTRX1 = add(new TextBox(), "textTRX1", "", 320, 70, 45);
            textPC1 = add(new TextBox(), "textPC1", "", 370, 70, 45);
            add(new Label(), "labelRig2", "Rig 2:", 12, 100, 130);
            comboModel2 = add(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Tag = "Ignore" }, "comboModel2", "", 150, 100, 160);
            textTRX2 = add(new TextBox(), "textTRX2", "", 320, 100, 45);
            textPC2 = add(new TextBox(), "textPC2", "", 370, 100, 45);
            checkSWR = add(new CheckBox(), "checkSWR", "Read SWR", 12, 136, 130);
            add(new Label(), "labelMaxSWR", "Show above SWR:", 150, 136, 120);
            numericMaxSWR = add(new NumericUpDown { DecimalPlaces = 1, Increment = 0.1m, Minimum = 1, Maximum = 10 }, "numericMaxSWR", "", 275, 136, 60);
            add(new Label(), "labelPeriodSWR", "every [s]:", 340, 136, 70);
            numericPeriodSWR = add(new NumericUpDown { Minimum = 1, Maximum = 60 }, "numericPeriodSWR", "", 410, 136, 50);
            add(new Label(), "labelHamlib", "rigctld IP, port:", 12, 172, 130);
            textIP = add(new TextBox(), "textIP", "", 150, 172, 160);
            textPort = add(new TextBox(), "textPort", "", 320, 172, 95);
            add(new Label(), "labelAlias", "Name shown:", 12, 202, 130);
            textAlias = add(new TextBox(), "textAlias", "", 150, 202, 160);
            checkRunStarter = add(new CheckBox(), "checkRunStarter", "Start rigctld with HamLibStarter", 12, 232, 300);
            checkCloseStarter = add(new CheckBox(), "checkCloseStarter", "Close HamLibStarter on exit", 12, 258, 300);
            buttonOK = add(new XButton { ForeColor = Color.White }, "buttonOK", "OK", 260, 296, 97);
            buttonOK.TextLarge = "OK";
            buttonOK.TextSmall = "";
            buttonOK.Height = 34;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel = add(new XButton { ForeColor = Color.White, DialogResult = DialogResult.Cancel }, "buttonCancel", LANG.Lang.CANCEL, 363, 296, 97);
            buttonCancel.TextLarge = LANG.Lang.CANCEL;
            buttonCancel.TextSmall = "";
            buttonCancel.Height = 34;
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(474, 342);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Name = "FormTRXConfig";
            Text = "TRX configuration";
            ResumeLayout(false);
        }
    }
}
