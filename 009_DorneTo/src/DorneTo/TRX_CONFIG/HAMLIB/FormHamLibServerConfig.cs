using SelvaRa;
using ElfroHTTP_SMTP;
using ElfroMessageBoxes;
using ElfroMessageBoxes.Properties;
using CydeVo;
using HamLibStarter.Properties;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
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
    /// <summary>
    /// Settings dialog for the hamlib server. It edits a HamLibServerConfig, starts and stops the
    /// server with the unsaved form values, and toggles autostart through an elevated helper.
    /// </summary>
    public class FormHamLibServerConfig : MyFormBase
    {
        private HamLibServerConfig cfg;
        private HamLibStarter.FormHamLibStarter f;
        private string datafolder;
        /// <summary>
        /// -1 keeps the designer's default tab; otherwise it is an index into tabControl1.
        /// </summary>
        int page = -1;
        private IContainer components;
        private Panel panel1;
        private Label labelInfo;
        private XText xTextHamLibFile;
        private Label labelPath;
        private XButton xButtonCancel;
        private XButton xButtonOK;
        private XButton xButtonGetModelsFromHamlib;
        private XText xTextParameterString;
        private TabControl tabControl1;
        private TabPage tabPageServer;
        private XButton xButtonSearch;
        private LinkLabel linkLabelOnlineHelp;
        private ComboBox comboBoxRigModel;
        private Label labelRigModel;
        private OpenFileDialog openFileDialog1;
        private ImageList imageList1;
        private Label labelWine;
        private ErrorProvider errorProvider1;
        private XRadioButton xRadioButtonNetworkConnected;
        private XRadioButton xRadioButtonSerialConnected;
        private TabControl tabControl2;
        private TabPage tabPageSerial;
        private TabPage tabPageNetwork;
        private XLabel2 labelServerIpAdress;
        private XLabel2 labelServerIpPort;
        private XText xTextRadioPort;
        private XText xTextRadioIP;
        private XCheckBox xCheckBoxDTR;
        private XCheckBox xCheckBoxRTS;
        private ComboBox comboBoxDataCarrier;
        private Label labelDataCarrier;
        private XText xTextICOM;
        private Label labelForceIcom;
        private ComboBox comboBoxComPorts;
        private Label labelPortCom;
        private ComboBox comboBoxStopBits;
        private Label labelStopBits;
        private ComboBox comboBoxBaudRate;
        private Label labelBaudRate;
        private ComboBox comboBoxPTTPort;
        private Label label5;
        private XButton xButtonGenerate;
        private Label labelEnterParameters;
        private Label labelParameters;
        private ComboBox comboBoxPTT;
        private Label label1;
        private TabPage tabPagePTT;
        private TabPage tabPageRunWithWin;
        private Label labelWinAdminRequired;
        private Label labelWinCurrentRunWithStatus;
        private XButton xButtonWinClearRunWith;
        private XButton xButtonWinSetRunWith;
        private Label labelWinSec;
        private NumericUpDown numericUpDownWinDelay;
        private XCheckBox xCheckBoxWinDelayBeforeRun;
        private XCheckBox xCheckBoxWinShowRunningInfo;
        private XCheckBox xCheckBoxWinShowDelayTime;
        private XCheckBox xCheckBoxWinShowRunningWindow;
        private XCheckBox xCheckBoxWinShowErrors;
        private Label labelWinHamLibRunWith;
        private Label labelWinInfo;
        private Panel panel4;
        private Panel panel5;
        private Panel panelWinStat;
        private Label labelWinStartStat;
        private XButton xButton1;
        private XText xTextRunSoftwareAfter;
        private XCheckBox xCheckBoxSoftwareAfterHamlib;
        private Label labelWinInfo2;
        private XCheckBox xCheckBoxWinStartExit;
        private XRadioButton xRadioButtonWinStartDoNothing;
        private XRadioButton xRadioButtonWinStartKill;
        private XButton xButtonStopServer;
        private XButton xButtonRunServer;
        private Label labelStat2;
        private Label xCheckBoxHamLibServer;
        private XCheckBox xCheckBoxCheckRun;
        private XButton xButtonSetForRigAndLog;
        private Panel panelServer;
        private XText xTextServerPort;
        private XLabel2 labelServerPort;
        private XLabel2 labelServerIP;
        private ComboBox comboBoxServerIP;
        private XCheckBox xCheckBoxDefaultIP;

        public FormHamLibServerConfig(string dataFolder, int Page = -1, HamLibStarter.FormHamLibStarter formHamLibStarter = null)
        {
            // cfg is loaded before InitializeComponent. Rig models are filled only after the
            // controls exist.
            f = formHamLibStarter;
            page = Page;
            datafolder = dataFolder;
            cfg = new HamLibServerConfig(dataFolder);
            InitializeComponent();
            FontSizes.setFormFontSize(this, components);
            LANG.Lang.setLanguage(this, components);
            xButtonCancel.Text = LANG.Lang.CANCEL;
            xButtonOK.Text = LANG.Lang.OK;

            fillComPort(comboBoxComPorts);
            fillComPort(comboBoxPTTPort);
            // Insert after fillComPort, because that method clears the list. fillFromConfigToForm
            // relies on index 0 being this blank entry.
            comboBoxPTTPort.Items.Insert(0, new CydeVo.SerialPortConfig.ComName(""));

            labelWine.Visible = HamLibStarter.Program.runInWine;
            xButtonGetModelsFromHamlib.Visible = !HamLibStarter.Program.runInWine;

            foreach (TabPage tp in tabControl1.TabPages)
            {
                tp.Text += "   ";
            }
            foreach (TabPage tp in tabControl2.TabPages)
            {
                tp.Text += "   ";
            }

            xTextHamLibFile.Text = cfg.libraryFile;
            cfg.fillRigModels(comboBoxRigModel, cfg.rigModelID, cfg.rigModelName);
        }

        private void linkLabelLoTW_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            WineHelper.showInWebBrowser(LANG.Lang.getText(this, "OnlineHelp", "https://help.example/index.php/en/rig-2/#ServerConfig"));
        }

        private void xButtonSearch_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "Plik rigctld.exe|*rigctld.exe|Pliki EXE|*.exe|Wszystkie pliki|*.*";
            openFileDialog1.FileName = xTextHamLibFile.Text; ;

            if (String.IsNullOrEmpty(xTextHamLibFile.Text))
            {
                // With no path given, the dialog starts in the hamlib folder that matches the
                // bitness of the running process.
                openFileDialog1.InitialDirectory = PROCKI.exePathB + (Environment.Is64BitProcess ? @"hamlib_64" : "hamlib_32") + @"\bin";
            }

            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                xTextHamLibFile.Text = openFileDialog1.FileName;
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Icon = HamLibStarter.Program.Icon;
        }

        private void FormHamLibConfig_Load(object sender, EventArgs e)
        {
            PROCKI.CenterFormToParentForm(this, f, true);
            // Under Wine the autostart tab is removed and the registry is never read. The page
            // check below runs after the removal, so a page index for that tab is ignored.
            if (HamLibStarter.Program.runInWine)
            {
                tabControl1.TabPages.Remove(tabPageRunWithWin);
            }
            else
            {
                foreach (TabPage tp in tabControl1.TabPages)
                {
                    tp.ImageIndex = 0;
                }
                foreach (TabPage tp in tabControl2.TabPages)
                {
                    tp.ImageIndex = 0;
                }

                checkRunWithWindows();
            }
            // Page -1, or an index past the last tab, keeps the designer's selected tab.
            if (page > -1 && page < tabControl1.TabCount)
            {
                tabControl1.SelectedIndex = page;
            }
            // Image 0 is the blank marker and image 1 the check mark; only the selected tab shows
            // the check.
            tabControl1.SelectedTab.ImageIndex = 1;

            fillFromConfigToForm(cfg);

            // Places the delay box 10 px right of its checkbox and the "sec." label 5 px after it.
            // Both are vertically centred on the checkbox: a checkbox at top 309 with height 27
            // gives a midline of 322, so a 27 px box goes at top 309.
            int w = xCheckBoxWinDelayBeforeRun.Left + xCheckBoxWinDelayBeforeRun.Width + 10;
            numericUpDownWinDelay.Left = w;
            labelWinSec.Left = w + numericUpDownWinDelay.Width + 5;

            int t2 = xCheckBoxWinDelayBeforeRun.Top + xCheckBoxWinDelayBeforeRun.Height / 2;
            numericUpDownWinDelay.Top = t2 - numericUpDownWinDelay.Height / 2;
            labelWinSec.Top = t2 - labelWinSec.Height / 2;
            fillIP();
        }

        private void fillIP()
        {
            comboBoxServerIP.Items.Clear();

            foreach (NetworkInterface network in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation ip in network.GetIPProperties().UnicastAddresses)
                {
                    if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        comboBoxServerIP.Items.Add(ip.Address.ToString());
                    }
                }
            }
            addtoComboIfNotExists("127.0.0.1");
            addtoComboIfNotExists("0.0.0.0");
            comboBoxServerIP.Sorted = true;
        }

        private void addtoComboIfNotExists(string v)
        {
            bool exist = false;
            foreach (var i in comboBoxServerIP.Items)
            {
                if (i.ToString() == v)
                {
                    exist = true;
                    break;
                }
            }
            if (!exist)
            {
                comboBoxServerIP.Items.Add(v);
            }
        }


        /// <summary>
        /// Reflects the registry state in the label and icon, and returns it. The icon is square,
        /// at 4/3 of the label height (a 20 px label gives a 26 px icon), and is vertically centred
        /// on the label row.
        /// </summary>
        private bool checkRunWithWindows()
        {
            bool isRuning = false;
            if (hamlibIsRunningWithWinodws())
            {
                labelWinStartStat.Text = LANG.Lang.getText(this, "isRunningWithWin", "Hamlib is running with Windows start");
                panelWinStat.BackgroundImage = ElfroMessageBoxes.Properties.Resources.Very_Small_Symbol_Check;
                isRuning = true;
            }
            else
            {
                labelWinStartStat.Text = LANG.Lang.getText(this, "isntRunningWithWin", "Hamlib not running with Windows start");
                panelWinStat.BackgroundImage = ElfroMessageBoxes.Properties.Resources.Very_Small_Symbol_Delete;
            }

            panelWinStat.Width = labelWinStartStat.Height + labelWinStartStat.Height / 3;
            panelWinStat.Height = panelWinStat.Width;
            labelWinStartStat.Top = labelWinCurrentRunWithStatus.Top + (labelWinCurrentRunWithStatus.Height - labelWinStartStat.Height) / 2;
            panelWinStat.Left = labelWinCurrentRunWithStatus.Left + labelWinCurrentRunWithStatus.Width + 6;
            panelWinStat.Top = labelWinStartStat.Top + (labelWinStartStat.Height - panelWinStat.Height) / 2;
            labelWinStartStat.Left = panelWinStat.Left + panelWinStat.Width + 6;

            return isRuning;
        }

        /// <summary>
        /// Autostart counts as on when a "HamLibStarter" value exists under the current user's Run
        /// key. Any exception is logged and reported as off.
        /// </summary>
        private bool hamlibIsRunningWithWinodws()
        {
            try
            {
                RegistryKey rk = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                if (rk.GetValue("HamLibStarter") != null)
                {
                    rk.Close();
                    return true;
                }
                rk.Close();
                return false;
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
            return false;
        }


        /// <summary>
        /// Port names are sorted as strings, so "COM10" lands before "COM2". WMI Win32_SerialPort
        /// captions are matched onto each item by tryUpdate; ports that WMI does not report keep
        /// the bare name.
        /// </summary>
        private void fillComPort(ComboBox comboBoxCom)
        {
            // An empty array just leaves the list empty; the null check guards only a null result.
            string[] ports = SerialPort.GetPortNames();
            comboBoxCom.Items.Clear();
            if (ports != null)
            {
                var items = new CydeVo.SerialPortConfig.ComName[ports.Length];
                System.Array.Sort(ports);

                for (int i = 0; i < ports.Length; i++)
                {
                    items[i] = new CydeVo.SerialPortConfig.ComName(ports[i]);
                }
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM WIN32_SerialPort");
                ManagementObjectCollection collection = searcher.Get();
                foreach (ManagementObject mo in collection)
                {
                    string name = mo.GetPropertyValue("DeviceID").ToString();
                    string desc = mo.GetPropertyValue("Caption").ToString();
                    for (int i = 0; i < items.Length; i++)
                    {
                        items[i].tryUpdate(name, desc);
                    }
                }
                comboBoxCom.Items.AddRange(items);
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (TabPage tp in tabControl1.TabPages)
            {
                tp.ImageIndex = 0;
            }
            tabControl1.SelectedTab.ImageIndex = 1;
        }

        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (TabPage tp in tabControl2.TabPages)
            {
                tp.ImageIndex = 0;
            }
            tabControl2.SelectedTab.ImageIndex = 1;
        }

        /// <summary>
        /// Runs the library with "-l" and writes its standard output to hamlibRigs.txt in the data
        /// folder. The model list is reloaded with no selection even when the run failed.
        /// </summary>
        private void xButtonGetModelsFromHamlib_Click(object sender, EventArgs e)
        {
            errorProvider1.Clear();
            if (xTextHamLibFile.isTextEmpty || !File.Exists(xTextHamLibFile.Text))
            {
                errorProvider1.SetError(xTextHamLibFile, LANG.Lang.getText(this, "noHamlibLibrary", "Hamlib file not found. Download it and/or update the path."));
                return;
            }
            try
            {
                string nf = xTextHamLibFile.Text;
                string nf2 = PROCKI.addFolderSeparator(datafolder) + "hamlibRigs.txt";
                ProcessStartInfo sInf = new ProcessStartInfo()
                {
                    FileName = nf,
                    Arguments = "-l",
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                };
                try
                {
                    using (Process pr = new Process
                    {
                        StartInfo = sInf
                    })
                    {
                        pr.Start();
                        string outputMessage = pr.StandardOutput.ReadToEnd() as string;
                        string errorMessage = pr.StandardError.ReadToEnd() as string;
                        pr.WaitForExit();
                        File.WriteAllText(nf2, outputMessage);
                    }
                }
                catch (System.Exception ex)
                {
                    Log.AddException(ex);
                    errorProvider1.SetError(xTextHamLibFile, LANG.Lang.getText(this, "hamlibLibraryRunErr", "Error running hamlib library"));
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                errorProvider1.SetError(xTextHamLibFile, LANG.Lang.getText(this, "hamlibLibraryRunErr", "Error running hamlib library"));
            }

            cfg.fillRigModels(comboBoxRigModel, "", "");
        }

        /// <summary>
        /// Inner tab 0 is the serial page and tab 1 the network page.
        /// </summary>
        private void xRadioButtonSerialConnected_CheckedChanged(object sender, EventArgs e)
        {
            tabControl2.SelectedIndex = 0;
        }

        private void xRadioButtonNetworkConnected_CheckedChanged(object sender, EventArgs e)
        {
            tabControl2.SelectedIndex = 1;
        }

        private void xButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void xButtonGenerate_Click(object sender, EventArgs e)
        {
            // Uses a scratch config so Generate never changes cfg; only the parameter text box is
            // updated.
            HamLibServerConfig test = new HamLibServerConfig(PROCKI.exePathB + "DATA");
            if (checkServerValues(true))
            {
                fillFromFormToConfig(test);
                xTextParameterString.Text = test.generateParameterString();
            }
        }

        /// <summary>
        /// Takes Control rather than XText, so the server IP combo box can be passed in.
        /// IPAddress.TryParse accepts IPv6 as well as IPv4. Both fields are always checked.
        /// </summary>
        private bool checkIPAndPort(Control IPxText, XText PortxText)
        {
            bool isOK = true;
            if (String.IsNullOrEmpty(IPxText.Text))
            {
                errorProvider1.SetError(IPxText, LANG.Lang.getText(this, "Err1", "IP can't be empty"));
                isOK = false;
            }
            else
            {
                IPAddress add;
                if (!IPAddress.TryParse(IPxText.Text, out add))
                {
                    errorProvider1.SetError(IPxText, LANG.Lang.getText(this, "Err3", "IP adress is invalid"));
                    isOK = false;
                }
            }
            if (PortxText.isTextEmpty)
            {
                errorProvider1.SetError(PortxText, LANG.Lang.getText(this, "Err2", "Port can't be empty"));
                isOK = false;
            }
            else
            {
                if (!PortIsOK(PortxText))
                {
                    errorProvider1.SetError(PortxText, LANG.Lang.getText(this, "Err4", "Port must be a number from 1 to 65535"));
                    isOK = false;
                }
            }
            return isOK;
        }

        /// <summary>
        /// Accepts 1 to 65535 inclusive. "0", "65536" and non-numeric text are rejected.
        /// </summary>
        private bool PortIsOK(XText x)
        {
            if (Int32.TryParse(x.Text, out int port))
            {
                if (port > 0 && port < 65536)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// With onlyForParameters true (Generate), the file-existence and parameter-string checks
        /// are skipped. Every check runs even after a failure, so all errors show at once.
        /// </summary>
        private bool checkServerValues(bool onlyForParameters)
        {
            bool isOK = true;
            errorProvider1.Clear();

            if (!onlyForParameters)
            {
                if (xTextHamLibFile.isTextEmpty || !File.Exists(xTextHamLibFile.Text))
                {
                    errorProvider1.SetError(xTextHamLibFile, LANG.Lang.getText(this, "noHamlibLibrary", "Hamlib file not found. Download it and/or update the path."));
                    isOK = false;
                }
            }

            if (String.IsNullOrEmpty(comboBoxRigModel.Text))
            {
                errorProvider1.SetError(comboBoxRigModel, LANG.Lang.getText(this, "Err5", "Select Rig Model"));
                isOK = false;
            }
            if (xRadioButtonSerialConnected.Checked)
            {
                if (String.IsNullOrEmpty(comboBoxComPorts.Text))
                {
                    errorProvider1.SetError(comboBoxComPorts, LANG.Lang.getText(this, "Err6", "Select COM port"));
                    isOK = false;
                }
                if (!checkStringAllowEmpty(xTextICOM))
                {
                    isOK = false;
                }
                if (String.IsNullOrEmpty(comboBoxDataCarrier.Text))
                {
                    errorProvider1.SetError(comboBoxDataCarrier, LANG.Lang.getText(this, "Err8", "Select Data Carrier"));
                    isOK = false;
                }
                else
                {
                    if (!checkStringAllowEmpty(comboBoxDataCarrier))
                    {
                        isOK = false;
                    }
                }
                if (String.IsNullOrEmpty(comboBoxBaudRate.Text))
                {
                    errorProvider1.SetError(comboBoxBaudRate, LANG.Lang.getText(this, "Err9", "Select Baud Rate"));
                    isOK = false;
                }
                else
                {
                    if (!checkStringAllowEmptyNumber(comboBoxBaudRate))
                    {
                        isOK = false;
                    }
                }
                if (String.IsNullOrEmpty(comboBoxStopBits.Text))
                {
                    errorProvider1.SetError(comboBoxStopBits, LANG.Lang.getText(this, "Err10", "Select Stop Bits"));
                    isOK = false;
                }
                else
                {
                    if (!checkStringAllowEmptyNumber(comboBoxStopBits))
                    {
                        isOK = false;
                    }
                }
            }
            else
            {
                if (!checkIPAndPort(xTextRadioIP, xTextRadioPort))
                {
                    isOK = false;
                }
            }

            // Listen IP and port are only validated when the default address is not used; the
            // panel is disabled in that case anyway.
            if (!xCheckBoxDefaultIP.Checked)
            {
                if (!checkIPAndPort(comboBoxServerIP, xTextServerPort))
                {
                    isOK = false;
                }
            }

            if (String.IsNullOrEmpty(comboBoxPTT.Text))
            {
                errorProvider1.SetError(comboBoxPTT, LANG.Lang.getText(this, "Err11", "Select PTT"));
                isOK = false;
            }
            else
            {
                if (!checkStringAllowEmpty(comboBoxPTT))
                {
                    isOK = false;
                }
            }
            if (!onlyForParameters)
            {
                if (String.IsNullOrEmpty(xTextParameterString.Text))
                {
                    errorProvider1.SetError(xTextParameterString, labelEnterParameters.Text);
                    isOK = false;
                }
                else
                {
                    if (WineHelper.pathHaveInvalidChars(xTextParameterString.Text))
                    {
                        errorProvider1.SetError(xTextParameterString, LANG.Lang.getText(this, "Err12", "Parameters have invalid characters"));
                        isOK = false;
                    }
                }
            }

            // Errors are all on the server tab, so it is brought forward to make the markers
            // visible.
            if (!isOK)
            {
                tabControl1.SelectedTab = tabPageServer;
            }
            return isOK;
        }

        /// <summary>
        /// Empty input passes; an error is set only when WineHelper.pathHaveInvalidChars rejects
        /// the text.
        /// </summary>
        private bool checkStringAllowEmpty(Control xText)
        {
            string x = xText.Text;
            if (String.IsNullOrEmpty(x))
            {
                return true;
            }
            if (WineHelper.pathHaveInvalidChars(x))
            {
                errorProvider1.SetError(xText, LANG.Lang.getText(this, "Err7", "Enter correct string without spaces and specials characters"));
                return false;
            }
            return true;
        }
        /// <summary>
        /// Empty input passes. Otherwise, after the special-character check and separator
        /// conversion, the text must parse as a number.
        /// </summary>
        private bool checkStringAllowEmptyNumber(Control xText)
        {
            string x = xText.Text;
            if (String.IsNullOrEmpty(x))
            {
                return true;
            }
            if (WineHelper.pathHaveInvalidChars(x))
            {
                errorProvider1.SetError(xText, LANG.Lang.getText(this, "Err7", "Enter correct string without spaces and specials characters"));
                return false;
            }
            x = PROCKI.ConvDotToDecimalSep(x);
            if (Double.TryParse(x, out double resNum) == false)
            {
                errorProvider1.SetError(xText, LANG.Lang.getText(this, "Err9", "Field must be a number"));
                return false;
            }
            return true;
        }

        #region fillinFormConfig

        private void fillFromConfigToForm(HamLibServerConfig hlc)
        {
            xRadioButtonWinStartKill.Checked = hlc.winRunKillProcessIfExists;
            // The two radio buttons mirror a single flag, so exactly one of them ends up checked.
            xRadioButtonWinStartDoNothing.Checked = !xRadioButtonWinStartKill.Checked;
            xCheckBoxWinStartExit.Checked = hlc.winRunCloseAfterJobsDone;
            xCheckBoxSoftwareAfterHamlib.Checked = hlc.winRunSoftwareAfterHamlib;
            xTextRunSoftwareAfter.Text = hlc.winRunSoftwareAfterHamlibFile;

            xCheckBoxWinShowRunningWindow.Checked = hlc.winRunShowRunningWindow;
            xCheckBoxWinShowDelayTime.Checked = hlc.winRunShowDelayTime;
            xCheckBoxWinShowRunningInfo.Checked = hlc.winRunShowRunningInfo;
            xCheckBoxWinShowErrors.Checked = hlc.winRunShowErrors;

            xCheckBoxWinDelayBeforeRun.Checked = hlc.winRunDelayBeforeRun;
            numericUpDownWinDelay.Value = hlc.winRunDelay;
            xCheckBoxCheckRun.Checked = hlc.ifIsRunningOnStartDontRunAgain;


            xTextHamLibFile.Text = hlc.libraryFile;
            // Every item is expected to be a rigModels. If no ID matches, the previous selection
            // stays.
            for (int i = 0; i < comboBoxRigModel.Items.Count; i++)
            {
                if (((HamLibServerConfig.rigModels)comboBoxRigModel.Items[i]).Id == hlc.rigModelID)
                {
                    comboBoxRigModel.SelectedIndex = i;
                    break;
                }
            }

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

            bool comportfound = false;
            for (int i = 0; i < comboBoxComPorts.Items.Count; i++)
            {
                if (((CydeVo.SerialPortConfig.ComName)comboBoxComPorts.Items[i]).COM.Equals(hlc.serialPort, StringComparison.OrdinalIgnoreCase))
                {
                    comportfound = true;
                    comboBoxComPorts.SelectedIndex = i;
                    break;
                }
            }
            // The saved port is not among the detected ones, for example when a device is
            // unplugged; it is kept as free text.
            if (!comportfound)
            {
                comboBoxComPorts.Text = hlc.serialPort;
            }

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

            if (String.IsNullOrEmpty(hlc.PTTPort))
            {
                comboBoxPTTPort.SelectedIndex = 0;
            }
            else
            {
                comportfound = false;
                // Defaults to the blank entry first. A saved port that is not currently present is
                // then written into the editable text, so it is not lost.
                comboBoxPTTPort.SelectedIndex = 0;
                for (int i = 0; i < comboBoxPTTPort.Items.Count; i++)
                {
                    if (((CydeVo.SerialPortConfig.ComName)comboBoxPTTPort.Items[i]).COM.Equals(hlc.PTTPort, StringComparison.OrdinalIgnoreCase))
                    {
                        comportfound = true;
                        comboBoxPTTPort.SelectedIndex = i;
                        break;
                    }
                }
                if (!comportfound)
                {
                    comboBoxPTTPort.Text = hlc.PTTPort;
                }
            }
            comboBoxPTT.Text = hlc.PTTMode;
            xTextParameterString.Text = hlc.parameters;
        }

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
            hlc.winRunDelay = (int)numericUpDownWinDelay.Value;

            hlc.libraryFile = xTextHamLibFile.Text;
            // Cleared first so that having no selection stores empty values rather than stale
            // ones.
            hlc.rigModelID = "";
            hlc.rigModelName = "";
            if (comboBoxRigModel.SelectedIndex > -1)
            {
                HamLibServerConfig.rigModels t = (HamLibServerConfig.rigModels)comboBoxRigModel.Items[comboBoxRigModel.SelectedIndex];
                hlc.rigModelID = t.Id;
                hlc.rigModelName = t.name;
            }

            if (xRadioButtonNetworkConnected.Checked)
            {
                hlc.connectionType = HamLibServerConfig.HamlibConnectionType.NETWORK;
            }
            else
            {
                hlc.connectionType = HamLibServerConfig.HamlibConnectionType.SERIAL;
            }

            // Keeps only the text before the first '-', trimmed and upper-cased. For example,
            // "com3 - USB Serial" gives "COM3", and a bare "COM7" is kept as is.
            hlc.serialPort = comboBoxComPorts.Text.Split('-')[0].Trim().ToUpper();
            hlc.ICOMciv = xTextICOM.Text;
            hlc.dataCarrier = comboBoxDataCarrier.Text.ToUpper();
            hlc.baudRate = comboBoxBaudRate.Text;
            hlc.stopBits = comboBoxStopBits.Text;
            hlc.DTR = xCheckBoxDTR.Checked;
            hlc.RTS = xCheckBoxRTS.Checked;
            hlc.radioNetConnectedIP = xTextRadioIP.Text;
            hlc.radioNetConnectedPort = xTextRadioPort.Text;

            hlc.serverIP = comboBoxServerIP.Text;
            hlc.serverPort = xTextServerPort.Text;
            hlc.serverUseDefaultIPAndPort = xCheckBoxDefaultIP.Checked;

            // Same extraction as the serial port. The blank first entry gives "", which stands for
            // no PTT port.
            hlc.PTTPort = comboBoxPTTPort.Text.Split('-')[0].Trim().ToUpper();
            hlc.PTTMode = comboBoxPTT.Text.ToUpper();
            hlc.parameters = xTextParameterString.Text;
        }

        #endregion

        private void xButtonOK_Click(object sender, EventArgs e)
        {
            if (checkServerValues(false))
            {
                fillFromFormToConfig(cfg);

                string p = cfg.generateParameterString();
                // cfg already holds the form values at this point. If the user cancels, they stay
                // in memory but are not saved. The comparison ignores case, so a hand-typed string
                // that differs only in case counts as matching.
                if (!cfg.parameters.Equals(p, StringComparison.OrdinalIgnoreCase))
                {
                    FastQuestionResult r = FastQuestion.ShowQuestion(LANG.Lang.getText(this, "ParametersNotFit", "The given parameter string does not match the set configuration."),
                        LANG.Lang.WARNING, ImageType.CZY, IloscPrzyciskow.TRZY, LANG.Lang.getText(this, "ParametersNotFitOK", "Yes, I know. Leave it as is."), LANG.Lang.getText(this, "ParametersNotFitFixIt", "Oh.. Generate a matching parameter string."), LANG.Lang.getText(this, "ParametersNotFitCancel", "Cancel. I'll check it out some more."));
                    // The first button keeps the hand-edited string, the second replaces it with
                    // the generated one, and any other answer returns to the server tab without
                    // saving.
                    if (r == FastQuestionResult.B1_OK)
                    {

                    }
                    else if (r == FastQuestionResult.B2)
                    {
                        cfg.parameters = p;
                    }
                    else
                    {
                        tabControl1.SelectedTab = tabPageServer;
                        return;
                    }
                }
                cfg.SAVE();
                DialogResult = DialogResult.OK;
            }
        }

        private void xButtonSetForRigAndLog_Click(object sender, EventArgs e)
        {
            // The field is filled only when the program file exists beside this executable;
            // otherwise it is left unchanged.
            string nf = PROCKI.addFolderSeparator(Path.GetDirectoryName(Application.ExecutablePath)) + "DorneTo.exe";
            if (File.Exists(nf))
            {
                xTextRunSoftwareAfter.Text = nf;
            }

        }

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

        private void xButtonWinSetRunWith_Click(object sender, EventArgs e)
        {
            setrunWithWin(true);
        }

        private void xButtonWinClearRunWith_Click(object sender, EventArgs e)
        {
            setrunWithWin(false);
        }

        /// <summary>
        /// Runs hamlibStarter.exe from the program folder with /SET or /CLEAR. A missing file, a
        /// nonzero exit code or any exception leaves success false. The exception is swallowed, and
        /// the error marker is set on the button instead.
        /// </summary>
        private void setrunWithWin(bool settter)
        {
            bool success = false;
            try
            {
                string nf = PROCKI.exePathB + "hamlibStarter.exe";
                if (File.Exists(nf))
                {
                    if (settter)
                    {
                        if (RunAsAdmin(nf, "/SET") == 0)
                        {
                            success = true;
                        }
                    }
                    else
                    {
                        if (RunAsAdmin(nf, "/CLEAR") == 0)
                        {
                            success = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            // Exit code 0 alone is not taken as success; the registry is re-read to confirm the
            // new state. Because of short-circuiting, checkRunWithWindows (and the status label
            // refresh) runs only when the elevated call returned 0.
            if (!success || (checkRunWithWindows() != settter))
            {
                errorProvider1.Clear();
                if (settter)
                {
                    errorProvider1.SetError(xButtonWinSetRunWith, LANG.Lang.getText(this, "Err13", "Error setting Hamlib libraries to start with Windows"));
                }
                else
                {
                    errorProvider1.SetError(xButtonWinClearRunWith, LANG.Lang.getText(this, "Err14", "Error disabling Hamlib libraries startup with Windows"));
                }
            }
        }

        /// <summary>
        /// Starts a process elevated and blocks the UI thread until it exits, then returns its exit
        /// code. The "runas" verb only takes effect with UseShellExecute set to true.
        /// </summary>
        public int RunAsAdmin(string fileName, string arguments = "")
        {
            ProcessStartInfo proc = new ProcessStartInfo();
            proc.FileName = fileName;
            proc.Arguments = arguments;
            proc.Verb = "runas";
            proc.UseShellExecute = true;
            proc.WindowStyle = ProcessWindowStyle.Normal;
            try
            {
                using (Process exeProcess = Process.Start(proc))
                {
                    exeProcess.WaitForExit();
                    return exeProcess.ExitCode;
                }
            }
            catch (System.ComponentModel.Win32Exception exception)
            {
                // Native error 1223 is turned into -1. Every other Win32 error is rethrown to the
                // caller.
                if (exception.NativeErrorCode == 1223)
                {
                    return -1;
                }
                else
                {
                    throw;
                }
            }
        }

        private void xButtonRunServer_Click(object sender, EventArgs e)
        {
            // DoEvents lets "..." paint before validation and the blocking server start.
            labelStat2.Text = "...";
            Application.DoEvents();

            if (checkServerValues(false))
            {
                // Scratch config built from the form, so Run acts on unsaved settings and leaves
                // cfg unchanged. Any running server is killed before a new one starts.
                HamLibServerConfig test = new HamLibServerConfig(PROCKI.exePathB + "DATA");
                fillFromFormToConfig(test);
                test.killServer();
                test.startServer();
            }
            else
            {
                labelStat2.Text = LANG.Lang.getText(this, "Err15", "Error in configuration");
            }
        }

        private void xButtonStopServer_Click(object sender, EventArgs e)
        {
            labelStat2.Text = "...";
            Application.DoEvents();
            if (checkServerValues(false))
            {
                HamLibServerConfig test = new HamLibServerConfig(PROCKI.exePathB + "DATA");
                fillFromFormToConfig(test);
                test.killServer();
                test.killServer();
            }
            else
            {
                labelStat2.Text = LANG.Lang.getText(this, "Err15", "Error in configuration");
            }
        }

        private void FormHamLibServerConfig_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 opens help only when no modifier key is held. KeyPreview on the form lets the key
            // arrive here from any focused control.
            if (!e.Alt && !e.Control && !e.Shift && e.KeyCode == Keys.F1)
            {
                linkLabelLoTW_LinkClicked(null, null);
            }
        }

        private void xCheckBoxDefaultIP_CheckedChanged(object sender, EventArgs e)
        {
            // When the default address is used, the custom IP and port fields are disabled.
            panelServer.Enabled = !xCheckBoxDefaultIP.Checked;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHamLibServerConfig));
            this.panel1 = new System.Windows.Forms.Panel();
            this.linkLabelOnlineHelp = new System.Windows.Forms.LinkLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageServer = new System.Windows.Forms.TabPage();
            this.panelServer = new System.Windows.Forms.Panel();
            this.xTextServerPort = new SelvaRa.XText();
            this.labelServerPort = new SelvaRa.XLabel2();
            this.labelServerIP = new SelvaRa.XLabel2();
            this.comboBoxServerIP = new System.Windows.Forms.ComboBox();
            this.xCheckBoxDefaultIP = new SelvaRa.XCheckBox();
            this.xCheckBoxHamLibServer = new System.Windows.Forms.Label();
            this.xButtonStopServer = new SelvaRa.XButton();
            this.xButtonRunServer = new SelvaRa.XButton();
            this.xButtonGetModelsFromHamlib = new SelvaRa.XButton();
            this.xCheckBoxCheckRun = new SelvaRa.XCheckBox();
            this.xButtonGenerate = new SelvaRa.XButton();
            this.labelEnterParameters = new System.Windows.Forms.Label();
            this.labelParameters = new System.Windows.Forms.Label();
            this.xRadioButtonNetworkConnected = new SelvaRa.XRadioButton();
            this.xTextParameterString = new SelvaRa.XText();
            this.xRadioButtonSerialConnected = new SelvaRa.XRadioButton();
            this.comboBoxRigModel = new System.Windows.Forms.ComboBox();
            this.labelRigModel = new System.Windows.Forms.Label();
            this.xButtonSearch = new SelvaRa.XButton();
            this.labelPath = new System.Windows.Forms.Label();
            this.labelInfo = new System.Windows.Forms.Label();
            this.xTextHamLibFile = new SelvaRa.XText();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPageSerial = new System.Windows.Forms.TabPage();
            this.comboBoxStopBits = new System.Windows.Forms.ComboBox();
            this.labelStopBits = new System.Windows.Forms.Label();
            this.comboBoxBaudRate = new System.Windows.Forms.ComboBox();
            this.labelBaudRate = new System.Windows.Forms.Label();
            this.xCheckBoxDTR = new SelvaRa.XCheckBox();
            this.xCheckBoxRTS = new SelvaRa.XCheckBox();
            this.comboBoxDataCarrier = new System.Windows.Forms.ComboBox();
            this.labelDataCarrier = new System.Windows.Forms.Label();
            this.xTextICOM = new SelvaRa.XText();
            this.labelForceIcom = new System.Windows.Forms.Label();
            this.comboBoxComPorts = new System.Windows.Forms.ComboBox();
            this.labelPortCom = new System.Windows.Forms.Label();
            this.tabPageNetwork = new System.Windows.Forms.TabPage();
            this.labelServerIpAdress = new SelvaRa.XLabel2();
            this.labelServerIpPort = new SelvaRa.XLabel2();
            this.xTextRadioPort = new SelvaRa.XText();
            this.xTextRadioIP = new SelvaRa.XText();
            this.tabPagePTT = new System.Windows.Forms.TabPage();
            this.comboBoxPTT = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxPTTPort = new System.Windows.Forms.ComboBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.labelStat2 = new System.Windows.Forms.Label();
            this.tabPageRunWithWin = new System.Windows.Forms.TabPage();
            this.xCheckBoxWinStartExit = new SelvaRa.XCheckBox();
            this.xRadioButtonWinStartDoNothing = new SelvaRa.XRadioButton();
            this.xRadioButtonWinStartKill = new SelvaRa.XRadioButton();
            this.xButtonSetForRigAndLog = new SelvaRa.XButton();
            this.xButton1 = new SelvaRa.XButton();
            this.xTextRunSoftwareAfter = new SelvaRa.XText();
            this.xCheckBoxSoftwareAfterHamlib = new SelvaRa.XCheckBox();
            this.panelWinStat = new System.Windows.Forms.Panel();
            this.labelWinStartStat = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.labelWinInfo2 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.labelWinInfo = new System.Windows.Forms.Label();
            this.labelWinHamLibRunWith = new System.Windows.Forms.Label();
            this.xCheckBoxWinShowErrors = new SelvaRa.XCheckBox();
            this.labelWinSec = new System.Windows.Forms.Label();
            this.numericUpDownWinDelay = new System.Windows.Forms.NumericUpDown();
            this.xCheckBoxWinDelayBeforeRun = new SelvaRa.XCheckBox();
            this.xCheckBoxWinShowRunningInfo = new SelvaRa.XCheckBox();
            this.xCheckBoxWinShowDelayTime = new SelvaRa.XCheckBox();
            this.xCheckBoxWinShowRunningWindow = new SelvaRa.XCheckBox();
            this.labelWinCurrentRunWithStatus = new System.Windows.Forms.Label();
            this.xButtonWinClearRunWith = new SelvaRa.XButton();
            this.xButtonWinSetRunWith = new SelvaRa.XButton();
            this.labelWinAdminRequired = new System.Windows.Forms.Label();
            this.xButtonCancel = new SelvaRa.XButton();
            this.xButtonOK = new SelvaRa.XButton();
            this.labelWine = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageServer.SuspendLayout();
            this.panelServer.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPageSerial.SuspendLayout();
            this.tabPageNetwork.SuspendLayout();
            this.tabPagePTT.SuspendLayout();
            this.tabPageRunWithWin.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWinDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.panel1.Controls.Add(this.linkLabelOnlineHelp);
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Controls.Add(this.xButtonCancel);
            this.panel1.Controls.Add(this.xButtonOK);
            this.panel1.Controls.Add(this.labelWine);
            this.panel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel1.Location = new System.Drawing.Point(1, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1013, 659);
            this.panel1.TabIndex = 0;
            // 
            // linkLabelOnlineHelp
            // 
            this.linkLabelOnlineHelp.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.linkLabelOnlineHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.linkLabelOnlineHelp.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.linkLabelOnlineHelp.Location = new System.Drawing.Point(879, 8);
            this.linkLabelOnlineHelp.Name = "linkLabelOnlineHelp";
            this.linkLabelOnlineHelp.Size = new System.Drawing.Size(117, 20);
            this.linkLabelOnlineHelp.TabIndex = 690;
            this.linkLabelOnlineHelp.TabStop = true;
            this.linkLabelOnlineHelp.Tag = "FontSize-1";
            this.linkLabelOnlineHelp.Text = "Online Help";
            this.linkLabelOnlineHelp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkLabelOnlineHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelLoTW_LinkClicked);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageServer);
            this.tabControl1.Controls.Add(this.tabPageRunWithWin);
            this.tabControl1.ImageList = this.imageList1;
            this.tabControl1.Location = new System.Drawing.Point(13, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point(1, 5);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(983, 585);
            this.tabControl1.TabIndex = 23;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageServer
            // 
            this.tabPageServer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.tabPageServer.Controls.Add(this.panelServer);
            this.tabPageServer.Controls.Add(this.xCheckBoxDefaultIP);
            this.tabPageServer.Controls.Add(this.xCheckBoxHamLibServer);
            this.tabPageServer.Controls.Add(this.xButtonStopServer);
            this.tabPageServer.Controls.Add(this.xButtonRunServer);
            this.tabPageServer.Controls.Add(this.xButtonGetModelsFromHamlib);
            this.tabPageServer.Controls.Add(this.xCheckBoxCheckRun);
            this.tabPageServer.Controls.Add(this.xButtonGenerate);
            this.tabPageServer.Controls.Add(this.labelEnterParameters);
            this.tabPageServer.Controls.Add(this.labelParameters);
            this.tabPageServer.Controls.Add(this.xRadioButtonNetworkConnected);
            this.tabPageServer.Controls.Add(this.xTextParameterString);
            this.tabPageServer.Controls.Add(this.xRadioButtonSerialConnected);
            this.tabPageServer.Controls.Add(this.comboBoxRigModel);
            this.tabPageServer.Controls.Add(this.labelRigModel);
            this.tabPageServer.Controls.Add(this.xButtonSearch);
            this.tabPageServer.Controls.Add(this.labelPath);
            this.tabPageServer.Controls.Add(this.labelInfo);
            this.tabPageServer.Controls.Add(this.xTextHamLibFile);
            this.tabPageServer.Controls.Add(this.tabControl2);
            this.tabPageServer.Controls.Add(this.labelStat2);
            this.tabPageServer.Location = new System.Drawing.Point(4, 33);
            this.tabPageServer.Name = "tabPageServer";
            this.tabPageServer.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageServer.Size = new System.Drawing.Size(975, 548);
            this.tabPageServer.TabIndex = 1;
            this.tabPageServer.Text = "Hamlib Server";
            // 
            // panelServer
            // 
            this.panelServer.Controls.Add(this.xTextServerPort);
            this.panelServer.Controls.Add(this.labelServerPort);
            this.panelServer.Controls.Add(this.labelServerIP);
            this.panelServer.Controls.Add(this.comboBoxServerIP);
            this.panelServer.Location = new System.Drawing.Point(577, 214);
            this.panelServer.Name = "panelServer";
            this.panelServer.Size = new System.Drawing.Size(332, 66);
            this.panelServer.TabIndex = 712;
            // 
            // xTextServerPort
            // 
            this.xTextServerPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.xTextServerPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTextServerPort.ForeColor = System.Drawing.Color.Black;
            this.xTextServerPort.Location = new System.Drawing.Point(115, 37);
            this.xTextServerPort.Name = "xTextServerPort";
            this.xTextServerPort.Size = new System.Drawing.Size(178, 27);
            this.xTextServerPort.TabIndex = 713;
            // 
            // labelServerPort
            // 
            this.labelServerPort.Location = new System.Drawing.Point(3, 35);
            this.labelServerPort.Name = "labelServerPort";
            this.labelServerPort.Size = new System.Drawing.Size(106, 25);
            this.labelServerPort.TabIndex = 712;
            this.labelServerPort.Text = "Port:";
            this.labelServerPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelServerIP
            // 
            this.labelServerIP.Location = new System.Drawing.Point(3, 6);
            this.labelServerIP.Name = "labelServerIP";
            this.labelServerIP.Size = new System.Drawing.Size(106, 25);
            this.labelServerIP.TabIndex = 710;
            this.labelServerIP.Text = "IP address:";
            this.labelServerIP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxServerIP
            // 
            this.comboBoxServerIP.FormattingEnabled = true;
            this.comboBoxServerIP.Items.AddRange(new object[] {
            "NONE",
            "RIG",
            "DSR",
            "CTS",
            "CD",
            "PARALLER"});
            this.comboBoxServerIP.Location = new System.Drawing.Point(115, 3);
            this.comboBoxServerIP.Name = "comboBoxServerIP";
            this.comboBoxServerIP.Size = new System.Drawing.Size(178, 28);
            this.comboBoxServerIP.TabIndex = 711;
            // 
            // xCheckBoxDefaultIP
            // 
            this.xCheckBoxDefaultIP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxDefaultIP.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.xCheckBoxDefaultIP.Location = new System.Drawing.Point(538, 182);
            this.xCheckBoxDefaultIP.Name = "xCheckBoxDefaultIP";
            this.xCheckBoxDefaultIP.Size = new System.Drawing.Size(244, 27);
            this.xCheckBoxDefaultIP.TabIndex = 709;
            this.xCheckBoxDefaultIP.Text = "Default IP address and Port";
            this.xCheckBoxDefaultIP.UseVisualStyleBackColor = true;
            this.xCheckBoxDefaultIP.CheckedChanged += new System.EventHandler(this.xCheckBoxDefaultIP_CheckedChanged);
            // 
            // xCheckBoxHamLibServer
            // 
            this.xCheckBoxHamLibServer.AutoSize = true;
            this.xCheckBoxHamLibServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xCheckBoxHamLibServer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.xCheckBoxHamLibServer.Location = new System.Drawing.Point(15, 11);
            this.xCheckBoxHamLibServer.Name = "xCheckBoxHamLibServer";
            this.xCheckBoxHamLibServer.Size = new System.Drawing.Size(166, 20);
            this.xCheckBoxHamLibServer.TabIndex = 708;
            this.xCheckBoxHamLibServer.Text = "Run Hamlib server";
            // 
            // xButtonStopServer
            // 
            this.xButtonStopServer.Location = new System.Drawing.Point(691, 6);
            this.xButtonStopServer.Name = "xButtonStopServer";
            this.xButtonStopServer.Size = new System.Drawing.Size(199, 43);
            this.xButtonStopServer.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonStopServer.TabIndex = 706;
            this.xButtonStopServer.Text = "Stop Hamlib Server";
            this.xButtonStopServer.TextLarge = "Stop Hamlib Server";
            this.xButtonStopServer.TextSmall = "";
            this.xButtonStopServer.UseVisualStyleBackColor = true;
            this.xButtonStopServer.Click += new System.EventHandler(this.xButtonStopServer_Click);
            // 
            // xButtonRunServer
            // 
            this.xButtonRunServer.Location = new System.Drawing.Point(480, 6);
            this.xButtonRunServer.Name = "xButtonRunServer";
            this.xButtonRunServer.Size = new System.Drawing.Size(205, 43);
            this.xButtonRunServer.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonRunServer.TabIndex = 705;
            this.xButtonRunServer.Text = "Run Hamlib Server\r\nwith current settings";
            this.xButtonRunServer.TextLarge = "Run Hamlib Server";
            this.xButtonRunServer.TextSmall = "with current settings";
            this.xButtonRunServer.UseVisualStyleBackColor = true;
            this.xButtonRunServer.Click += new System.EventHandler(this.xButtonRunServer_Click);
            // 
            // xButtonGetModelsFromHamlib
            // 
            this.xButtonGetModelsFromHamlib.Location = new System.Drawing.Point(814, 146);
            this.xButtonGetModelsFromHamlib.Name = "xButtonGetModelsFromHamlib";
            this.xButtonGetModelsFromHamlib.Size = new System.Drawing.Size(148, 53);
            this.xButtonGetModelsFromHamlib.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonGetModelsFromHamlib.TabIndex = 6;
            this.xButtonGetModelsFromHamlib.Text = "Get Models\r\nfrom HamLib library";
            this.xButtonGetModelsFromHamlib.TextLarge = "Get Models";
            this.xButtonGetModelsFromHamlib.TextSmall = "from HamLib library";
            this.xButtonGetModelsFromHamlib.UseVisualStyleBackColor = true;
            this.xButtonGetModelsFromHamlib.Click += new System.EventHandler(this.xButtonGetModelsFromHamlib_Click);
            // 
            // xCheckBoxCheckRun
            // 
            this.xCheckBoxCheckRun.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxCheckRun.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.xCheckBoxCheckRun.Location = new System.Drawing.Point(26, 39);
            this.xCheckBoxCheckRun.Name = "xCheckBoxCheckRun";
            this.xCheckBoxCheckRun.Size = new System.Drawing.Size(309, 27);
            this.xCheckBoxCheckRun.TabIndex = 703;
            this.xCheckBoxCheckRun.Text = "If server is running don\'t run it again.";
            this.xCheckBoxCheckRun.UseVisualStyleBackColor = true;
            // 
            // xButtonGenerate
            // 
            this.xButtonGenerate.Location = new System.Drawing.Point(538, 488);
            this.xButtonGenerate.Name = "xButtonGenerate";
            this.xButtonGenerate.Size = new System.Drawing.Size(419, 40);
            this.xButtonGenerate.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonGenerate.TabIndex = 702;
            this.xButtonGenerate.Text = "Generate new parameter string from settings";
            this.xButtonGenerate.TextLarge = "Generate new parameter string from settings";
            this.xButtonGenerate.TextSmall = "";
            this.xButtonGenerate.UseVisualStyleBackColor = true;
            this.xButtonGenerate.Click += new System.EventHandler(this.xButtonGenerate_Click);
            // 
            // labelEnterParameters
            // 
            this.labelEnterParameters.AutoSize = true;
            this.labelEnterParameters.Location = new System.Drawing.Point(15, 496);
            this.labelEnterParameters.Name = "labelEnterParameters";
            this.labelEnterParameters.Size = new System.Drawing.Size(324, 40);
            this.labelEnterParameters.TabIndex = 701;
            this.labelEnterParameters.Tag = "FontSize-1";
            this.labelEnterParameters.Text = "Enter parameters mannually,\r\nor click button to generate it from settings.";
            // 
            // labelParameters
            // 
            this.labelParameters.AutoSize = true;
            this.labelParameters.Location = new System.Drawing.Point(11, 432);
            this.labelParameters.Name = "labelParameters";
            this.labelParameters.Size = new System.Drawing.Size(148, 20);
            this.labelParameters.TabIndex = 700;
            this.labelParameters.Text = "Parameters string:";
            // 
            // xRadioButtonNetworkConnected
            // 
            this.xRadioButtonNetworkConnected.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.xRadioButtonNetworkConnected.Location = new System.Drawing.Point(19, 218);
            this.xRadioButtonNetworkConnected.Name = "xRadioButtonNetworkConnected";
            this.xRadioButtonNetworkConnected.Size = new System.Drawing.Size(222, 27);
            this.xRadioButtonNetworkConnected.TabIndex = 697;
            this.xRadioButtonNetworkConnected.Text = "Network connected radio";
            this.xRadioButtonNetworkConnected.UseVisualStyleBackColor = true;
            this.xRadioButtonNetworkConnected.CheckedChanged += new System.EventHandler(this.xRadioButtonNetworkConnected_CheckedChanged);
            // 
            // xTextParameterString
            // 
            this.xTextParameterString.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.xTextParameterString.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTextParameterString.Font = new System.Drawing.Font("Consolas", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xTextParameterString.ForeColor = System.Drawing.Color.Black;
            this.xTextParameterString.Location = new System.Drawing.Point(15, 455);
            this.xTextParameterString.Name = "xTextParameterString";
            this.xTextParameterString.Size = new System.Drawing.Size(942, 27);
            this.xTextParameterString.TabIndex = 4;
            // 
            // xRadioButtonSerialConnected
            // 
            this.xRadioButtonSerialConnected.Checked = true;
            this.xRadioButtonSerialConnected.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.xRadioButtonSerialConnected.Location = new System.Drawing.Point(19, 180);
            this.xRadioButtonSerialConnected.Name = "xRadioButtonSerialConnected";
            this.xRadioButtonSerialConnected.Size = new System.Drawing.Size(204, 27);
            this.xRadioButtonSerialConnected.TabIndex = 696;
            this.xRadioButtonSerialConnected.TabStop = true;
            this.xRadioButtonSerialConnected.Text = "Serial connected radio";
            this.xRadioButtonSerialConnected.UseVisualStyleBackColor = true;
            this.xRadioButtonSerialConnected.CheckedChanged += new System.EventHandler(this.xRadioButtonSerialConnected_CheckedChanged);
            // 
            // comboBoxRigModel
            // 
            this.comboBoxRigModel.Font = new System.Drawing.Font("Consolas", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.comboBoxRigModel.FormattingEnabled = true;
            this.comboBoxRigModel.Location = new System.Drawing.Point(141, 146);
            this.comboBoxRigModel.Name = "comboBoxRigModel";
            this.comboBoxRigModel.Size = new System.Drawing.Size(668, 28);
            this.comboBoxRigModel.TabIndex = 692;
            // 
            // labelRigModel
            // 
            this.labelRigModel.Location = new System.Drawing.Point(15, 146);
            this.labelRigModel.Name = "labelRigModel";
            this.labelRigModel.Size = new System.Drawing.Size(120, 28);
            this.labelRigModel.TabIndex = 691;
            this.labelRigModel.Text = "Rig Model:";
            this.labelRigModel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xButtonSearch
            // 
            this.xButtonSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.xButtonSearch.Location = new System.Drawing.Point(896, 38);
            this.xButtonSearch.Name = "xButtonSearch";
            this.xButtonSearch.Size = new System.Drawing.Size(66, 29);
            this.xButtonSearch.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonSearch.TabIndex = 32;
            this.xButtonSearch.Text = "...";
            this.xButtonSearch.TextLarge = "...";
            this.xButtonSearch.TextSmall = "";
            this.xButtonSearch.UseVisualStyleBackColor = true;
            this.xButtonSearch.Click += new System.EventHandler(this.xButtonSearch_Click);
            // 
            // labelPath
            // 
            this.labelPath.Location = new System.Drawing.Point(-8, 73);
            this.labelPath.Name = "labelPath";
            this.labelPath.Size = new System.Drawing.Size(318, 31);
            this.labelPath.TabIndex = 0;
            this.labelPath.Text = "Path to Hamlib Library rigclt.exe file:";
            this.labelPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelInfo
            // 
            this.labelInfo.AutoSize = true;
            this.labelInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelInfo.ForeColor = System.Drawing.Color.Gray;
            this.labelInfo.Location = new System.Drawing.Point(26, 104);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(783, 18);
            this.labelInfo.TabIndex = 2;
            this.labelInfo.Tag = "FontSize-1";
            this.labelInfo.Text = "Download and unpack HamLib from HamLib website. You can use others HamLib progra" +
    "ms and manually configure it.";
            // 
            // xTextHamLibFile
            // 
            this.xTextHamLibFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.xTextHamLibFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTextHamLibFile.ForeColor = System.Drawing.Color.Black;
            this.xTextHamLibFile.Location = new System.Drawing.Point(316, 73);
            this.xTextHamLibFile.Name = "xTextHamLibFile";
            this.xTextHamLibFile.Size = new System.Drawing.Size(646, 27);
            this.xTextHamLibFile.TabIndex = 1;
            this.xTextHamLibFile.Text = "hamlib\\bin\\rigctld.exe";
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPageSerial);
            this.tabControl2.Controls.Add(this.tabPageNetwork);
            this.tabControl2.Controls.Add(this.tabPagePTT);
            this.tabControl2.ImageList = this.imageList1;
            this.tabControl2.Location = new System.Drawing.Point(15, 253);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Padding = new System.Drawing.Point(1, 5);
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(947, 176);
            this.tabControl2.TabIndex = 698;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tabPageSerial
            // 
            this.tabPageSerial.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tabPageSerial.Controls.Add(this.comboBoxStopBits);
            this.tabPageSerial.Controls.Add(this.labelStopBits);
            this.tabPageSerial.Controls.Add(this.comboBoxBaudRate);
            this.tabPageSerial.Controls.Add(this.labelBaudRate);
            this.tabPageSerial.Controls.Add(this.xCheckBoxDTR);
            this.tabPageSerial.Controls.Add(this.xCheckBoxRTS);
            this.tabPageSerial.Controls.Add(this.comboBoxDataCarrier);
            this.tabPageSerial.Controls.Add(this.labelDataCarrier);
            this.tabPageSerial.Controls.Add(this.xTextICOM);
            this.tabPageSerial.Controls.Add(this.labelForceIcom);
            this.tabPageSerial.Controls.Add(this.comboBoxComPorts);
            this.tabPageSerial.Controls.Add(this.labelPortCom);
            this.tabPageSerial.Location = new System.Drawing.Point(4, 33);
            this.tabPageSerial.Name = "tabPageSerial";
            this.tabPageSerial.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSerial.Size = new System.Drawing.Size(939, 139);
            this.tabPageSerial.TabIndex = 0;
            this.tabPageSerial.Text = "Serial port parameters";
            // 
            // comboBoxStopBits
            // 
            this.comboBoxStopBits.FormattingEnabled = true;
            this.comboBoxStopBits.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "1.5"});
            this.comboBoxStopBits.Location = new System.Drawing.Point(488, 97);
            this.comboBoxStopBits.Name = "comboBoxStopBits";
            this.comboBoxStopBits.Size = new System.Drawing.Size(139, 28);
            this.comboBoxStopBits.TabIndex = 11;
            // 
            // labelStopBits
            // 
            this.labelStopBits.Location = new System.Drawing.Point(358, 97);
            this.labelStopBits.Name = "labelStopBits";
            this.labelStopBits.Size = new System.Drawing.Size(121, 28);
            this.labelStopBits.TabIndex = 10;
            this.labelStopBits.Text = "Stop bits:";
            this.labelStopBits.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxBaudRate
            // 
            this.comboBoxBaudRate.FormattingEnabled = true;
            this.comboBoxBaudRate.Items.AddRange(new object[] {
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "28800",
            "38400",
            "57600",
            "115200",
            "230400"});
            this.comboBoxBaudRate.Location = new System.Drawing.Point(488, 56);
            this.comboBoxBaudRate.Name = "comboBoxBaudRate";
            this.comboBoxBaudRate.Size = new System.Drawing.Size(139, 28);
            this.comboBoxBaudRate.TabIndex = 9;
            // 
            // labelBaudRate
            // 
            this.labelBaudRate.Location = new System.Drawing.Point(358, 56);
            this.labelBaudRate.Name = "labelBaudRate";
            this.labelBaudRate.Size = new System.Drawing.Size(121, 28);
            this.labelBaudRate.TabIndex = 8;
            this.labelBaudRate.Text = "Baud rate:";
            this.labelBaudRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xCheckBoxDTR
            // 
            this.xCheckBoxDTR.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxDTR.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.xCheckBoxDTR.Location = new System.Drawing.Point(742, 57);
            this.xCheckBoxDTR.Name = "xCheckBoxDTR";
            this.xCheckBoxDTR.Size = new System.Drawing.Size(72, 27);
            this.xCheckBoxDTR.TabIndex = 7;
            this.xCheckBoxDTR.Text = "DTR";
            this.xCheckBoxDTR.UseVisualStyleBackColor = true;
            // 
            // xCheckBoxRTS
            // 
            this.xCheckBoxRTS.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxRTS.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.xCheckBoxRTS.Location = new System.Drawing.Point(742, 98);
            this.xCheckBoxRTS.Name = "xCheckBoxRTS";
            this.xCheckBoxRTS.Size = new System.Drawing.Size(70, 27);
            this.xCheckBoxRTS.TabIndex = 6;
            this.xCheckBoxRTS.Text = "RTS";
            this.xCheckBoxRTS.UseVisualStyleBackColor = true;
            // 
            // comboBoxDataCarrier
            // 
            this.comboBoxDataCarrier.FormattingEnabled = true;
            this.comboBoxDataCarrier.Items.AddRange(new object[] {
            "NONE",
            "RIG",
            "DSR",
            "CTS",
            "CD",
            "PARALLER"});
            this.comboBoxDataCarrier.Location = new System.Drawing.Point(192, 97);
            this.comboBoxDataCarrier.Name = "comboBoxDataCarrier";
            this.comboBoxDataCarrier.Size = new System.Drawing.Size(139, 28);
            this.comboBoxDataCarrier.TabIndex = 5;
            // 
            // labelDataCarrier
            // 
            this.labelDataCarrier.Location = new System.Drawing.Point(3, 97);
            this.labelDataCarrier.Name = "labelDataCarrier";
            this.labelDataCarrier.Size = new System.Drawing.Size(180, 28);
            this.labelDataCarrier.TabIndex = 4;
            this.labelDataCarrier.Text = "Data carrier detect:";
            this.labelDataCarrier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xTextICOM
            // 
            this.xTextICOM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.xTextICOM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTextICOM.ForeColor = System.Drawing.Color.Black;
            this.xTextICOM.Location = new System.Drawing.Point(192, 57);
            this.xTextICOM.Name = "xTextICOM";
            this.xTextICOM.Size = new System.Drawing.Size(139, 27);
            this.xTextICOM.TabIndex = 3;
            // 
            // labelForceIcom
            // 
            this.labelForceIcom.Location = new System.Drawing.Point(6, 56);
            this.labelForceIcom.Name = "labelForceIcom";
            this.labelForceIcom.Size = new System.Drawing.Size(180, 28);
            this.labelForceIcom.TabIndex = 2;
            this.labelForceIcom.Text = "ICOM CI-V (optional):";
            this.labelForceIcom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxComPorts
            // 
            this.comboBoxComPorts.FormattingEnabled = true;
            this.comboBoxComPorts.Location = new System.Drawing.Point(192, 16);
            this.comboBoxComPorts.Name = "comboBoxComPorts";
            this.comboBoxComPorts.Size = new System.Drawing.Size(724, 28);
            this.comboBoxComPorts.TabIndex = 1;
            // 
            // labelPortCom
            // 
            this.labelPortCom.Location = new System.Drawing.Point(6, 16);
            this.labelPortCom.Name = "labelPortCom";
            this.labelPortCom.Size = new System.Drawing.Size(180, 28);
            this.labelPortCom.TabIndex = 0;
            this.labelPortCom.Text = "Port:";
            this.labelPortCom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPageNetwork
            // 
            this.tabPageNetwork.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tabPageNetwork.Controls.Add(this.labelServerIpAdress);
            this.tabPageNetwork.Controls.Add(this.labelServerIpPort);
            this.tabPageNetwork.Controls.Add(this.xTextRadioPort);
            this.tabPageNetwork.Controls.Add(this.xTextRadioIP);
            this.tabPageNetwork.Location = new System.Drawing.Point(4, 29);
            this.tabPageNetwork.Name = "tabPageNetwork";
            this.tabPageNetwork.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNetwork.Size = new System.Drawing.Size(939, 143);
            this.tabPageNetwork.TabIndex = 1;
            this.tabPageNetwork.Text = "Network radio parameters";
            // 
            // labelServerIpAdress
            // 
            this.labelServerIpAdress.Location = new System.Drawing.Point(58, 27);
            this.labelServerIpAdress.Name = "labelServerIpAdress";
            this.labelServerIpAdress.Size = new System.Drawing.Size(128, 25);
            this.labelServerIpAdress.TabIndex = 4;
            this.labelServerIpAdress.Text = "Adress IP:";
            this.labelServerIpAdress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelServerIpPort
            // 
            this.labelServerIpPort.Location = new System.Drawing.Point(82, 88);
            this.labelServerIpPort.Name = "labelServerIpPort";
            this.labelServerIpPort.Size = new System.Drawing.Size(104, 25);
            this.labelServerIpPort.TabIndex = 5;
            this.labelServerIpPort.Text = "Port:";
            this.labelServerIpPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xTextRadioPort
            // 
            this.xTextRadioPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.xTextRadioPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTextRadioPort.ForeColor = System.Drawing.Color.Black;
            this.xTextRadioPort.Location = new System.Drawing.Point(192, 86);
            this.xTextRadioPort.Name = "xTextRadioPort";
            this.xTextRadioPort.Size = new System.Drawing.Size(224, 27);
            this.xTextRadioPort.TabIndex = 7;
            this.xTextRadioPort.Text = "7820";
            // 
            // xTextRadioIP
            // 
            this.xTextRadioIP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.xTextRadioIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTextRadioIP.ForeColor = System.Drawing.Color.Black;
            this.xTextRadioIP.Location = new System.Drawing.Point(192, 25);
            this.xTextRadioIP.Name = "xTextRadioIP";
            this.xTextRadioIP.Size = new System.Drawing.Size(224, 27);
            this.xTextRadioIP.TabIndex = 6;
            this.xTextRadioIP.Text = "127.0.0.1";
            // 
            // tabPagePTT
            // 
            this.tabPagePTT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tabPagePTT.Controls.Add(this.comboBoxPTT);
            this.tabPagePTT.Controls.Add(this.label1);
            this.tabPagePTT.Controls.Add(this.label5);
            this.tabPagePTT.Controls.Add(this.comboBoxPTTPort);
            this.tabPagePTT.Location = new System.Drawing.Point(4, 29);
            this.tabPagePTT.Name = "tabPagePTT";
            this.tabPagePTT.Size = new System.Drawing.Size(939, 143);
            this.tabPagePTT.TabIndex = 2;
            this.tabPagePTT.Text = "PTT";
            // 
            // comboBoxPTT
            // 
            this.comboBoxPTT.FormattingEnabled = true;
            this.comboBoxPTT.Items.AddRange(new object[] {
            "NONE",
            "CAT",
            "DTR",
            "RTS",
            "PARALLEL"});
            this.comboBoxPTT.Location = new System.Drawing.Point(104, 72);
            this.comboBoxPTT.Name = "comboBoxPTT";
            this.comboBoxPTT.Size = new System.Drawing.Size(139, 28);
            this.comboBoxPTT.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(24, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 28);
            this.label1.TabIndex = 4;
            this.label1.Text = "PTT:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(24, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 28);
            this.label5.TabIndex = 2;
            this.label5.Text = "Port:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxPTTPort
            // 
            this.comboBoxPTTPort.FormattingEnabled = true;
            this.comboBoxPTTPort.Location = new System.Drawing.Point(104, 27);
            this.comboBoxPTTPort.Name = "comboBoxPTTPort";
            this.comboBoxPTTPort.Size = new System.Drawing.Size(813, 28);
            this.comboBoxPTTPort.TabIndex = 3;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "1pix.png");
            this.imageList1.Images.SetKeyName(1, "tabChecked.png");
            // 
            // labelStat2
            // 
            this.labelStat2.Location = new System.Drawing.Point(233, 7);
            this.labelStat2.Name = "labelStat2";
            this.labelStat2.Size = new System.Drawing.Size(241, 29);
            this.labelStat2.TabIndex = 707;
            this.labelStat2.Text = "...";
            this.labelStat2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPageRunWithWin
            // 
            this.tabPageRunWithWin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.tabPageRunWithWin.Controls.Add(this.xCheckBoxWinStartExit);
            this.tabPageRunWithWin.Controls.Add(this.xRadioButtonWinStartDoNothing);
            this.tabPageRunWithWin.Controls.Add(this.xRadioButtonWinStartKill);
            this.tabPageRunWithWin.Controls.Add(this.xButtonSetForRigAndLog);
            this.tabPageRunWithWin.Controls.Add(this.xButton1);
            this.tabPageRunWithWin.Controls.Add(this.xTextRunSoftwareAfter);
            this.tabPageRunWithWin.Controls.Add(this.xCheckBoxSoftwareAfterHamlib);
            this.tabPageRunWithWin.Controls.Add(this.panelWinStat);
            this.tabPageRunWithWin.Controls.Add(this.labelWinStartStat);
            this.tabPageRunWithWin.Controls.Add(this.panel4);
            this.tabPageRunWithWin.Controls.Add(this.labelWinHamLibRunWith);
            this.tabPageRunWithWin.Controls.Add(this.xCheckBoxWinShowErrors);
            this.tabPageRunWithWin.Controls.Add(this.labelWinSec);
            this.tabPageRunWithWin.Controls.Add(this.numericUpDownWinDelay);
            this.tabPageRunWithWin.Controls.Add(this.xCheckBoxWinDelayBeforeRun);
            this.tabPageRunWithWin.Controls.Add(this.xCheckBoxWinShowRunningInfo);
            this.tabPageRunWithWin.Controls.Add(this.xCheckBoxWinShowDelayTime);
            this.tabPageRunWithWin.Controls.Add(this.xCheckBoxWinShowRunningWindow);
            this.tabPageRunWithWin.Controls.Add(this.labelWinCurrentRunWithStatus);
            this.tabPageRunWithWin.Controls.Add(this.xButtonWinClearRunWith);
            this.tabPageRunWithWin.Controls.Add(this.xButtonWinSetRunWith);
            this.tabPageRunWithWin.Controls.Add(this.labelWinAdminRequired);
            this.tabPageRunWithWin.Location = new System.Drawing.Point(4, 33);
            this.tabPageRunWithWin.Name = "tabPageRunWithWin";
            this.tabPageRunWithWin.Size = new System.Drawing.Size(975, 548);
            this.tabPageRunWithWin.TabIndex = 2;
            this.tabPageRunWithWin.Text = "Runing";
            // 
            // xCheckBoxWinStartExit
            // 
            this.xCheckBoxWinStartExit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxWinStartExit.Checked = true;
            this.xCheckBoxWinStartExit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.xCheckBoxWinStartExit.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.xCheckBoxWinStartExit.Location = new System.Drawing.Point(50, 510);
            this.xCheckBoxWinStartExit.Name = "xCheckBoxWinStartExit";
            this.xCheckBoxWinStartExit.Size = new System.Drawing.Size(605, 27);
            this.xCheckBoxWinStartExit.TabIndex = 195;
            this.xCheckBoxWinStartExit.Text = "If there were no errors, close after completing the tasks (hamlib will still run" +
    ")";
            this.xCheckBoxWinStartExit.UseVisualStyleBackColor = true;
            // 
            // xRadioButtonWinStartDoNothing
            // 
            this.xRadioButtonWinStartDoNothing.Checked = true;
            this.xRadioButtonWinStartDoNothing.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.xRadioButtonWinStartDoNothing.Location = new System.Drawing.Point(50, 388);
            this.xRadioButtonWinStartDoNothing.Name = "xRadioButtonWinStartDoNothing";
            this.xRadioButtonWinStartDoNothing.Size = new System.Drawing.Size(246, 27);
            this.xRadioButtonWinStartDoNothing.TabIndex = 194;
            this.xRadioButtonWinStartDoNothing.TabStop = true;
            this.xRadioButtonWinStartDoNothing.Text = "If Hamlib running do nothing";
            this.xRadioButtonWinStartDoNothing.UseVisualStyleBackColor = true;
            // 
            // xRadioButtonWinStartKill
            // 
            this.xRadioButtonWinStartKill.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.xRadioButtonWinStartKill.Location = new System.Drawing.Point(50, 354);
            this.xRadioButtonWinStartKill.Name = "xRadioButtonWinStartKill";
            this.xRadioButtonWinStartKill.Size = new System.Drawing.Size(329, 27);
            this.xRadioButtonWinStartKill.TabIndex = 193;
            this.xRadioButtonWinStartKill.TabStop = true;
            this.xRadioButtonWinStartKill.Text = "If Hamlib running close it and run again";
            this.xRadioButtonWinStartKill.UseVisualStyleBackColor = true;
            // 
            // xButtonSetForRigAndLog
            // 
            this.xButtonSetForRigAndLog.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.xButtonSetForRigAndLog.Location = new System.Drawing.Point(637, 418);
            this.xButtonSetForRigAndLog.Name = "xButtonSetForRigAndLog";
            this.xButtonSetForRigAndLog.Size = new System.Drawing.Size(314, 40);
            this.xButtonSetForRigAndLog.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonSetForRigAndLog.TabIndex = 192;
            this.xButtonSetForRigAndLog.Text = "Set  Rig And Log software";
            this.xButtonSetForRigAndLog.TextLarge = "Set  Rig And Log software";
            this.xButtonSetForRigAndLog.TextSmall = "";
            this.xButtonSetForRigAndLog.UseVisualStyleBackColor = true;
            this.xButtonSetForRigAndLog.Click += new System.EventHandler(this.xButtonSetForRigAndLog_Click);
            // 
            // xButton1
            // 
            this.xButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.xButton1.Location = new System.Drawing.Point(883, 468);
            this.xButton1.Name = "xButton1";
            this.xButton1.Size = new System.Drawing.Size(68, 29);
            this.xButton1.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButton1.TabIndex = 191;
            this.xButton1.Text = "...";
            this.xButton1.TextLarge = "...";
            this.xButton1.TextSmall = "";
            this.xButton1.UseVisualStyleBackColor = true;
            this.xButton1.Click += new System.EventHandler(this.xButton1_Click);
            // 
            // xTextRunSoftwareAfter
            // 
            this.xTextRunSoftwareAfter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.xTextRunSoftwareAfter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTextRunSoftwareAfter.ForeColor = System.Drawing.Color.Black;
            this.xTextRunSoftwareAfter.Location = new System.Drawing.Point(82, 468);
            this.xTextRunSoftwareAfter.Name = "xTextRunSoftwareAfter";
            this.xTextRunSoftwareAfter.Size = new System.Drawing.Size(766, 27);
            this.xTextRunSoftwareAfter.TabIndex = 190;
            // 
            // xCheckBoxSoftwareAfterHamlib
            // 
            this.xCheckBoxSoftwareAfterHamlib.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxSoftwareAfterHamlib.Checked = true;
            this.xCheckBoxSoftwareAfterHamlib.CheckState = System.Windows.Forms.CheckState.Checked;
            this.xCheckBoxSoftwareAfterHamlib.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.xCheckBoxSoftwareAfterHamlib.Location = new System.Drawing.Point(49, 432);
            this.xCheckBoxSoftwareAfterHamlib.Name = "xCheckBoxSoftwareAfterHamlib";
            this.xCheckBoxSoftwareAfterHamlib.Size = new System.Drawing.Size(320, 27);
            this.xCheckBoxSoftwareAfterHamlib.TabIndex = 189;
            this.xCheckBoxSoftwareAfterHamlib.Text = "After running hamlib run this program:";
            this.xCheckBoxSoftwareAfterHamlib.UseVisualStyleBackColor = true;
            // 
            // panelWinStat
            // 
            this.panelWinStat.BackgroundImage = global::HamLibStarter.Properties.Resources.image;
            this.panelWinStat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelWinStat.Location = new System.Drawing.Point(151, 124);
            this.panelWinStat.Name = "panelWinStat";
            this.panelWinStat.Size = new System.Drawing.Size(23, 23);
            this.panelWinStat.TabIndex = 188;
            // 
            // labelWinStartStat
            // 
            this.labelWinStartStat.AutoSize = true;
            this.labelWinStartStat.Location = new System.Drawing.Point(180, 125);
            this.labelWinStartStat.Name = "labelWinStartStat";
            this.labelWinStartStat.Size = new System.Drawing.Size(53, 20);
            this.labelWinStartStat.TabIndex = 187;
            this.labelWinStartStat.Text = "label2";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(0)))));
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.labelWinInfo2);
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Controls.Add(this.labelWinInfo);
            this.panel4.Location = new System.Drawing.Point(495, 163);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(457, 135);
            this.panel4.TabIndex = 186;
            // 
            // labelWinInfo2
            // 
            this.labelWinInfo2.ForeColor = System.Drawing.Color.Lime;
            this.labelWinInfo2.Location = new System.Drawing.Point(10, 95);
            this.labelWinInfo2.Name = "labelWinInfo2";
            this.labelWinInfo2.Size = new System.Drawing.Size(435, 39);
            this.labelWinInfo2.TabIndex = 187;
            this.labelWinInfo2.Text = "You can also run HamLibStarter.exe manually";
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = global::HamLibStarter.Properties.Resources.info;
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel5.Location = new System.Drawing.Point(10, 10);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(51, 50);
            this.panel5.TabIndex = 186;
            // 
            // labelWinInfo
            // 
            this.labelWinInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelWinInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(0)))));
            this.labelWinInfo.ForeColor = System.Drawing.Color.Lime;
            this.labelWinInfo.Location = new System.Drawing.Point(72, 10);
            this.labelWinInfo.Name = "labelWinInfo";
            this.labelWinInfo.Size = new System.Drawing.Size(373, 72);
            this.labelWinInfo.TabIndex = 185;
            this.labelWinInfo.Tag = "";
            this.labelWinInfo.Text = "When enabled, the hamlib libraries will be launched at system startup, allowing " +
    "them to be used with other programs.\r\n";
            // 
            // labelWinHamLibRunWith
            // 
            this.labelWinHamLibRunWith.AutoSize = true;
            this.labelWinHamLibRunWith.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelWinHamLibRunWith.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.labelWinHamLibRunWith.Location = new System.Drawing.Point(26, 14);
            this.labelWinHamLibRunWith.Name = "labelWinHamLibRunWith";
            this.labelWinHamLibRunWith.Size = new System.Drawing.Size(338, 20);
            this.labelWinHamLibRunWith.TabIndex = 182;
            this.labelWinHamLibRunWith.Text = "Set hamlib to run when Windows starts\r\n";
            // 
            // xCheckBoxWinShowErrors
            // 
            this.xCheckBoxWinShowErrors.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxWinShowErrors.Checked = true;
            this.xCheckBoxWinShowErrors.CheckState = System.Windows.Forms.CheckState.Checked;
            this.xCheckBoxWinShowErrors.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.xCheckBoxWinShowErrors.Location = new System.Drawing.Point(82, 269);
            this.xCheckBoxWinShowErrors.Name = "xCheckBoxWinShowErrors";
            this.xCheckBoxWinShowErrors.Size = new System.Drawing.Size(128, 27);
            this.xCheckBoxWinShowErrors.TabIndex = 181;
            this.xCheckBoxWinShowErrors.Text = "Show errors";
            this.xCheckBoxWinShowErrors.UseVisualStyleBackColor = true;
            // 
            // labelWinSec
            // 
            this.labelWinSec.AutoSize = true;
            this.labelWinSec.Location = new System.Drawing.Point(425, 314);
            this.labelWinSec.Name = "labelWinSec";
            this.labelWinSec.Size = new System.Drawing.Size(40, 20);
            this.labelWinSec.TabIndex = 180;
            this.labelWinSec.Text = "sec.";
            // 
            // numericUpDownWinDelay
            // 
            this.numericUpDownWinDelay.Location = new System.Drawing.Point(328, 311);
            this.numericUpDownWinDelay.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownWinDelay.Name = "numericUpDownWinDelay";
            this.numericUpDownWinDelay.Size = new System.Drawing.Size(87, 27);
            this.numericUpDownWinDelay.TabIndex = 179;
            this.numericUpDownWinDelay.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // xCheckBoxWinDelayBeforeRun
            // 
            this.xCheckBoxWinDelayBeforeRun.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxWinDelayBeforeRun.Checked = true;
            this.xCheckBoxWinDelayBeforeRun.CheckState = System.Windows.Forms.CheckState.Checked;
            this.xCheckBoxWinDelayBeforeRun.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.xCheckBoxWinDelayBeforeRun.Location = new System.Drawing.Point(50, 309);
            this.xCheckBoxWinDelayBeforeRun.Name = "xCheckBoxWinDelayBeforeRun";
            this.xCheckBoxWinDelayBeforeRun.Size = new System.Drawing.Size(166, 27);
            this.xCheckBoxWinDelayBeforeRun.TabIndex = 178;
            this.xCheckBoxWinDelayBeforeRun.Text = "Delay before run:";
            this.xCheckBoxWinDelayBeforeRun.UseVisualStyleBackColor = true;
            // 
            // xCheckBoxWinShowRunningInfo
            // 
            this.xCheckBoxWinShowRunningInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxWinShowRunningInfo.Checked = true;
            this.xCheckBoxWinShowRunningInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.xCheckBoxWinShowRunningInfo.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.xCheckBoxWinShowRunningInfo.Location = new System.Drawing.Point(81, 234);
            this.xCheckBoxWinShowRunningInfo.Name = "xCheckBoxWinShowRunningInfo";
            this.xCheckBoxWinShowRunningInfo.Size = new System.Drawing.Size(170, 27);
            this.xCheckBoxWinShowRunningInfo.TabIndex = 177;
            this.xCheckBoxWinShowRunningInfo.Text = "Show running info";
            this.xCheckBoxWinShowRunningInfo.UseVisualStyleBackColor = true;
            // 
            // xCheckBoxWinShowDelayTime
            // 
            this.xCheckBoxWinShowDelayTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxWinShowDelayTime.Checked = true;
            this.xCheckBoxWinShowDelayTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.xCheckBoxWinShowDelayTime.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.xCheckBoxWinShowDelayTime.Location = new System.Drawing.Point(81, 199);
            this.xCheckBoxWinShowDelayTime.Name = "xCheckBoxWinShowDelayTime";
            this.xCheckBoxWinShowDelayTime.Size = new System.Drawing.Size(159, 27);
            this.xCheckBoxWinShowDelayTime.TabIndex = 176;
            this.xCheckBoxWinShowDelayTime.Text = "Show delay time";
            this.xCheckBoxWinShowDelayTime.UseVisualStyleBackColor = true;
            // 
            // xCheckBoxWinShowRunningWindow
            // 
            this.xCheckBoxWinShowRunningWindow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxWinShowRunningWindow.Checked = true;
            this.xCheckBoxWinShowRunningWindow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.xCheckBoxWinShowRunningWindow.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.xCheckBoxWinShowRunningWindow.Location = new System.Drawing.Point(48, 163);
            this.xCheckBoxWinShowRunningWindow.Name = "xCheckBoxWinShowRunningWindow";
            this.xCheckBoxWinShowRunningWindow.Size = new System.Drawing.Size(352, 27);
            this.xCheckBoxWinShowRunningWindow.TabIndex = 175;
            this.xCheckBoxWinShowRunningWindow.Text = "Show running window wjen porgram starts";
            this.xCheckBoxWinShowRunningWindow.UseVisualStyleBackColor = true;
            // 
            // labelWinCurrentRunWithStatus
            // 
            this.labelWinCurrentRunWithStatus.AutoSize = true;
            this.labelWinCurrentRunWithStatus.Location = new System.Drawing.Point(15, 125);
            this.labelWinCurrentRunWithStatus.Name = "labelWinCurrentRunWithStatus";
            this.labelWinCurrentRunWithStatus.Size = new System.Drawing.Size(121, 20);
            this.labelWinCurrentRunWithStatus.TabIndex = 173;
            this.labelWinCurrentRunWithStatus.Text = "Current status:";
            // 
            // xButtonWinClearRunWith
            // 
            this.xButtonWinClearRunWith.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.xButtonWinClearRunWith.Image = global::HamLibStarter.Properties.Resources.image;
            this.xButtonWinClearRunWith.Location = new System.Drawing.Point(522, 57);
            this.xButtonWinClearRunWith.Name = "xButtonWinClearRunWith";
            this.xButtonWinClearRunWith.Size = new System.Drawing.Size(326, 50);
            this.xButtonWinClearRunWith.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonWinClearRunWith.TabIndex = 172;
            this.xButtonWinClearRunWith.Text = "Turn off running with Windows";
            this.xButtonWinClearRunWith.TextLarge = "Turn off running with Windows";
            this.xButtonWinClearRunWith.TextSmall = "";
            this.xButtonWinClearRunWith.UseVisualStyleBackColor = true;
            this.xButtonWinClearRunWith.Click += new System.EventHandler(this.xButtonWinClearRunWith_Click);
            // 
            // xButtonWinSetRunWith
            // 
            this.xButtonWinSetRunWith.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.xButtonWinSetRunWith.Image = global::HamLibStarter.Properties.Resources.image;
            this.xButtonWinSetRunWith.Location = new System.Drawing.Point(62, 57);
            this.xButtonWinSetRunWith.Name = "xButtonWinSetRunWith";
            this.xButtonWinSetRunWith.Size = new System.Drawing.Size(326, 50);
            this.xButtonWinSetRunWith.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonWinSetRunWith.TabIndex = 171;
            this.xButtonWinSetRunWith.Text = "Set run with Windows";
            this.xButtonWinSetRunWith.TextLarge = "Set run with Windows";
            this.xButtonWinSetRunWith.TextSmall = "";
            this.xButtonWinSetRunWith.UseVisualStyleBackColor = true;
            this.xButtonWinSetRunWith.Click += new System.EventHandler(this.xButtonWinSetRunWith_Click);
            // 
            // labelWinAdminRequired
            // 
            this.labelWinAdminRequired.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelWinAdminRequired.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.labelWinAdminRequired.Location = new System.Drawing.Point(506, 7);
            this.labelWinAdminRequired.Name = "labelWinAdminRequired";
            this.labelWinAdminRequired.Size = new System.Drawing.Size(459, 34);
            this.labelWinAdminRequired.TabIndex = 169;
            this.labelWinAdminRequired.Tag = "IgnoreFontSize";
            this.labelWinAdminRequired.Text = "Settings require administrator privileges";
            this.labelWinAdminRequired.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xButtonCancel
            // 
            this.xButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.xButtonCancel.Location = new System.Drawing.Point(826, 605);
            this.xButtonCancel.Name = "xButtonCancel";
            this.xButtonCancel.Size = new System.Drawing.Size(153, 37);
            this.xButtonCancel.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonCancel.TabIndex = 22;
            this.xButtonCancel.Text = "Cancel";
            this.xButtonCancel.TextLarge = "Cancel";
            this.xButtonCancel.TextSmall = "";
            this.xButtonCancel.UseVisualStyleBackColor = true;
            this.xButtonCancel.Click += new System.EventHandler(this.xButtonCancel_Click);
            // 
            // xButtonOK
            // 
            this.xButtonOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xButtonOK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.xButtonOK.Location = new System.Drawing.Point(599, 605);
            this.xButtonOK.Name = "xButtonOK";
            this.xButtonOK.Size = new System.Drawing.Size(153, 37);
            this.xButtonOK.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonOK.TabIndex = 21;
            this.xButtonOK.Text = "OK";
            this.xButtonOK.TextLarge = "OK";
            this.xButtonOK.TextSmall = "";
            this.xButtonOK.UseVisualStyleBackColor = true;
            this.xButtonOK.Click += new System.EventHandler(this.xButtonOK_Click);
            // 
            // labelWine
            // 
            this.labelWine.AutoSize = true;
            this.labelWine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.labelWine.Location = new System.Drawing.Point(19, 605);
            this.labelWine.Name = "labelWine";
            this.labelWine.Size = new System.Drawing.Size(470, 40);
            this.labelWine.TabIndex = 694;
            this.labelWine.Tag = "FontSize-1";
            this.labelWine.Text = "Running Hamlib server is not recommended in Wine instance.\r\nConfigure it in Linu" +
    "x.";
            this.labelWine.Visible = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "rigctld.exe|rigctld.exe|*.*|*.*";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // FormHamLibServerConfig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ClientSize = new System.Drawing.Size(1015, 693);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.KeyPreview = true;
            this.Name = "FormHamLibServerConfig";
            this.ShowIcon = false;
            this.Text = "Hamlib Configuration";
            this.XBorderColor = System.Drawing.Color.Gray;
            this.XButtonMaxVisible = false;
            this.XButtonMinVisible = false;
            this.XLeftIconImage = HamLibStarter.Properties.Resources.satSmall;
            this.XLeftText = "Configuration";
            this.XLeftTextForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.XPanelToControll = this.panel1;
            this.XRightTextForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.XShowIcon = false;
            this.XTitleBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Load += new System.EventHandler(this.FormHamLibConfig_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormHamLibServerConfig_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageServer.ResumeLayout(false);
            this.tabPageServer.PerformLayout();
            this.panelServer.ResumeLayout(false);
            this.panelServer.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPageSerial.ResumeLayout(false);
            this.tabPageSerial.PerformLayout();
            this.tabPageNetwork.ResumeLayout(false);
            this.tabPageNetwork.PerformLayout();
            this.tabPagePTT.ResumeLayout(false);
            this.tabPageRunWithWin.ResumeLayout(false);
            this.tabPageRunWithWin.PerformLayout();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWinDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
