namespace DorneTo.TRX_CONFIG.HAMLIB
{
    partial class FormHamLibServerConfig
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zwolnione; fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHamLibServerConfig));
            this.panel1 = new System.Windows.Forms.Panel();
            this.linkLabelOnlineHelp = new System.Windows.Forms.LinkLabel();
            this.tabControl1 = new DarkTabControl();
            this.tabPageServer = new DarkTabPage();
            this.panelServer = new System.Windows.Forms.Panel();
            this.xTextServerPort = new XText();
            this.labelServerPort = new XLabel2();
            this.labelServerIP = new XLabel2();
            this.comboBoxServerIP = new System.Windows.Forms.ComboBox();
            this.tabControl2 = new DarkTabControl();
            this.tabPageWineInfo = new DarkTabPage();
            this.labelWineInfo = new System.Windows.Forms.Label();
            this.tabPageSerial = new DarkTabPage();
            this.comboBoxStopBits = new System.Windows.Forms.ComboBox();
            this.labelStopBits = new System.Windows.Forms.Label();
            this.comboBoxBaudRate = new System.Windows.Forms.ComboBox();
            this.labelBaudRate = new System.Windows.Forms.Label();
            this.xCheckBoxDTR = new XCheckBox();
            this.xCheckBoxRTS = new XCheckBox();
            this.comboBoxDataCarrier = new System.Windows.Forms.ComboBox();
            this.labelDataCarrier = new System.Windows.Forms.Label();
            this.xTextICOM = new XText();
            this.labelForceIcom = new System.Windows.Forms.Label();
            this.comboBoxComPorts = new System.Windows.Forms.ComboBox();
            this.labelPortCom = new System.Windows.Forms.Label();
            this.tabPageNetwork = new DarkTabPage();
            this.labelServerIpAdress = new XLabel2();
            this.labelServerIpPort = new XLabel2();
            this.xTextRadioPort = new XText();
            this.xTextRadioIP = new XText();
            this.tabPagePTT = new DarkTabPage();
            this.comboBoxPTT = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxPTTPort = new System.Windows.Forms.ComboBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.xCheckBoxDefaultIP = new XCheckBox();
            this.xCheckBoxHamLibServer = new System.Windows.Forms.Label();
            this.xButtonStopServer = new XButton();
            this.xButtonRunServer = new XButton();
            this.xButtonGetModelsFromHamlib = new XButton();
            this.xButtonGenerate = new XButton();
            this.labelEnterParameters = new System.Windows.Forms.Label();
            this.labelParameters = new System.Windows.Forms.Label();
            this.xRadioButtonNetworkConnected = new XRadioButton();
            this.xTextParameterString = new XText();
            this.xRadioButtonSerialConnected = new XRadioButton();
            this.comboBoxRigModel = new System.Windows.Forms.ComboBox();
            this.labelRigModel = new System.Windows.Forms.Label();
            this.xButtonSearch = new XButton();
            this.labelPath = new System.Windows.Forms.Label();
            this.labelInfo = new System.Windows.Forms.Label();
            this.xTextHamLibFile = new XText();
            this.labelStat2 = new System.Windows.Forms.Label();
            this.tabPageRunWithWin = new DarkTabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.xRadioButtonWinStartKill = new XRadioButton();
            this.xCheckBoxWinStartExit = new XCheckBox();
            this.xCheckBoxSoftwareAfterHamlib = new XCheckBox();
            this.xRadioButtonWinStartDoNothing = new XRadioButton();
            this.xTextRunSoftwareAfter = new XText();
            this.xButton1 = new XButton();
            this.xButtonSetForRigAndLog = new XButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelWinHamLibRunWith = new System.Windows.Forms.Label();
            this.labelWinAdminRequired = new System.Windows.Forms.Label();
            this.xButtonWinSetRunWith = new XButton();
            this.xButtonWinClearRunWith = new XButton();
            this.labelWinCurrentRunWithStatus = new System.Windows.Forms.Label();
            this.labelWinStartStat = new System.Windows.Forms.Label();
            this.panelWinStat = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.labelWinInfo2 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.labelWinInfo = new System.Windows.Forms.Label();
            this.xCheckBoxWinShowErrors = new XCheckBox();
            this.labelWinSec = new System.Windows.Forms.Label();
            this.numericUpDownWinDelay = new System.Windows.Forms.NumericUpDown();
            this.xCheckBoxWinDelayBeforeRun = new XCheckBox();
            this.xCheckBoxWinShowRunningInfo = new XCheckBox();
            this.xCheckBoxWinShowDelayTime = new XCheckBox();
            this.xCheckBoxWinShowRunningWindow = new XCheckBox();
            this.xButtonCancel = new XButton();
            this.xButtonOK = new XButton();
            this.labelWine = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageServer.SuspendLayout();
            this.panelServer.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPageWineInfo.SuspendLayout();
            this.tabPageSerial.SuspendLayout();
            this.tabPageNetwork.SuspendLayout();
            this.tabPagePTT.SuspendLayout();
            this.tabPageRunWithWin.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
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
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.ImageList = this.imageList1;
            this.tabControl1.ItemSize = new System.Drawing.Size(170, 29);
            this.tabControl1.Location = new System.Drawing.Point(13, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point(28, 5);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(983, 585);
            this.tabControl1.TabIndex = 23;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageServer
            // 
            this.tabPageServer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.tabPageServer.Controls.Add(this.panelServer);
            this.tabPageServer.Controls.Add(this.tabControl2);
            this.tabPageServer.Controls.Add(this.xCheckBoxDefaultIP);
            this.tabPageServer.Controls.Add(this.xCheckBoxHamLibServer);
            this.tabPageServer.Controls.Add(this.xButtonStopServer);
            this.tabPageServer.Controls.Add(this.xButtonRunServer);
            this.tabPageServer.Controls.Add(this.xButtonGetModelsFromHamlib);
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
            this.panelServer.Location = new System.Drawing.Point(651, 177);
            this.panelServer.Name = "panelServer";
            this.panelServer.Size = new System.Drawing.Size(312, 79);
            this.panelServer.TabIndex = 712;
            // 
            // xTextServerPort
            // 
            this.xTextServerPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.xTextServerPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTextServerPort.ForeColor = System.Drawing.Color.Black;
            this.xTextServerPort.Location = new System.Drawing.Point(115, 45);
            this.xTextServerPort.Name = "xTextServerPort";
            this.xTextServerPort.Size = new System.Drawing.Size(178, 27);
            this.xTextServerPort.TabIndex = 713;
            this.xTextServerPort.Tag = "FontSize+1";
            // 
            // labelServerPort
            // 
            this.labelServerPort.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.labelServerPort.Location = new System.Drawing.Point(3, 47);
            this.labelServerPort.Name = "labelServerPort";
            this.labelServerPort.Size = new System.Drawing.Size(106, 25);
            this.labelServerPort.TabIndex = 712;
            this.labelServerPort.Text = "Port:";
            this.labelServerPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelServerIP
            // 
            this.labelServerIP.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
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
            this.comboBoxServerIP.Tag = "FontSize+1";
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPageWineInfo);
            this.tabControl2.Controls.Add(this.tabPageSerial);
            this.tabControl2.Controls.Add(this.tabPageNetwork);
            this.tabControl2.Controls.Add(this.tabPagePTT);
            this.tabControl2.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl2.ImageList = this.imageList1;
            this.tabControl2.ItemSize = new System.Drawing.Size(200, 29);
            this.tabControl2.Location = new System.Drawing.Point(15, 262);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Padding = new System.Drawing.Point(18, 5);
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(947, 176);
            this.tabControl2.TabIndex = 698;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tabPageWineInfo
            // 
            this.tabPageWineInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tabPageWineInfo.Controls.Add(this.labelWineInfo);
            this.tabPageWineInfo.Location = new System.Drawing.Point(4, 33);
            this.tabPageWineInfo.Name = "tabPageWineInfo";
            this.tabPageWineInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWineInfo.Size = new System.Drawing.Size(939, 139);
            this.tabPageWineInfo.TabIndex = 3;
            this.tabPageWineInfo.Text = "Wine Info";
            // 
            // labelWineInfo
            // 
            this.labelWineInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelWineInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelWineInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.labelWineInfo.Location = new System.Drawing.Point(3, 3);
            this.labelWineInfo.Name = "labelWineInfo";
            this.labelWineInfo.Size = new System.Drawing.Size(933, 133);
            this.labelWineInfo.TabIndex = 186;
            this.labelWineInfo.Tag = "";
            this.labelWineInfo.Text = "When enabled, the hamlib libraries will be launched at system startup, allowing t" +
    "hem to be used with other programs.\r\n";
            this.labelWineInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.comboBoxStopBits.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.comboBoxStopBits.FormattingEnabled = true;
            this.comboBoxStopBits.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "1.5"});
            this.comboBoxStopBits.Location = new System.Drawing.Point(488, 97);
            this.comboBoxStopBits.Name = "comboBoxStopBits";
            this.comboBoxStopBits.Size = new System.Drawing.Size(139, 32);
            this.comboBoxStopBits.TabIndex = 11;
            this.comboBoxStopBits.Tag = "FontSize+1";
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
            this.comboBoxBaudRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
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
            this.comboBoxBaudRate.Size = new System.Drawing.Size(139, 32);
            this.comboBoxBaudRate.TabIndex = 9;
            this.comboBoxBaudRate.Tag = "FontSize+1";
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
            this.comboBoxDataCarrier.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.comboBoxDataCarrier.FormattingEnabled = true;
            this.comboBoxDataCarrier.Items.AddRange(new object[] {
            "NONE",
            "RIG",
            "DSR",
            "CTS",
            "CD",
            "PARALLEL"});
            this.comboBoxDataCarrier.Location = new System.Drawing.Point(192, 97);
            this.comboBoxDataCarrier.Name = "comboBoxDataCarrier";
            this.comboBoxDataCarrier.Size = new System.Drawing.Size(139, 32);
            this.comboBoxDataCarrier.TabIndex = 5;
            this.comboBoxDataCarrier.Tag = "FontSize+1";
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
            this.xTextICOM.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xTextICOM.ForeColor = System.Drawing.Color.Black;
            this.xTextICOM.Location = new System.Drawing.Point(192, 57);
            this.xTextICOM.Name = "xTextICOM";
            this.xTextICOM.Size = new System.Drawing.Size(139, 29);
            this.xTextICOM.TabIndex = 3;
            this.xTextICOM.Tag = "FontSize+1";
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
            this.comboBoxComPorts.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.comboBoxComPorts.FormattingEnabled = true;
            this.comboBoxComPorts.Location = new System.Drawing.Point(192, 16);
            this.comboBoxComPorts.Name = "comboBoxComPorts";
            this.comboBoxComPorts.Size = new System.Drawing.Size(724, 32);
            this.comboBoxComPorts.TabIndex = 1;
            this.comboBoxComPorts.Tag = "FontSize+1";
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
            this.tabPageNetwork.Location = new System.Drawing.Point(4, 33);
            this.tabPageNetwork.Name = "tabPageNetwork";
            this.tabPageNetwork.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNetwork.Size = new System.Drawing.Size(939, 139);
            this.tabPageNetwork.TabIndex = 1;
            this.tabPageNetwork.Text = "Network radio parameters";
            // 
            // labelServerIpAdress
            // 
            this.labelServerIpAdress.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.labelServerIpAdress.Location = new System.Drawing.Point(58, 27);
            this.labelServerIpAdress.Name = "labelServerIpAdress";
            this.labelServerIpAdress.Size = new System.Drawing.Size(128, 25);
            this.labelServerIpAdress.TabIndex = 4;
            this.labelServerIpAdress.Text = "Adress IP:";
            this.labelServerIpAdress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelServerIpPort
            // 
            this.labelServerIpPort.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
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
            this.xTextRadioPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xTextRadioPort.ForeColor = System.Drawing.Color.Black;
            this.xTextRadioPort.Location = new System.Drawing.Point(192, 86);
            this.xTextRadioPort.Name = "xTextRadioPort";
            this.xTextRadioPort.Size = new System.Drawing.Size(224, 29);
            this.xTextRadioPort.TabIndex = 7;
            this.xTextRadioPort.Tag = "FontSize+1";
            this.xTextRadioPort.Text = "7820";
            // 
            // xTextRadioIP
            // 
            this.xTextRadioIP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.xTextRadioIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTextRadioIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xTextRadioIP.ForeColor = System.Drawing.Color.Black;
            this.xTextRadioIP.Location = new System.Drawing.Point(192, 25);
            this.xTextRadioIP.Name = "xTextRadioIP";
            this.xTextRadioIP.Size = new System.Drawing.Size(224, 29);
            this.xTextRadioIP.TabIndex = 6;
            this.xTextRadioIP.Tag = "FontSize+1";
            this.xTextRadioIP.Text = "127.0.0.1";
            // 
            // tabPagePTT
            // 
            this.tabPagePTT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tabPagePTT.Controls.Add(this.comboBoxPTT);
            this.tabPagePTT.Controls.Add(this.label1);
            this.tabPagePTT.Controls.Add(this.label5);
            this.tabPagePTT.Controls.Add(this.comboBoxPTTPort);
            this.tabPagePTT.Location = new System.Drawing.Point(4, 33);
            this.tabPagePTT.Name = "tabPagePTT";
            this.tabPagePTT.Size = new System.Drawing.Size(939, 139);
            this.tabPagePTT.TabIndex = 2;
            this.tabPagePTT.Text = "PTT";
            // 
            // comboBoxPTT
            // 
            this.comboBoxPTT.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.comboBoxPTT.FormattingEnabled = true;
            this.comboBoxPTT.Items.AddRange(new object[] {
            "NONE",
            "CAT",
            "DTR",
            "RTS",
            "PARALLEL"});
            this.comboBoxPTT.Location = new System.Drawing.Point(104, 72);
            this.comboBoxPTT.Name = "comboBoxPTT";
            this.comboBoxPTT.Size = new System.Drawing.Size(139, 32);
            this.comboBoxPTT.TabIndex = 5;
            this.comboBoxPTT.Tag = "FontSize+1";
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
            this.comboBoxPTTPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.comboBoxPTTPort.FormattingEnabled = true;
            this.comboBoxPTTPort.Location = new System.Drawing.Point(104, 27);
            this.comboBoxPTTPort.Name = "comboBoxPTTPort";
            this.comboBoxPTTPort.Size = new System.Drawing.Size(813, 32);
            this.comboBoxPTTPort.TabIndex = 3;
            this.comboBoxPTTPort.Tag = "FontSize+1";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "1pix.png");
            this.imageList1.Images.SetKeyName(1, "tabChecked.png");
            // 
            // xCheckBoxDefaultIP
            // 
            this.xCheckBoxDefaultIP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxDefaultIP.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.xCheckBoxDefaultIP.Location = new System.Drawing.Point(382, 183);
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
            this.xButtonGetModelsFromHamlib.Location = new System.Drawing.Point(815, 119);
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
            // xButtonGenerate
            // 
            this.xButtonGenerate.Location = new System.Drawing.Point(543, 497);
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
            this.labelEnterParameters.Location = new System.Drawing.Point(15, 494);
            this.labelEnterParameters.Name = "labelEnterParameters";
            this.labelEnterParameters.Size = new System.Drawing.Size(324, 40);
            this.labelEnterParameters.TabIndex = 701;
            this.labelEnterParameters.Tag = "FontSize-1";
            this.labelEnterParameters.Text = "Enter parameters mannually,\r\nor click button to generate it from settings.";
            // 
            // labelParameters
            // 
            this.labelParameters.AutoSize = true;
            this.labelParameters.Location = new System.Drawing.Point(15, 437);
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
            this.xTextParameterString.Location = new System.Drawing.Point(19, 464);
            this.xTextParameterString.Name = "xTextParameterString";
            this.xTextParameterString.Size = new System.Drawing.Size(942, 27);
            this.xTextParameterString.TabIndex = 4;
            this.xTextParameterString.Tag = "FontSize+1";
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
            this.comboBoxRigModel.Font = new System.Drawing.Font("Consolas", 11.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.comboBoxRigModel.FormattingEnabled = true;
            this.comboBoxRigModel.Location = new System.Drawing.Point(141, 132);
            this.comboBoxRigModel.Name = "comboBoxRigModel";
            this.comboBoxRigModel.Size = new System.Drawing.Size(668, 30);
            this.comboBoxRigModel.TabIndex = 692;
            this.comboBoxRigModel.Tag = "FontSize+1";
            // 
            // labelRigModel
            // 
            this.labelRigModel.Location = new System.Drawing.Point(15, 122);
            this.labelRigModel.Name = "labelRigModel";
            this.labelRigModel.Size = new System.Drawing.Size(120, 28);
            this.labelRigModel.TabIndex = 691;
            this.labelRigModel.Text = "Rig Model:";
            this.labelRigModel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xButtonSearch
            // 
            this.xButtonSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.xButtonSearch.Location = new System.Drawing.Point(896, 20);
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
            this.labelPath.Location = new System.Drawing.Point(-8, 61);
            this.labelPath.Name = "labelPath";
            this.labelPath.Size = new System.Drawing.Size(318, 31);
            this.labelPath.TabIndex = 0;
            this.labelPath.Text = "Path to Hamlib Library rigclt file:";
            this.labelPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelInfo
            // 
            this.labelInfo.AutoSize = true;
            this.labelInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelInfo.ForeColor = System.Drawing.Color.Gray;
            this.labelInfo.Location = new System.Drawing.Point(62, 91);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(783, 18);
            this.labelInfo.TabIndex = 2;
            this.labelInfo.Tag = "FontSize-1";
            this.labelInfo.Text = "Download and unpack HamLib from HamLib website. You can use others HamLib program" +
    "s and manually configure it.";
            // 
            // xTextHamLibFile
            // 
            this.xTextHamLibFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.xTextHamLibFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTextHamLibFile.ForeColor = System.Drawing.Color.Black;
            this.xTextHamLibFile.Location = new System.Drawing.Point(316, 61);
            this.xTextHamLibFile.Name = "xTextHamLibFile";
            this.xTextHamLibFile.Size = new System.Drawing.Size(646, 27);
            this.xTextHamLibFile.TabIndex = 1;
            this.xTextHamLibFile.Tag = "FontSize+1";
            this.xTextHamLibFile.Text = "hamlib\\bin\\rigctld.exe";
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
            this.tabPageRunWithWin.Controls.Add(this.panel3);
            this.tabPageRunWithWin.Controls.Add(this.panel2);
            this.tabPageRunWithWin.Controls.Add(this.panel4);
            this.tabPageRunWithWin.Controls.Add(this.xCheckBoxWinShowErrors);
            this.tabPageRunWithWin.Controls.Add(this.labelWinSec);
            this.tabPageRunWithWin.Controls.Add(this.numericUpDownWinDelay);
            this.tabPageRunWithWin.Controls.Add(this.xCheckBoxWinDelayBeforeRun);
            this.tabPageRunWithWin.Controls.Add(this.xCheckBoxWinShowRunningInfo);
            this.tabPageRunWithWin.Controls.Add(this.xCheckBoxWinShowDelayTime);
            this.tabPageRunWithWin.Controls.Add(this.xCheckBoxWinShowRunningWindow);
            this.tabPageRunWithWin.Location = new System.Drawing.Point(4, 33);
            this.tabPageRunWithWin.Name = "tabPageRunWithWin";
            this.tabPageRunWithWin.Size = new System.Drawing.Size(975, 548);
            this.tabPageRunWithWin.TabIndex = 2;
            this.tabPageRunWithWin.Text = "Runing";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.xRadioButtonWinStartKill);
            this.panel3.Controls.Add(this.xCheckBoxWinStartExit);
            this.panel3.Controls.Add(this.xCheckBoxSoftwareAfterHamlib);
            this.panel3.Controls.Add(this.xRadioButtonWinStartDoNothing);
            this.panel3.Controls.Add(this.xTextRunSoftwareAfter);
            this.panel3.Controls.Add(this.xButton1);
            this.panel3.Controls.Add(this.xButtonSetForRigAndLog);
            this.panel3.Location = new System.Drawing.Point(10, 342);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(962, 203);
            this.panel3.TabIndex = 197;
            // 
            // xRadioButtonWinStartKill
            // 
            this.xRadioButtonWinStartKill.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.xRadioButtonWinStartKill.Location = new System.Drawing.Point(38, 14);
            this.xRadioButtonWinStartKill.Name = "xRadioButtonWinStartKill";
            this.xRadioButtonWinStartKill.Size = new System.Drawing.Size(329, 27);
            this.xRadioButtonWinStartKill.TabIndex = 193;
            this.xRadioButtonWinStartKill.TabStop = true;
            this.xRadioButtonWinStartKill.Text = "If Hamlib running close it and run again";
            this.xRadioButtonWinStartKill.UseVisualStyleBackColor = true;
            // 
            // xCheckBoxWinStartExit
            // 
            this.xCheckBoxWinStartExit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxWinStartExit.Checked = true;
            this.xCheckBoxWinStartExit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.xCheckBoxWinStartExit.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.xCheckBoxWinStartExit.Location = new System.Drawing.Point(38, 170);
            this.xCheckBoxWinStartExit.Name = "xCheckBoxWinStartExit";
            this.xCheckBoxWinStartExit.Size = new System.Drawing.Size(605, 27);
            this.xCheckBoxWinStartExit.TabIndex = 195;
            this.xCheckBoxWinStartExit.Text = "If there were no errors, close after completing the tasks (hamlib will still run" +
    ")";
            this.xCheckBoxWinStartExit.UseVisualStyleBackColor = true;
            // 
            // xCheckBoxSoftwareAfterHamlib
            // 
            this.xCheckBoxSoftwareAfterHamlib.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxSoftwareAfterHamlib.Checked = true;
            this.xCheckBoxSoftwareAfterHamlib.CheckState = System.Windows.Forms.CheckState.Checked;
            this.xCheckBoxSoftwareAfterHamlib.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.xCheckBoxSoftwareAfterHamlib.Location = new System.Drawing.Point(37, 92);
            this.xCheckBoxSoftwareAfterHamlib.Name = "xCheckBoxSoftwareAfterHamlib";
            this.xCheckBoxSoftwareAfterHamlib.Size = new System.Drawing.Size(320, 27);
            this.xCheckBoxSoftwareAfterHamlib.TabIndex = 189;
            this.xCheckBoxSoftwareAfterHamlib.Text = "After running hamlib run this program:";
            this.xCheckBoxSoftwareAfterHamlib.UseVisualStyleBackColor = true;
            // 
            // xRadioButtonWinStartDoNothing
            // 
            this.xRadioButtonWinStartDoNothing.Checked = true;
            this.xRadioButtonWinStartDoNothing.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.xRadioButtonWinStartDoNothing.Location = new System.Drawing.Point(38, 48);
            this.xRadioButtonWinStartDoNothing.Name = "xRadioButtonWinStartDoNothing";
            this.xRadioButtonWinStartDoNothing.Size = new System.Drawing.Size(246, 27);
            this.xRadioButtonWinStartDoNothing.TabIndex = 194;
            this.xRadioButtonWinStartDoNothing.TabStop = true;
            this.xRadioButtonWinStartDoNothing.Text = "If Hamlib running do nothing";
            this.xRadioButtonWinStartDoNothing.UseVisualStyleBackColor = true;
            // 
            // xTextRunSoftwareAfter
            // 
            this.xTextRunSoftwareAfter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.xTextRunSoftwareAfter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTextRunSoftwareAfter.ForeColor = System.Drawing.Color.Black;
            this.xTextRunSoftwareAfter.Location = new System.Drawing.Point(70, 128);
            this.xTextRunSoftwareAfter.Name = "xTextRunSoftwareAfter";
            this.xTextRunSoftwareAfter.Size = new System.Drawing.Size(766, 27);
            this.xTextRunSoftwareAfter.TabIndex = 190;
            this.xTextRunSoftwareAfter.Tag = "FontSize+1";
            // 
            // xButton1
            // 
            this.xButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.xButton1.Location = new System.Drawing.Point(871, 128);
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
            // xButtonSetForRigAndLog
            // 
            this.xButtonSetForRigAndLog.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.xButtonSetForRigAndLog.Location = new System.Drawing.Point(625, 78);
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
            // panel2
            // 
            this.panel2.Controls.Add(this.labelWinHamLibRunWith);
            this.panel2.Controls.Add(this.labelWinAdminRequired);
            this.panel2.Controls.Add(this.xButtonWinSetRunWith);
            this.panel2.Controls.Add(this.xButtonWinClearRunWith);
            this.panel2.Controls.Add(this.labelWinCurrentRunWithStatus);
            this.panel2.Controls.Add(this.labelWinStartStat);
            this.panel2.Controls.Add(this.panelWinStat);
            this.panel2.Location = new System.Drawing.Point(6, 8);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(956, 149);
            this.panel2.TabIndex = 196;
            // 
            // labelWinHamLibRunWith
            // 
            this.labelWinHamLibRunWith.AutoSize = true;
            this.labelWinHamLibRunWith.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelWinHamLibRunWith.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.labelWinHamLibRunWith.Location = new System.Drawing.Point(11, 11);
            this.labelWinHamLibRunWith.Name = "labelWinHamLibRunWith";
            this.labelWinHamLibRunWith.Size = new System.Drawing.Size(338, 20);
            this.labelWinHamLibRunWith.TabIndex = 182;
            this.labelWinHamLibRunWith.Text = "Set hamlib to run when Windows starts\r\n";
            // 
            // labelWinAdminRequired
            // 
            this.labelWinAdminRequired.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelWinAdminRequired.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.labelWinAdminRequired.Location = new System.Drawing.Point(491, 4);
            this.labelWinAdminRequired.Name = "labelWinAdminRequired";
            this.labelWinAdminRequired.Size = new System.Drawing.Size(459, 34);
            this.labelWinAdminRequired.TabIndex = 169;
            this.labelWinAdminRequired.Tag = "IgnoreFontSize";
            this.labelWinAdminRequired.Text = "Settings require administrator privileges";
            this.labelWinAdminRequired.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xButtonWinSetRunWith
            // 
            this.xButtonWinSetRunWith.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.xButtonWinSetRunWith.Location = new System.Drawing.Point(47, 54);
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
            // xButtonWinClearRunWith
            // 
            this.xButtonWinClearRunWith.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.xButtonWinClearRunWith.Location = new System.Drawing.Point(507, 54);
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
            // labelWinCurrentRunWithStatus
            // 
            this.labelWinCurrentRunWithStatus.AutoSize = true;
            this.labelWinCurrentRunWithStatus.Location = new System.Drawing.Point(0, 122);
            this.labelWinCurrentRunWithStatus.Name = "labelWinCurrentRunWithStatus";
            this.labelWinCurrentRunWithStatus.Size = new System.Drawing.Size(121, 20);
            this.labelWinCurrentRunWithStatus.TabIndex = 173;
            this.labelWinCurrentRunWithStatus.Text = "Current status:";
            // 
            // labelWinStartStat
            // 
            this.labelWinStartStat.AutoSize = true;
            this.labelWinStartStat.Location = new System.Drawing.Point(165, 122);
            this.labelWinStartStat.Name = "labelWinStartStat";
            this.labelWinStartStat.Size = new System.Drawing.Size(53, 20);
            this.labelWinStartStat.TabIndex = 187;
            this.labelWinStartStat.Text = "label2";
            // 
            // panelWinStat
            // 
            this.panelWinStat.BackgroundImage = global::HamLibStarter.Properties.Resources.image;
            this.panelWinStat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelWinStat.Location = new System.Drawing.Point(136, 121);
            this.panelWinStat.Name = "panelWinStat";
            this.panelWinStat.Size = new System.Drawing.Size(23, 23);
            this.panelWinStat.TabIndex = 188;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(0)))));
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.labelWinInfo2);
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Controls.Add(this.labelWinInfo);
            this.panel4.Location = new System.Drawing.Point(472, 163);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(490, 135);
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
            this.labelWinInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelWinInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(0)))));
            this.labelWinInfo.ForeColor = System.Drawing.Color.Lime;
            this.labelWinInfo.Location = new System.Drawing.Point(72, 10);
            this.labelWinInfo.Name = "labelWinInfo";
            this.labelWinInfo.Size = new System.Drawing.Size(406, 122);
            this.labelWinInfo.TabIndex = 185;
            this.labelWinInfo.Tag = "";
            this.labelWinInfo.Text = "When enabled, the hamlib libraries will be launched at system startup, allowing t" +
    "hem to be used with other programs.\r\n";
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
            this.numericUpDownWinDelay.Tag = "FontSize+1";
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
            this.xCheckBoxWinShowRunningWindow.Size = new System.Drawing.Size(357, 27);
            this.xCheckBoxWinShowRunningWindow.TabIndex = 175;
            this.xCheckBoxWinShowRunningWindow.Text = "Show running window when porgram starts";
            this.xCheckBoxWinShowRunningWindow.UseVisualStyleBackColor = true;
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
            this.labelWine.Size = new System.Drawing.Size(450, 40);
            this.labelWine.TabIndex = 694;
            this.labelWine.Tag = "";
            this.labelWine.Text = "When using Linux, make sure the parameters are correct.\r\nThe program has limited " +
    "validation capabilities under Linux.";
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
            this.XLeftIconImage = global::HamLibStarter.Properties.Resources.satSmall;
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
            this.tabPageWineInfo.ResumeLayout(false);
            this.tabPageSerial.ResumeLayout(false);
            this.tabPageSerial.PerformLayout();
            this.tabPageNetwork.ResumeLayout(false);
            this.tabPageNetwork.PerformLayout();
            this.tabPagePTT.ResumeLayout(false);
            this.tabPageRunWithWin.ResumeLayout(false);
            this.tabPageRunWithWin.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWinDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelInfo;
        private XText xTextHamLibFile;
        private System.Windows.Forms.Label labelPath;
        private XButton xButtonCancel;
        private XButton xButtonOK;
        private XButton xButtonGetModelsFromHamlib;
        private XText xTextParameterString;
        private DarkTabControl tabControl1;
        private DarkTabPage tabPageServer;
        private XButton xButtonSearch;
        private System.Windows.Forms.LinkLabel linkLabelOnlineHelp;
        private System.Windows.Forms.ComboBox comboBoxRigModel;
        private System.Windows.Forms.Label labelRigModel;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label labelWine;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private XRadioButton xRadioButtonNetworkConnected;
        private XRadioButton xRadioButtonSerialConnected;
        private DarkTabControl tabControl2;
        private DarkTabPage tabPageSerial;
        private DarkTabPage tabPageNetwork;
        private XLabel2 labelServerIpAdress;
        private XLabel2 labelServerIpPort;
        private XText xTextRadioPort;
        private XText xTextRadioIP;
        private XCheckBox xCheckBoxDTR;
        private XCheckBox xCheckBoxRTS;
        private System.Windows.Forms.ComboBox comboBoxDataCarrier;
        private System.Windows.Forms.Label labelDataCarrier;
        private XText xTextICOM;
        private System.Windows.Forms.Label labelForceIcom;
        private System.Windows.Forms.ComboBox comboBoxComPorts;
        private System.Windows.Forms.Label labelPortCom;
        private System.Windows.Forms.ComboBox comboBoxStopBits;
        private System.Windows.Forms.Label labelStopBits;
        private System.Windows.Forms.ComboBox comboBoxBaudRate;
        private System.Windows.Forms.Label labelBaudRate;
        private System.Windows.Forms.ComboBox comboBoxPTTPort;
        private System.Windows.Forms.Label label5;
        private XButton xButtonGenerate;
        private System.Windows.Forms.Label labelEnterParameters;
        private System.Windows.Forms.Label labelParameters;
        private System.Windows.Forms.ComboBox comboBoxPTT;
        private System.Windows.Forms.Label label1;
        private DarkTabPage tabPagePTT;
        private DarkTabPage tabPageRunWithWin;
        private System.Windows.Forms.Label labelWinAdminRequired;
        private System.Windows.Forms.Label labelWinCurrentRunWithStatus;
        private XButton xButtonWinClearRunWith;
        private XButton xButtonWinSetRunWith;
        private System.Windows.Forms.Label labelWinSec;
        private System.Windows.Forms.NumericUpDown numericUpDownWinDelay;
        private XCheckBox xCheckBoxWinDelayBeforeRun;
        private XCheckBox xCheckBoxWinShowRunningInfo;
        private XCheckBox xCheckBoxWinShowDelayTime;
        private XCheckBox xCheckBoxWinShowRunningWindow;
        private XCheckBox xCheckBoxWinShowErrors;
        private System.Windows.Forms.Label labelWinHamLibRunWith;
        private System.Windows.Forms.Label labelWinInfo;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panelWinStat;
        private System.Windows.Forms.Label labelWinStartStat;
        private XButton xButton1;
        private XText xTextRunSoftwareAfter;
        private XCheckBox xCheckBoxSoftwareAfterHamlib;
        private System.Windows.Forms.Label labelWinInfo2;
        private XCheckBox xCheckBoxWinStartExit;
        private XRadioButton xRadioButtonWinStartDoNothing;
        private XRadioButton xRadioButtonWinStartKill;
        private XButton xButtonStopServer;
        private XButton xButtonRunServer;
        private System.Windows.Forms.Label labelStat2;
        private System.Windows.Forms.Label xCheckBoxHamLibServer;
        private XButton xButtonSetForRigAndLog;
        private System.Windows.Forms.Panel panelServer;
        private XText xTextServerPort;
        private XLabel2 labelServerPort;
        private XLabel2 labelServerIP;
        private System.Windows.Forms.ComboBox comboBoxServerIP;
        private XCheckBox xCheckBoxDefaultIP;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private DarkTabPage tabPageWineInfo;
        private System.Windows.Forms.Label labelWineInfo;
    }
}
