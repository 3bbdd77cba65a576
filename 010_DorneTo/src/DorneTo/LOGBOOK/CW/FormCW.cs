using System;
using System.IO.Ports;
using System.Windows.Forms;
using CydeVo;

namespace DorneTo.LOGBOOK.CW
{
    /// <summary>
    /// The CW keyer window of the logbook: the serial port whose lines key the rig (KEY) and switch
    /// it to transmit (PTT), the speed, and six messages that CW_KEYER sends (F1 to F6; Esc stops).
    /// </summary>
    public partial class FormCW : BaseForm
    {
        /// <summary>The serial line that carries KEY or PTT.</summary>
        public enum KPTT { NONE, DTR, RTS }

        public const int MESSAGES = 6;
        public static string sect = "FormCW";
        /// <summary>Settings section of the keyer's serial port (SerialPortCFG).</summary>
        public static string portSection = "CW_PORT";

        private global::LOGBOOK.FormLOGS fLogs;
        private string overwriteCQ;
        public CW_KEYER keyer;

        /// <summary>
        /// overwriteCQ, when not empty, is the contest's CQ text, sent by the first message instead
        /// of the stored one.
        /// </summary>
        public FormCW(global::LOGBOOK.FormLOGS fLogs, string overwriteCQ)
        {
            this.fLogs = fLogs;
            this.overwriteCQ = overwriteCQ ?? "";
            InitializeComponent();
            AfterInit(components, true, DarkStyle.darkStyle, null);

            foreach (KPTT line in Enum.GetValues(typeof(KPTT)))
            {
                comboBoxKEY.Items.Add(line);
                comboBoxPTT.Items.Add(line);
            }
            comboBoxPort.Items.AddRange(SerialPort.GetPortNames());
            SerialPortCFG.ReadCFG(portSection);
            comboBoxPort.Text = SerialPortCFG.Port;
            comboBoxKEY.SelectedItem = readLine("KEY", KPTT.DTR);
            comboBoxPTT.SelectedItem = readLine("PTT", KPTT.RTS);
            numericUpDownWPM.Value = Math.Max(numericUpDownWPM.Minimum, Math.Min(numericUpDownWPM.Maximum, Config.ReadIntValue(sect, "WPM", 20)));
            string[] defaults = { "CQ CQ CQ", "5NN TU", "TU 73", "AGN?", "QRZ?", "73" };
            for (int i = 0; i < MESSAGES; i++)
                textBoxMsg[i].Text = Config.ReadValue(sect, "MSG" + (i + 1), defaults[i]);
            if (this.overwriteCQ.Length > 0) textBoxMsg[0].Text = this.overwriteCQ;

            keyer = new CW_KEYER(serialPort1, KEY, PTT);
            keyer.KeyChanged += keyer_KeyChanged;
        }

        private static KPTT readLine(string key, KPTT def)
        {
            return Enum.TryParse(Config.ReadValue(sect, key, def.ToString()), out KPTT v) ? v : def;
        }

        public KPTT KEY => (KPTT)comboBoxKEY.SelectedItem;
        public KPTT PTT => (KPTT)comboBoxPTT.SelectedItem;

        private void FormCW_Load(object sender, EventArgs e)
        {
            if (fLogs != null) PROCKI.CenterFormToParentForm(this, fLogs, false);
        }

        /// <summary>
        /// The port is opened with the settings of its section and the name in the port box; a port
        /// that can't be opened shows the reason and sends nothing.
        /// </summary>
        private bool openPort()
        {
            if (serialPort1.IsOpen && serialPort1.PortName == comboBoxPort.Text.Trim()) return true;
            SerialPortCFG.ReadCFG(portSection);
            SerialPortCFG.Port = comboBoxPort.Text.Trim();
            if (SerialPortCFG.InitCom(serialPort1))
            {
                serialPort1.DtrEnable = serialPort1.RtsEnable = false;
                labelStatus.Text = serialPort1.PortName;
                return true;
            }
            labelStatus.Text = SerialPortCFG.LastError;
            MessageBox.ShowError(LANG.Lang.getText(sect, "portError", "Can't open the port") + " " + SerialPortCFG.Port + "\r\n" + SerialPortCFG.LastError);
            return false;
        }

        public void send(int i)
        {
            if (keyer.isBusy() || !openPort()) return;
            keyer.updateParameters(serialPort1, KEY, PTT);
            keyer.RunThread(textBoxMsg[i].Text, (int)numericUpDownWPM.Value, Config.ReadIntValue(sect, "gapHumanPermille", 5), false, false);
        }

        private void xButtonSend_Click(object sender, EventArgs e)
        {
            send(Array.IndexOf(xButtonSend, sender));
        }

        private void xButtonStop_Click(object sender, EventArgs e)
        {
            keyer.CancelItAndStop();
        }

        private void xButtonPortSettings_Click(object sender, EventArgs e)
        {
            keyer.CancelItAndStop();
            SerialPortCFG.CloseCom(serialPort1);
            SerialPortCFG.ReadCFG(portSection);
            SerialPortCFG.Port = comboBoxPort.Text.Trim();
            SerialPortCFG.WriteCFG(portSection);
            using (SerialPortConfig f = new SerialPortConfig(portSection))
                if (f.ShowDialog(this) == DialogResult.OK) comboBoxPort.Text = SerialPortCFG.Port;
        }

        private void keyer_KeyChanged(bool on)
        {
            // Raised on the keyer's thread.
            if (IsHandleCreated) BeginInvoke((Action)(() => labelKey.BackColor = on ? System.Drawing.Color.Red : System.Drawing.Color.FromArgb(64, 64, 64)));
        }

        private void FormCW_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode >= Keys.F1 && e.KeyCode < Keys.F1 + MESSAGES) { send(e.KeyCode - Keys.F1); e.Handled = true; }
            else if (e.KeyCode == Keys.Escape) { xButtonStop_Click(null, null); e.Handled = true; }
        }

        private void FormCW_FormClosing(object sender, FormClosingEventArgs e)
        {
            keyer.CancelItAndStop();
            keyer.Dispose();
            SerialPortCFG.CloseCom(serialPort1);
            Config.WriteValue(sect, "KEY", KEY);
            Config.WriteValue(sect, "PTT", PTT);
            Config.WriteValue(sect, "WPM", (int)numericUpDownWPM.Value);
            for (int i = overwriteCQ.Length > 0 ? 1 : 0; i < MESSAGES; i++)
                Config.WriteValue(sect, "MSG" + (i + 1), textBoxMsg[i].Text);
            SerialPortCFG.ReadCFG(portSection);
            SerialPortCFG.Port = comboBoxPort.Text.Trim();
            SerialPortCFG.WriteCFG(portSection);
        }
    }
}
