/*
 * Edits a Hamlib rigctld server configuration in a dialog. The constructor loads a
 * HamLibServerConfig from the data folder and fills the port and rig-model lists. Load copies the
 * stored values into the controls, and OK validates them, writes them back into that same object,
 * reconciles the parameter string and saves. Validation reports every problem through one
 * ErrorProvider and switches to the server tab on failure. Generate, Run and Stop work on a fresh
 * HamLibServerConfig filled from the form rather than on the loaded one. Under Wine, port
 * enumeration, model listing, file search and the Windows autostart panels are skipped or hidden.
 */
using CydeVo;
using DorneTo.TRX_CONFIG.HAMLIB;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;

namespace DorneTo.TRX_CONFIG.HAMLIB
{
    public partial class FormHamLibServerConfig : MyFormBase
    {
        /// <summary>
        /// Configuration loaded in the constructor; fillFromConfigToForm reads it on Load, and
        /// xButtonOK_Click writes the form back into it before saving.
        /// </summary>
        HamLibServerConfig cfg;
        /// <summary>
        /// Starter form passed to the constructor (null by default); Load uses it as the parent
        /// when centering this dialog.
        /// </summary>
        HamLibStarter.FormHamLibStarter f;
        /// <summary>
        /// Data folder given to the constructor; the Get Models button writes hamlibRigs.txt into
        /// it.
        /// </summary>
        string datafolder;
        /// <summary>
        /// Top-level tab to open on Load; -1 or any index outside 0..TabCount-1 leaves the
        /// designer's first tab selected.
        /// </summary>
        int page = -1;

        public FormHamLibServerConfig(string dataFolder, int Page = -1, HamLibStarter.FormHamLibStarter formHamLibStarter = null)
        {
            f = formHamLibStarter;
            page = Page;
            datafolder = dataFolder;
            cfg = new HamLibServerConfig(dataFolder);
            InitializeComponent();

            // Runs after InitializeComponent so the controls it translates exist; the OK and
            // Cancel captions are then replaced with the shared translations.
            LANG.Lang.setLanguage(this, components);
            xButtonCancel.Text = LANG.Lang.CANCEL;
            xButtonOK.Text = LANG.Lang.OK;


            // Serial ports are enumerated only outside Wine, so under Wine both port lists start
            // empty.
            if (!HamLibStarter.Program.runInWine)
            {
                fillComPort(comboBoxComPorts);
                fillComPort(comboBoxPTTPort);
            }
            // The blank entry is inserted after filling, so index 0 of the PTT port list always
            // exists; fillFromConfigToForm relies on that when it sets SelectedIndex to 0.
            comboBoxPTTPort.Items.Insert(0, new CydeVo.SerialPortConfig.ComName(""));


            labelWine.Visible = HamLibStarter.Program.runInWine;
            xButtonGetModelsFromHamlib.Visible = !HamLibStarter.Program.runInWine;

            xTextHamLibFile.Text = cfg.libraryFile;
            cfg.fillRigModels(comboBoxRigModel, cfg.rigModelID, cfg.rigModelName);

            // Outside Wine, removing this page shifts the inner tabs to serial 0, network 1, PTT
            // 2, which the connection radio handlers select by index.
            if (!HamLibStarter.Program.runInWine)
            {
                tabControl2.TabPages.Remove(tabPageWineInfo);
            }

            // Each caption gets trailing spaces: three on the outer tabs, four on the inner ones.
            foreach (TabPage tp in tabControl1.TabPages)
                tp.Text += "   ";
            foreach (TabPage tp in tabControl2.TabPages)
                tp.Text += "    ";
            // Temporary choice; Load sets the inner tab to 0 again, and the connection radios may
            // move it afterwards.
            tabControl2.SelectedIndex = 1;
        }


        /// <summary>
        /// Also reached from F1 through the KeyDown handler with null arguments, which this method
        /// does not read. The help target comes from the translation lookup under the key
        /// "OnlineHelp", falling back to the built-in default.
        /// </summary>
        private void linkLabelLoTW_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            WineHelper.showInWebBrowser(LANG.Lang.getText(this, "OnlineHelp", "https://help.example/index.php/en/rig-2/#ServerConfig"));
        }

        private void xButtonSearch_Click(object sender, EventArgs e)
        {
            // Outside Wine the filter expects a Windows executable ending in rigctld.exe; under
            // Wine it matches a bare rigctld file.
            if (!HamLibStarter.Program.runInWine)
            {
                openFileDialog1.Filter = "Plik rigctld.exe|*rigctld.exe|Pliki EXE|*.exe|Wszystkie pliki|*.*";
            }
            else
            {
                openFileDialog1.Filter = "Plik rigctld|rigctld|Wszystkie pliki|*.*";
            }

            // The current path is preselected. When the box is empty, the dialog opens in
            // hamlib_64\bin or hamlib_32\bin under PROCKI.exePathB, chosen by process bitness; a
            // 64-bit process gets hamlib_64\bin.
            openFileDialog1.FileName = xTextHamLibFile.Text;
            if (String.IsNullOrEmpty(xTextHamLibFile.Text))
            {
                openFileDialog1.InitialDirectory = PROCKI.exePathB + (Environment.Is64BitProcess ? "hamlib_64" : "hamlib_32") + "\\bin";
            }
            // Only an OK result overwrites the path; cancelling keeps the text unchanged.
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                xTextHamLibFile.Text = openFileDialog1.FileName;
            }
        }
        /// <summary>
        /// The icon is assigned once the window handle exists, from the program-wide
        /// HamLibStarter.Program.Icon.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            this.Icon = HamLibStarter.Program.Icon;
        }

        /// <summary>
        /// Order matters. Tabs and their marker images are set first, then the stored values are
        /// copied in; the connection radios changed there retarget the inner tab. Layout fixes and
        /// the server IP list come last.
        /// </summary>
        private void FormHamLibConfig_Load(object sender, EventArgs e)
        {
            PROCKI.CenterFormToParentForm(this, this.f);
            // Under Wine the autostart panels and file-related buttons are hidden, and both info
            // labels get the same Wine notice.
            if (HamLibStarter.Program.runInWine)
            {
                labelWinInfo2.Visible = false;
                panel2.Visible = panel3.Visible = false;
                xButtonGetModelsFromHamlib.Visible = false;
                xButtonSearch.Visible = false;
                labelWineInfo.Text = labelWinInfo.Text = LANG.Lang.getText(this, "WineInfo403", "Wine compatibility mode. Native Linux process state cannot be reliably determined. We can start/stop rigctld, but process monitoring is disabled.");
            }
            else
            {


                // Image 0 is the neutral image on every tab; image 1 marks only the selected one.
                foreach (TabPage tp in tabControl1.TabPages)
                    tp.ImageIndex = 0;
                foreach (TabPage tp in tabControl2.TabPages)
                    tp.ImageIndex = 0;

                // Reads the registry Run entry and lays out the status row; the returned flag is
                // not needed here.
                checkRunWithWindows();
            }
            // Range check keeps an out-of-range page argument from throwing; such values leave the
            // current tab selected.
            if (page > -1 && page < tabControl1.TabCount)
                tabControl1.SelectedIndex = page;
            tabControl1.SelectedTab.ImageIndex = 1;

            // The index was 1 from the constructor, so the change handler fires. The image is also
            // set directly so the marker holds even when no change event occurs.
            tabControl2.SelectedIndex = 0;
            tabControl2.SelectedTab.ImageIndex = 1;
            // The designer starts with the serial radio checked. A NETWORK config flips both
            // radios, and their CheckedChanged handlers then select inner tab 0 and finally 1.
            fillFromConfigToForm(cfg);



            // Places the delay box 10 px right of its checkbox and the "sec." label 5 px after it.
            // With the designer values Left 50 and Width 166, the box lands at 226. Both are
            // vertically centered on the checkbox.
            numericUpDownWinDelay.Left = xCheckBoxWinDelayBeforeRun.Left + xCheckBoxWinDelayBeforeRun.Width + 10;

            labelWinSec.Left = numericUpDownWinDelay.Left + numericUpDownWinDelay.Width + 5;
            numericUpDownWinDelay.Top = xCheckBoxWinDelayBeforeRun.Top + xCheckBoxWinDelayBeforeRun.Height / 2 - numericUpDownWinDelay.Height / 2;
            labelWinSec.Top = xCheckBoxWinDelayBeforeRun.Top + xCheckBoxWinDelayBeforeRun.Height / 2 - labelWinSec.Height / 2;

            // Runs last and replaces the designer's placeholder items in the server IP list with
            // real local addresses.
            fillIP();
        }

        private void fillIP()
        {
            comboBoxServerIP.Items.Clear();
            foreach (var netif in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (var pr in netif.GetIPProperties().UnicastAddresses)
                {
                    // IPv6 addresses are skipped; only InterNetwork (IPv4) is listed.
                    if (pr.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        comboBoxServerIP.Items.Add(pr.Address.ToString());
                    }
                }
            }
            addtoComboIfNotExists("127.0.0.1");
            addtoComboIfNotExists("0.0.0.0");
            comboBoxServerIP.Sorted = true;
        }

        /// <summary>
        /// Linear scan with exact, case-sensitive string comparison; the value is added only when
        /// no existing item's ToString matches.
        /// </summary>
        private void addtoComboIfNotExists(string v)
        {
            bool ok = false;
            foreach (var item in comboBoxServerIP.Items)
            {
                if (item.ToString() == v)
                {
                    ok = true;
                    break;
                }
            }
            if (!ok)
                comboBoxServerIP.Items.Add(v);
        }

        /// <summary>
        /// Shows whether the autostart registry value exists, with a check or delete icon, and
        /// returns that state. The icon, its label and the "Current status:" label are then
        /// realigned into one row.
        /// </summary>
        private bool checkRunWithWindows()
        {
            bool ok = false;

            if (hamlibIsRunningWithWinodws())
            {
                labelWinStartStat.Text = LANG.Lang.getText(this, "isRunningWithWin", "Hamlib is running with Windows start");
                panelWinStat.BackgroundImage = PelvaLio.Properties.Resources.Very_Small_Symbol_Check;
                ok = true;
            }
            else
            {
                labelWinStartStat.Text = LANG.Lang.getText(this, "isntRunningWithWin", "Hamlib not running with Windows start");
                panelWinStat.BackgroundImage = PelvaLio.Properties.Resources.Very_Small_Symbol_Delete;
            }
            // The icon is a square about a third taller than the label. A 20 px label gives 20 +
            // 20/3 = 26 px, with integer division.
            panelWinStat.Width = labelWinStartStat.Height + labelWinStartStat.Height / 3;
            panelWinStat.Height = panelWinStat.Width;
            // Each position depends on the previous one: the label's Top, then the icon's Left
            // beside the caption, then the icon's Top centered on the label, then the label's Left
            // after the icon. Reordering these lines would use stale coordinates.
            labelWinStartStat.Top = (labelWinCurrentRunWithStatus.Top + (labelWinCurrentRunWithStatus.Height - labelWinStartStat.Height) / 2);
            panelWinStat.Left = labelWinCurrentRunWithStatus.Left + labelWinCurrentRunWithStatus.Width + 6;
            panelWinStat.Top = labelWinStartStat.Top + (labelWinStartStat.Height - panelWinStat.Height) / 2;
            labelWinStartStat.Left = panelWinStat.Left + panelWinStat.Width + 6;
            return ok;
        }

        /// <summary>
        /// Looks only for a value named HamLibStarter under the current user's Run key. Any
        /// exception is logged and reported as false; this includes a missing key, for which
        /// OpenSubKey returns null.
        /// </summary>
        private bool hamlibIsRunningWithWinodws()
        {
            try
            {
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                if (key.GetValue("HamLibStarter") != null)
                {
                    key.Close();
                    return true;
                }
                else
                {
                    key.Close();
                    return false;
                }
            }
            catch (Exception w)
            {
                Log.AddException(w);
            }
            return false;
        }

        /// <summary>
        /// Fills a combo with ComName entries for every port from SerialPort.GetPortNames. Names
        /// are sorted as strings, so COM10 precedes COM2. Each WMI Win32_SerialPort device's ID and
        /// caption is then offered to every entry through tryUpdate.
        /// </summary>
        private void fillComPort(ComboBox comboBoxCom)
        {

            string[] ArrayComPortsNames = SerialPort.GetPortNames();
            comboBoxCom.Items.Clear();
            if (ArrayComPortsNames != null)
            {
                // One wrapper per port name; the array length equals the number of ports, so zero
                // ports gives an empty list.
                var comList = new SerialPortConfig.ComName[ArrayComPortsNames.Length];

                Array.Sort(ArrayComPortsNames);
                for (int i = 0; i < ArrayComPortsNames.Length; i++)
                    comList[i] = new SerialPortConfig.ComName(ArrayComPortsNames[i]);

                // A WMI failure is only logged, and the ports are still added with their plain
                // names.
                try
                {
                    var searcher = new ManagementObjectSearcher("SELECT * FROM WIN32_SerialPort");
                    foreach (ManagementObject device in searcher.Get())
                    {
                        string devId = device.GetPropertyValue("DeviceID").ToString();
                        string nam = device.GetPropertyValue("Caption").ToString();
                        for (int i = 0; i < comList.Length; i++)
                        {
                            comList[i].tryUpdate(devId, nam);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Without WMI (Mono) the ports are listed without their captions.
                    Log.AddException(e);
                }
                // Added after the WMI pass, so any caption updates are already in the entries.
                comboBoxCom.Items.AddRange(comList);


            }
        }

        /// <summary>
        /// Resets every tab's image and marks only the selected one, keeping exactly one tab
        /// flagged.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (TabPage tp in tabControl1.TabPages)
                tp.ImageIndex = 0;
            tabControl1.SelectedTab.ImageIndex = 1;
        }

        /// <summary>
        /// Same single-marker rule as the outer tabs, applied to the inner connection tabs.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (TabPage tp in tabControl2.TabPages)
                tp.ImageIndex = 0;
            tabControl2.SelectedTab.ImageIndex = 1;
        }

        /// <summary>
        /// Runs the selected rigctld with -l and no window, reading standard output and error to
        /// the end before waiting for exit. Standard output is written to hamlibRigs.txt in the
        /// data folder. The model list is then reloaded with no preselected ID or name, whether or
        /// not the run succeeded.
        /// </summary>
        private void xButtonGetModelsFromHamlib_Click(object sender, EventArgs e)
        {
            errorProvider1.Clear();
            // An empty path or a missing file stops here with an error marker on the path box,
            // before any process is started.
            if (xTextHamLibFile.isTextEmpty || !File.Exists(xTextHamLibFile.Text))
            {
                errorProvider1.SetError(xTextHamLibFile, LANG.Lang.getText(this, "noHamlibLibrary", "Hamlib file not found. Download it and/or update the path."));
                return;
            }
            try
            {
                string fileName = xTextHamLibFile.Text;
                string outFile = PROCKI.addFolderSeparator(datafolder) + "hamlibRigs.txt";
                ProcessStartInfo info = new ProcessStartInfo
                {
                    FileName = fileName,
                    Arguments = "-l",            // komenda + argumenty
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                };
                try
                {
                    using (Process process = new Process { StartInfo = info })
                    {
                        process.Start();

                        string output = process.StandardOutput.ReadToEnd();
                        string errors = process.StandardError.ReadToEnd();

                        process.WaitForExit();

                        File.WriteAllText(outFile, output);
                    }
                }
                catch (Exception w)
                {
                    Log.AddException(w);
                    errorProvider1.SetError(xTextHamLibFile, LANG.Lang.getText(this, "hamlibLibraryRunErr", "Error running hamlib library"));

                }
            }
            catch (Exception w)
            {
                Log.AddException(w);
                errorProvider1.SetError(xTextHamLibFile, LANG.Lang.getText(this, "hamlibLibraryRunErr", "Error running hamlib library"));
            }
            // Runs after both success and failure, so the combo is refilled from whatever the
            // models file now holds.
            cfg.fillRigModels(comboBoxRigModel, "", "");
        }

        /// <summary>
        /// Outside Wine, index 0 is the serial-parameters tab.
        /// </summary>
        private void xRadioButtonSerialConnected_CheckedChanged(object sender, EventArgs e)
        {
            tabControl2.SelectedIndex = 0;
        }

        /// <summary>
        /// Outside Wine, index 1 is the network-parameters tab.
        /// </summary>
        private void xRadioButtonNetworkConnected_CheckedChanged(object sender, EventArgs e)
        {
            tabControl2.SelectedIndex = 1;
        }

        private void xButtonCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it without saving.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Builds the string in a throwaway config. checkServerValues(true) skips the library-file
        /// and parameter-string checks, so a string can be generated before either exists. The
        /// result only fills the text box.
        /// </summary>
        private void xButtonGenerate_Click(object sender, EventArgs e)
        {
            var hlc = new HamLibServerConfig(PROCKI.exePathB + "DATA");
            if (checkServerValues(true))
            {
                fillFromFormToConfig(hlc);
                xTextParameterString.Text = hlc.generateParameterString();
            }
        }

        /// <summary>
        /// The IP field is a plain Control so both a ComboBox and a text box can be checked. IP and
        /// port are validated independently, and both errors can appear at once.
        /// </summary>
        private bool checkIPAndPort(Control IPxText, XText PortxText)
        {
            bool ok = true;
            if (string.IsNullOrEmpty(IPxText.Text))
            {
                errorProvider1.SetError(IPxText, LANG.Lang.getText(this, "Err1", "IP can't be empty"));
                ok = false;
            }
            else
            {
                IPAddress adr;
                if (!IPAddress.TryParse(IPxText.Text, out adr))
                {
                    errorProvider1.SetError(IPxText, LANG.Lang.getText(this, "Err3", "IP adress is invalid"));
                    ok = false;
                }
            }
            if (PortxText.isTextEmpty)
            {
                errorProvider1.SetError(PortxText, LANG.Lang.getText(this, "Err2", "Port can't be empty"));
                ok = false;
            }
            else
            {
                if (!PortIsOK(PortxText))
                {
                    errorProvider1.SetError(PortxText, LANG.Lang.getText(this, "Err4", "Port must be a number from 1 to 65535"));
                    ok = false;
                }
            }

            return ok;
        }

        /// <summary>
        /// Accepts only integers 1 through 65535: "7820" passes, while "0", "65536" and "abc" fail.
        /// </summary>
        private bool PortIsOK(XText x)
        {
            int iport;
            if (int.TryParse(x.Text, out iport) && iport > 0 && iport < 65536)
            {
                return true;
            }
            return false;
        }



        /// <summary>
        /// Clears old markers, then checks every field and collects all errors instead of stopping
        /// at the first. onlyForParameters skips the library-file and parameter-string checks; the
        /// file check is also skipped under Wine.
        /// </summary>
        private bool checkServerValues(bool onlyForParameters)
        {
            bool ok = true;

            errorProvider1.Clear();

            if (!onlyForParameters && WineHelper.runInWine == false)
            {
                if (xTextHamLibFile.isTextEmpty || !File.Exists(xTextHamLibFile.Text))
                {
                    errorProvider1.SetError(xTextHamLibFile, LANG.Lang.getText(this, "noHamlibLibrary", "Hamlib file not found. Download it and/or update the path."));
                    ok = false;
                }
            }
            if (string.IsNullOrEmpty(comboBoxRigModel.Text))
            {
                errorProvider1.SetError(comboBoxRigModel, LANG.Lang.getText(this, "Err5", "Select Rig Model"));
                ok = false;
            }

            // Only the active connection type is validated: serial port settings, or the radio's
            // network IP and port.
            if (xRadioButtonSerialConnected.Checked)
            {
                if (string.IsNullOrEmpty(comboBoxComPorts.Text))
                {
                    errorProvider1.SetError(comboBoxComPorts, LANG.Lang.getText(this, "Err6", "Select serial port"));
                    ok = false;
                }

                // The CI-V address is optional; only its characters are checked when present.
                if (!checkStringAllowEmpty(xTextICOM))
                    ok = false;

                if (string.IsNullOrEmpty(comboBoxDataCarrier.Text))
                {
                    errorProvider1.SetError(comboBoxDataCarrier, LANG.Lang.getText(this, "Err8", "Select Data Carrier"));
                    ok = false;
                }
                else if (!checkStringAllowEmpty(comboBoxDataCarrier))
                    ok = false;

                if (string.IsNullOrEmpty(comboBoxBaudRate.Text))
                {
                    errorProvider1.SetError(comboBoxBaudRate, LANG.Lang.getText(this, "Err9", "Select Baud Rate"));
                    ok = false;
                }
                else if (!checkStringAllowEmptyNumber(comboBoxBaudRate))
                    ok = false;

                if (string.IsNullOrEmpty(comboBoxStopBits.Text))
                {
                    errorProvider1.SetError(comboBoxStopBits, LANG.Lang.getText(this, "Err10", "Select Stop Bits"));
                    ok = false;
                }
                else if (!checkStringAllowEmptyNumber(comboBoxStopBits))
                    ok = false;

            }
            else if (!checkIPAndPort(xTextRadioIP, xTextRadioPort))
            {
                ok = false;
            }

            // Server IP and port are checked only when defaults are off, the same condition that
            // enables panelServer.
            if (!xCheckBoxDefaultIP.Checked && !checkIPAndPort(comboBoxServerIP, xTextServerPort))
            {
                ok = false;
            }

            if (string.IsNullOrEmpty(comboBoxPTT.Text))
            {
                errorProvider1.SetError(comboBoxPTT, LANG.Lang.getText(this, "Err11", "Select PTT"));
                ok = false;
            }
            else if (!checkStringAllowEmpty(comboBoxPTT))
                ok = false;

            // OK, Run and Stop require a parameter string. Its character check runs only outside
            // Wine.
            if (!onlyForParameters)
            {
                if (string.IsNullOrEmpty(xTextParameterString.Text))
                {
                    errorProvider1.SetError(xTextParameterString, labelEnterParameters.Text);
                    ok = false;
                }
                else if (WineHelper.runInWine == false && WineHelper.pathHaveInvalidChars(xTextParameterString.Text))
                {
                    errorProvider1.SetError(xTextParameterString, LANG.Lang.getText(this, "Err12", "Parameters have invalid characters"));
                    ok = false;
                }
            }

            // Any failure brings the server tab forward, where the error markers sit.
            if (!ok)
                tabControl1.SelectedTab = tabPageServer;

            return ok;
        }

        /// <summary>
        /// Empty text passes. The invalid-character test runs only outside Wine, and its error
        /// marker goes on the given control.
        /// </summary>
        private bool checkStringAllowEmpty(Control xText)
        {
            string text = xText.Text;
            if (string.IsNullOrEmpty(text)) return true;

            if (WineHelper.runInWine == false && WineHelper.pathHaveInvalidChars(text))
            {
                errorProvider1.SetError(xText, LANG.Lang.getText(this, "Err7", "Enter correct string without spaces and specials characters"));
                return false;
            }
            return true;
        }
        /// <summary>
        /// Unlike checkStringAllowEmpty, the character check runs under Wine too. The converted
        /// text must parse as a number, e.g. "9600" or "1.5".
        /// </summary>
        private bool checkStringAllowEmptyNumber(Control xText)
        {
            string text = xText.Text;
            if (string.IsNullOrEmpty(text)) return true;

            if (WineHelper.pathHaveInvalidChars(text))
            {
                errorProvider1.SetError(xText, LANG.Lang.getText(this, "Err7", "Enter correct string without spaces and specials characters"));
                return false;
            }
            // double.TryParse uses the current culture's separators, so the text is first passed
            // through PROCKI.ConvDotToDecimalSep.
            text = PROCKI.ConvDotToDecimalSep(text);
            double d;
            if (!double.TryParse(text, out d))
            {
                errorProvider1.SetError(xText, LANG.Lang.getText(this, "Err9", "Field must be a number"));
                return false;
            }

            return true;
        }


        /// <summary>
        /// Copies the config into the controls. List selections are matched by model ID and by COM
        /// name, case-insensitively. A port that is not present is typed into the combo text
        /// instead, so stored values survive even when the device is absent.
        /// </summary>
        private void fillFromConfigToForm(HamLibServerConfig hlc)
        {
            xRadioButtonWinStartKill.Checked = hlc.winRunKillProcessIfExists;
            // The two start-mode radios are complementary; exactly one ends up checked.
            xRadioButtonWinStartDoNothing.Checked = !xRadioButtonWinStartKill.Checked;
            xCheckBoxWinStartExit.Checked = hlc.winRunCloseAfterJobsDone;
            xCheckBoxSoftwareAfterHamlib.Checked = hlc.winRunSoftwareAfterHamlib;
            xTextRunSoftwareAfter.Text = hlc.winRunSoftwareAfterHamlibFile;
            xCheckBoxWinShowRunningWindow.Checked = hlc.winRunShowRunningWindow;
            xCheckBoxWinShowDelayTime.Checked = hlc.winRunShowDelayTime;
            xCheckBoxWinShowRunningInfo.Checked = hlc.winRunShowRunningInfo;
            xCheckBoxWinShowErrors.Checked = hlc.winRunShowErrors;
            xCheckBoxWinDelayBeforeRun.Checked = hlc.winRunDelayBeforeRun;
            // NumericUpDown throws when the value is outside its range (Minimum 5, default Maximum
            // 100), so the stored delay must lie within 5..100.
            numericUpDownWinDelay.Value = hlc.winRunDelay;

            xTextHamLibFile.Text = hlc.libraryFile;

            for (int i = 0; i < comboBoxRigModel.Items.Count; i++)
            {
                // Every item is cast to rigModels. When no ID matches, the current selection is
                // left unchanged.
                if (((HamLibServerConfig.rigModels)comboBoxRigModel.Items[i]).Id == hlc.rigModelID)
                {
                    comboBoxRigModel.SelectedIndex = i;
                    break;
                }
            }
            // Anything other than NETWORK is shown as serial.
            if (hlc.connectionType == HamLibServerConfig.HamlibConnectionType.NETWORK)
            {
                xRadioButtonSerialConnected.Checked = false;
                xRadioButtonNetworkConnected.Checked = true;
            }
            else
            {
                xRadioButtonNetworkConnected.Checked = false;
                xRadioButtonSerialConnected.Checked = true;
            }

            bool b = false;
            for (int i = 0; i < comboBoxComPorts.Items.Count; i++)
            {
                if (((SerialPortConfig.ComName)comboBoxComPorts.Items[i]).COM.Equals(hlc.serialPort, StringComparison.OrdinalIgnoreCase))
                {
                    b = true;
                    comboBoxComPorts.SelectedIndex = i;
                    break;
                }
            }
            // Keeps a stored port such as an unplugged COM7 visible as text even though no list
            // item matches it.
            if (!b) comboBoxComPorts.Text = hlc.serialPort;
            xTextICOM.Text = hlc.ICOMciv;
            comboBoxDataCarrier.Text = hlc.dataCarrier;
            comboBoxBaudRate.Text = hlc.baudRate;
            comboBoxStopBits.Text = hlc.stopBits;
            xCheckBoxDTR.Checked = hlc.DTR;
            xCheckBoxRTS.Checked = hlc.RTS;
            xTextRadioIP.Text = hlc.radioNetConnectedIP;
            xTextRadioPort.Text = hlc.radioNetConnectedPort;
            comboBoxServerIP.Text = hlc.serverIP;
            xTextServerPort.Text = hlc.serverPort;
            xCheckBoxDefaultIP.Checked = hlc.serverUseDefaultIPAndPort;
            // An empty stored PTT port selects the blank entry inserted by the constructor.
            if (string.IsNullOrEmpty(hlc.PTTPort))
                comboBoxPTTPort.SelectedIndex = 0;
            else
            {
                b = false;
                // Preselects the blank entry so a failed search does not leave an earlier
                // selection; an unmatched port is then typed as text.
                comboBoxPTTPort.SelectedIndex = 0;
                for (int i = 0; i < comboBoxPTTPort.Items.Count; i++)
                {
                    if (((SerialPortConfig.ComName)comboBoxPTTPort.Items[i]).COM.Equals(hlc.PTTPort, StringComparison.OrdinalIgnoreCase))
                    {
                        b = true;
                        comboBoxPTTPort.SelectedIndex = i;
                        break;
                    }
                }
                if (!b)
                    comboBoxPTTPort.Text = hlc.PTTPort;
            }

            comboBoxPTT.Text = hlc.PTTMode;
            xTextParameterString.Text = hlc.parameters;
        }

        /// <summary>
        /// Reverse of fillFromConfigToForm. Ports, data carrier and PTT mode pass through
        /// HamLibServerConfig.normalizeParameter, with true for the two port fields. Baud rate,
        /// stop bits and the CI-V text are stored as typed.
        /// </summary>
        private void fillFromFormToConfig(HamLibServerConfig hlc)
        {
            hlc.winRunKillProcessIfExists = xRadioButtonWinStartKill.Checked;
            hlc.winRunCloseAfterJobsDone = xCheckBoxWinStartExit.Checked;
            hlc.winRunSoftwareAfterHamlib = xCheckBoxSoftwareAfterHamlib.Checked;
            hlc.winRunSoftwareAfterHamlibFile = xTextRunSoftwareAfter.Text;
            hlc.winRunShowRunningWindow = xCheckBoxWinShowRunningWindow.Checked;
            hlc.winRunShowDelayTime = xCheckBoxWinShowDelayTime.Checked;
            hlc.winRunShowRunningInfo = xCheckBoxWinShowRunningInfo.Checked;
            hlc.winRunShowErrors = xCheckBoxWinShowErrors.Checked;
            hlc.winRunDelayBeforeRun = xCheckBoxWinDelayBeforeRun.Checked;
            // The box has no decimal places, so the cast to int keeps the whole value.
            hlc.winRunDelay = (int)numericUpDownWinDelay.Value;


            hlc.libraryFile = xTextHamLibFile.Text;

            // Cleared first so that no selection stores empty ID and name rather than stale ones.
            hlc.rigModelID = "";
            hlc.rigModelName = "";
            if (comboBoxRigModel.SelectedIndex > -1)
            {
                var rM = (HamLibServerConfig.rigModels)(comboBoxRigModel.Items[comboBoxRigModel.SelectedIndex]);
                hlc.rigModelID = rM.Id;
                hlc.rigModelName = rM.name;
            }
            if (xRadioButtonNetworkConnected.Checked)
            {
                hlc.connectionType = HamLibServerConfig.HamlibConnectionType.NETWORK;
            }
            else
            {
                hlc.connectionType = HamLibServerConfig.HamlibConnectionType.SERIAL;
            }
            hlc.serialPort = HamLibServerConfig.normalizeParameter(comboBoxComPorts.Text, true);
            hlc.ICOMciv = xTextICOM.Text;
            hlc.dataCarrier = HamLibServerConfig.normalizeParameter(comboBoxDataCarrier.Text);
            hlc.baudRate = comboBoxBaudRate.Text;
            hlc.stopBits = comboBoxStopBits.Text;
            hlc.DTR = xCheckBoxDTR.Checked;
            hlc.RTS = xCheckBoxRTS.Checked;

            hlc.radioNetConnectedIP = xTextRadioIP.Text;
            hlc.radioNetConnectedPort = xTextRadioPort.Text;

            hlc.serverIP = comboBoxServerIP.Text;
            hlc.serverPort = xTextServerPort.Text;
            hlc.serverUseDefaultIPAndPort = xCheckBoxDefaultIP.Checked;

            hlc.PTTPort = HamLibServerConfig.normalizeParameter(comboBoxPTTPort.Text, true);
            hlc.PTTMode = HamLibServerConfig.normalizeParameter(comboBoxPTT.Text);
            hlc.parameters = xTextParameterString.Text;
        }

        /// <summary>
        /// Full validation, then the form is written into the loaded config and a string is
        /// generated from it. When that string differs from the stored one, the user chooses: keep
        /// it, replace it, or return to the server tab without saving. Only then are SAVE and
        /// DialogResult OK reached.
        /// </summary>
        private void xButtonOK_Click(object sender, EventArgs e)
        {
            if (!checkServerValues(false))
                return;

            fillFromFormToConfig(cfg);
            string nowGenStr = cfg.generateParameterString();
            // The comparison ignores case, so strings differing only in letter case count as
            // matching and no question is asked.
            if (!nowGenStr.Equals(cfg.parameters, StringComparison.OrdinalIgnoreCase))
            {
#pragma warning disable CS0618 // Type or member is obsolete
                var res = FastQuestion.ShowQuestion(LANG.Lang.getText(this, "ParametersNotFit", "The given parameter string does not match the set configuration."),
                    LANG.Lang.WARNING, ImageType.Question, IloscPrzyciskow.TRZY,
                    LANG.Lang.getText(this, "ParametersNotFitOK", "Yes, I know. Leave it as is."),
                    LANG.Lang.getText(this, "ParametersNotFitFixIt", "Oh.. Generate a matching parameter string."),
                    LANG.Lang.getText(this, "ParametersNotFitCancel", "Cancel. I'll check it out some more."));
#pragma warning restore CS0618 // Type or member is obsolete
                switch (res)
                {
                    // First button keeps the hand-edited string.
                    case FastQuestionResult.btn1: break;
                    case FastQuestionResult.btn2:
                        cfg.parameters = nowGenStr;
                        break;
                    // Cancel, or closing the question any other way, aborts OK without saving.
                    default:
                        tabControl1.SelectedTab = tabPageServer;
                        return;

                }
            }
            cfg.SAVE();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Fills the box with an executable from the running program's folder, only when that file
        /// exists; otherwise the text stays unchanged.
        /// </summary>
        private void xButtonSetForRigAndLog_Click(object sender, EventArgs e)
        {
            var p1 = PROCKI.addFolderSeparator(Path.GetDirectoryName(Application.ExecutablePath)) + "DorneTo.exe";
            if (File.Exists(p1))
                xTextRunSoftwareAfter.Text = p1;
        }

        /// <summary>
        /// Reuses openFileDialog1 with its own filter, like the rigctld search. When the box is
        /// empty, it starts in PROCKI.exePath.
        /// </summary>
        private void xButton1_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "Pliki EXE|*.exe|Wszystkie pliki|*.*";

            openFileDialog1.FileName = xTextRunSoftwareAfter.Text;
            if (String.IsNullOrEmpty(xTextRunSoftwareAfter.Text))
            {
                openFileDialog1.InitialDirectory = PROCKI.exePath;
            }
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                xTextRunSoftwareAfter.Text = openFileDialog1.FileName;
            }
        }
        /// <summary>
        /// The status row is re-read from the registry after the change, so it shows the actual
        /// outcome.
        /// </summary>
        private void xButtonWinSetRunWith_Click(object sender, EventArgs e)
        {
            HamLibStarter.Program.setWindowsRunning();
            checkRunWithWindows();
        }

        /// <summary>
        /// As with setting, the displayed status comes from the registry, not from this click.
        /// </summary>
        private void xButtonWinClearRunWith_Click(object sender, EventArgs e)
        {
            HamLibStarter.Program.clearWindowsRunning();
            checkRunWithWindows();
        }

        /// <summary>
        /// Starts the file elevated and blocks until it exits, returning its exit code. A cancelled
        /// elevation prompt returns -1; any other Win32Exception is logged and rethrown to the
        /// caller.
        /// </summary>
        public int RunAsAdmin(string fileName, string arguments = "")
        {
            var psi = new ProcessStartInfo
            {
                FileName = fileName,
                Arguments = arguments,
                Verb = "runas",              // podniesienie uprawnień
                UseShellExecute = true,      // konieczne dla Verb="runas"
                WindowStyle = ProcessWindowStyle.Normal
            };

            try
            {
                using (var proc = Process.Start(psi))
                {
                    proc.WaitForExit();
                    return proc.ExitCode;
                }
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                Log.AddException(ex);
                // kod 1223 oznacza, że użytkownik anulował UAC
                if (ex.NativeErrorCode == 1223)
                    return -1;
                throw;
            }
        }

        /// <summary>
        /// Shows "..." and pumps messages so it paints before the work. A valid configuration is
        /// then written into a fresh config, whose killServer runs before startServer so a running
        /// instance is replaced.
        /// </summary>
        private void xButtonRunServer_Click(object sender, EventArgs e)
        {
            labelStat2.Text = "...";
            Application.DoEvents();
            if (!checkServerValues(false))
            {
                labelStat2.Text = LANG.Lang.getText(this, "Err15", "Error in configuration");
                return;
            }
            var hlc = new HamLibServerConfig(PROCKI.exePathB + "DATA");

            fillFromFormToConfig(hlc);
            hlc.killServer();
            hlc.startServer();
        }

        /// <summary>
        /// Needs the same full validation as Run; the stop goes through killServer on a fresh
        /// config filled from the form.
        /// </summary>
        private void xButtonStopServer_Click(object sender, EventArgs e)
        {
            labelStat2.Text = "...";
            Application.DoEvents();
            if (!checkServerValues(false))
            {
                labelStat2.Text = LANG.Lang.getText(this, "Err15", "Error in configuration");
                return;
            }
            var hlc = new HamLibServerConfig(PROCKI.exePathB + "DATA");

            fillFromFormToConfig(hlc);
            hlc.killServer();
            hlc.killServer();
        }

        /// <summary>
        /// KeyPreview is set on the form, so F1 reaches this handler even when a child control has
        /// focus. Any Alt, Ctrl or Shift modifier suppresses it.
        /// </summary>
        private void FormHamLibServerConfig_KeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Alt && !e.Control && !e.Shift)
            {
                if (e.KeyCode == Keys.F1)
                    linkLabelLoTW_LinkClicked(null, null);
            }
        }

        /// <summary>
        /// When defaults are chosen the server IP and port are disabled, and checkServerValues
        /// skips them in the same case.
        /// </summary>
        private void xCheckBoxDefaultIP_CheckedChanged(object sender, EventArgs e)
        {
            panelServer.Enabled = !xCheckBoxDefaultIP.Checked;
        }
    }
}
