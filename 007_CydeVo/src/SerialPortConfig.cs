/*
 * Edits one named serial-port configuration held in SerialPortCFG and lets the user open the port
 * and exchange text or bytes to test it. On load the form lists the system's port names, adds WMI
 * captions to them through ComName, reads the stored settings for PREFIX and turns them into
 * combo-box indices. configSerial turns the indices back into settings and opens the port through
 * SerialPortCFG.InitCom. Received data is read on the port's event thread and passed through
 * myDelegate and BeginInvoke to the read-only text box, as text or as hex depending on HexMode. OK
 * writes the configuration. Closing always re-reads the stored configuration and closes the port
 * if it is open.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Management;
using System.Windows.Forms;
using LANG;

namespace CydeVo
{
    public class SerialPortConfig : BaseForm
    {
        /// <summary>
        /// Pairs a port name with a descriptive caption. ToString supplies the combo-box text, for
        /// example "COM3 - " followed by the caption.
        /// </summary>
        public class ComName
        {
            public string COM;
            public string longName;

            public ComName(string _COM)
            {
                COM=_COM;
            }

            /// <summary>
            /// Replaces the port name and clears any caption picked up earlier.
            /// </summary>
            public void add(string portCOM)
            {
                this.COM=portCOM;
                this.longName="";
            }

            /// <summary>
            /// Accepts a caption when the queried name equals COM, ignoring case and surrounding
            /// spaces, or when the caption contains COM. The removal of "(COM)" and then COM itself
            /// is case-sensitive. For example, COM "COM3" with caption "Communications Port (COM3)"
            /// leaves "Communications Port ".
            /// </summary>
            public void tryUpdate(string qCOM, string longN)
            {
                if(qCOM.ToUpper().Trim()==COM.ToUpper().Trim())
                    longName=longN.Replace("("+COM+")", "").Replace(COM, "");
                else
                if(longN.ToUpper().Trim().IndexOf(COM.ToUpper().Trim())>-1)
                    longName=longN.Replace("("+COM+")", "").Replace(COM, "");
            }

            public override string ToString()
            {
                return COM+" - "+longName;
            }
        }

        /// <summary>
        /// Carries either a string or a byte array from the port's event thread to AddDataMethod on
        /// the UI thread.
        /// </summary>
        public delegate void AddDataDelegate(System.Object myValues);
        public AddDataDelegate myDelegate;
        /// <summary>
        /// Section key passed to every Lang.translate call in this form.
        /// </summary>
        private const string st="SerialPort";

        /// <summary>
        /// Volatile because the UI thread writes it through the checkbox while the DataReceived
        /// handler reads it on the port's thread.
        /// </summary>
        public volatile Boolean HexMode=false;
        private IContainer components;
        private Label labelDefs;
        private XButton myButtonStart;
        private XButton myButtonCancel;
        private SerialPort serialPort1;
        private ComboBox comboBoxCom;
        private Label labelPort;
        private Label labelBaudRate;
        private ComboBox comboBoxBaud;
        private Label labelPortSettings;
        private Label labelParity;
        private ComboBox comboBoxParity;
        private Label labelDataBits;
        private ComboBox comboBoxBits;
        private ComboBox comboBoxStopBits;
        private Label labelStopBits;
        private ComboBox comboBoxLineEnd;
        private Label labelLineEnd;
        private XButton buttonTest;
        private Panel panel1;
        private XButton buttonClear;
        private XButton buttonSend;
        private TextBox textBox2;
        private Label labelTextToSend;
        private Label labelRcvData;
        private TextBox textBox1;
        private ErrorProvider errorProvider1;
        private XButton buttonDefaults;
        private XCheckBox checkBoxAuto;
        private Label labelName;
        private XButton buttonStop;
        private System.Windows.Forms.Timer timerClosePort;
        private Label labelEnabled;
        private SelvaRa.LED led1;
        /// <summary>
        /// Selects the configuration section that SerialPortCFG reads and writes. It is also shown
        /// in labelName.
        /// </summary>
        private string PREFIX="SERIAL1";
        private XCheckBox checkBoxHEX;

        /// <summary>
        /// InitializeComponent must run before AfterInit, because it creates the components
        /// container that AfterInit receives.
        /// </summary>
        public SerialPortConfig(string _PREFIX)
        {
            PREFIX=_PREFIX;
            this.InitializeComponent();
            this.AfterInit(components, true, DarkStyle.darkStyle, null);
        }
        /// <summary>
        /// Without an argument, the section named by SerialPortCFG.PortCfgSection is edited.
        /// </summary>
        public SerialPortConfig()
        {
            PREFIX=SerialPortCFG.PortCfgSection;
            this.InitializeComponent();
            this.AfterInit(components, true, DarkStyle.darkStyle, null);

        }

        private void ComConfig_Load(object sender, EventArgs e)
        {
            PROCKI.CenterMeOnScreen(this);

            // Copies the checkbox's current state into HexMode before the port can be opened.
            this.checkBoxHEX_CheckedChanged(null, null);

            this.translate();
            // Set after translate, so the PREFIX value replaces the translated "Name" text on this
            // label.
            this.labelName.Text=PREFIX;

            String[] portsCOM=SerialPort.GetPortNames();
            this.comboBoxCom.Items.Clear();
            if(portsCOM!=null)
            {
                SerialPortConfig.ComName[] coms=new SerialPortConfig.ComName[portsCOM.Length];
                // Ordinary string order, so "COM10" is listed before "COM2".
                Array.Sort(portsCOM);
                for(int i=0;i<portsCOM.Length;i++)
                    coms[i]=new SerialPortConfig.ComName(portsCOM[i]);

                // Every WMI port is offered to every ComName, so one port's name can pick up a
                // caption whose text merely contains it. WMI is Windows-only: where it fails, the
                // ports are listed without captions.
                try
                {
                    ManagementObjectSearcher searcher=new ManagementObjectSearcher("SELECT * FROM WIN32_SerialPort");
                    foreach(ManagementObject mo in searcher.Get())
                    {
                        String COM=mo.GetPropertyValue("DeviceID").ToString();
                        String win32Port=mo.GetPropertyValue("Caption").ToString();
                        for(int i=0;i<coms.Length;i++)
                            coms[i].tryUpdate(COM, win32Port);
                    }
                }
                catch(Exception ex)
                {
                    Log.AddException(ex);
                }
                this.comboBoxCom.Items.AddRange(coms);


            }
            // Must precede setFormVaules, which reads the static fields this call fills.
            SerialPortCFG.ReadCFG(PREFIX);
            setFormVaules();
            // Created here, before the user can open the port with Test or OK, so DataReceived
            // always has a target.
            myDelegate=new AddDataDelegate(AddDataMethod);
        }

        /// <summary>
        /// Each call passes the section key, the control and its English and Polish texts. OK and
        /// Cancel use shared Lang strings instead.
        /// </summary>
        private void translate()
        {
            Lang.translate(st, this,                 "Serial Port Configuration", "Konfiguracja portu szeregowego");
            Lang.translate(st, this.labelPort,       "Port:", "Port:");
            this.myButtonStart.Text=LANG.Lang.OK;
            Lang.translate(st, this.labelPortSettings,"Port Settings", "Konfiguracja Portu:");
            this.myButtonCancel.Text=LANG.Lang.CANCEL;
            Lang.translate(st, this.labelEnabled,    "Enabled", "Włączony");
            Lang.translate(st, this.labelStopBits,   "Stop Bits:", "Bity stopu:");
            Lang.translate(st, this.buttonStop,      "Stop", "Stop");
            Lang.translate(st, this.labelDefs,       "* default values", "*wartości domyślne");
            Lang.translate(st, this.labelName,       "Name", "Nazwa");
            Lang.translate(st, this.labelLineEnd,    "Line End:", "Znak końca linii:");
            Lang.translate(st, this.labelDataBits,   "Data Bits:", "Bity danych:");
            Lang.translate(st, this.buttonDefaults,  "Set Defaults", "Ustaw domyślne");
            Lang.translate(st, this.labelBaudRate,   "Baud Rate:", "Prędkość:");
            Lang.translate(st, this.labelParity,     "Parity:", "Parzystość:");
            Lang.translate(st, this.checkBoxHEX,     "Send as HEX", "Wysyłaj HEX");
            Lang.translate(st, this.checkBoxAuto,    "Auto", "Auto");
            Lang.translate(st, this.buttonClear,     "Clear", "Wyczyść");
            Lang.translate(st, this.buttonSend,      "Send", "Wyślij");
            Lang.translate(st, this.labelTextToSend, "Text to send:", "Tekst do wysłania:");
            Lang.translate(st, this.labelRcvData,    "Received data:", "Odebrane dane:");
            Lang.translate(st, this.buttonTest,      "Test", "Testuj");
        }


        /// <summary>
        /// Re-reading drops values configSerial stored in SerialPortCFG without saving, such as the
        /// line ending. After OK, WriteCFG has already saved them, so nothing is lost. The buffers
        /// are discarded before closing, so pending data is not kept.
        /// </summary>
        private void SerialPortConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            SerialPortCFG.ReadCFG(PREFIX);

            if(serialPort1.IsOpen)
            {
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();
                serialPort1.Close();
            }




        }

        /// <summary>
        /// A successful configSerial leaves serialPort1 open until the form closes. On failure the
        /// settings are saved only if the user answers Yes; otherwise the dialog stays open.
        /// </summary>
        private void myButtonStart_Click(object sender, EventArgs e)
        {
            if(configSerial())
            {
                SerialPortCFG.WriteCFG(PREFIX);
                DialogResult=DialogResult.OK;
                Close();
            }
            else
            if(MessageBox.ShowQuestion(Lang.translate(st, "openERR", "Can't' open COM Port\r\n.Woult You like to continue ?", "Nie mogę otworzyć portu COM.\r\nCzy chcesz mimo to kontynuować ?"))==DialogResult.Yes)
            {
                SerialPortCFG.WriteCFG(PREFIX);
                DialogResult=DialogResult.OK;
                Close();
            }
        }

        private void myButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// Runs on the UI thread via BeginInvoke. Strings are appended as received, and the caret
        /// moves to the end. Byte arrays become one hex line ending in CRLF. Any exception is
        /// swallowed.
        /// </summary>
        public void AddDataMethod(System.Object myValues)
        {
            try
            {
                if(myValues is String)
                {
                    textBox1.AppendText((myValues as String));
                    textBox1.SelectionStart=textBox1.TextLength;
                }
                if(myValues is Byte[])
                {
                    Byte[] bts=(Byte[])myValues;
                    textBox1.AppendText(PROCKI.bytesToHexString(bts)+"\r\n");
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// SerialPort raises this on a worker thread, so the data is marshalled with BeginInvoke. The
        /// data is read here on that thread, and only the display runs on the UI thread.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // ReadExisting returns whatever characters are already buffered, so one message
                // can arrive split across several events.
                if(!HexMode)
                    BeginInvoke(this.myDelegate, new Object[] { serialPort1.ReadExisting() });
                else
                {
                    // The array is sized to the bytes buffered at this moment, so each event shows
                    // as one hex line.
                    Byte[] toSend=new Byte[serialPort1.BytesToRead];
                    serialPort1.Read(toSend, 0, toSend.Length);
                    BeginInvoke(this.myDelegate, new Object[] { toSend });
                }
            }
            catch
            {
            }
        }



        private void button2_Click(object sender, EventArgs e)
        {
            textBox1.Text="";
        }

        /// <summary>
        /// Each value in SerialPortCFG selects the matching combo-box entry. The order of the
        /// switch cases must match the designer's item order.
        /// </summary>
        private void setFormVaules()
        {
            int index=-1;
            String tx;

            // Exact, case-sensitive name comparison. If several entries match, the last one wins.
            for(int i=0;i<comboBoxCom.Items.Count;i++)
                if((comboBoxCom.Items[i] as SerialPortConfig.ComName).COM==SerialPortCFG.Port)
                    index=i;


            if(index!=-1)
                comboBoxCom.SelectedIndex=index;
            else
            {
                // A stored port that is absent from the system is still listed and selected, with
                // a warning caption. configSerial then still returns the stored name.
                SerialPortConfig.ComName cm=new SerialPortConfig.ComName(SerialPortCFG.Port);
                cm.longName=Lang.translate(st, "noComPort", "!!! The specified port name does not exist on this system. !!!", "!!! Brak portu o takiej nazwie w systemie !!!");
                comboBoxCom.Items.Add(cm);
                comboBoxCom.SelectedIndex=comboBoxCom.Items.Count-1;
            }

            // A rate missing from the list, such as 250000, is added as a new item and selected.
            tx=SerialPortCFG.baud.ToString();
            index=-1;
            for(int i=0;i<comboBoxBaud.Items.Count;i++)
                if(comboBoxBaud.Items[i].ToString()==tx)
                    index=i;
            if(index!=-1)
                comboBoxBaud.SelectedIndex=index;
            else
            {
                comboBoxBaud.Items.Add(tx);
                comboBoxBaud.SelectedIndex=comboBoxBaud.Items.Count-1;
            }

            // Indices follow comboBoxParity's items: None, Odd, Even, Mark, Space.
            index=0;
            switch(SerialPortCFG.parity)
            {
                case Parity.None:
                    index=0;
                    break;
                case Parity.Odd:
                    index=1;
                    break;
                case Parity.Even:
                    index=2;
                    break;
                case Parity.Mark:
                    index=3;
                    break;
                case Parity.Space:
                    index=4;
                    break;
                default:
                    index=0;
                    break;
            }
            comboBoxParity.SelectedIndex=index;

            // Indices follow comboBoxStopBits's items: NONE, 1, 1,5, 2.
            switch(SerialPortCFG.stopBits)
            {
                case StopBits.None:
                    index=0;
                    break;
                case StopBits.One:
                    index=1;
                    break;
                case StopBits.OnePointFive:
                    index=2;
                    break;
                case StopBits.Two:
                    index=3;
                    break;
                default:
                    index=0;
                    break;
            }
            comboBoxStopBits.SelectedIndex=index;

            // An unrecognised line ending is rewritten to CR+LF in SerialPortCFG itself, not just
            // in the control.
            switch(SerialPortCFG.Terminal_koniecLinii)
            {
                case "":
                    index=0;
                    break;
                case "\r":
                    index=1;
                    break;
                case "\n":
                    index=2;
                    break;
                case "\r\n":
                    index=3;
                    break;
                case "\n\r":
                    index=4;
                    break;
                default:
                    index=3;
                    SerialPortCFG.Terminal_koniecLinii="\r\n";
                    break;
            }
            comboBoxLineEnd.SelectedIndex=index;


            // Data bits 5 to 9 map to indices 0 to 4, so 8 selects index 3. Any other stored value
            // is out of the combo box's range, and setting SelectedIndex then throws
            // ArgumentOutOfRangeException.
            comboBoxBits.SelectedIndex=SerialPortCFG.dataBits-5;


        }


        /// <summary>
        /// Returns true only when the speed parses and InitCom opens the port. The line ending is
        /// stored in SerialPortCFG in either case.
        /// </summary>
        private Boolean configSerial()
        {
            String COM;
            int baud;
            Parity parity;
            int dataBits;
            StopBits stopBits;
            String Terminal_koniecLinii;
            // True means success. It is cleared when the baud text fails to parse or the port
            // fails to open.
            Boolean err=true;


            errorProvider1.Clear();
            // Relies on setFormVaules having selected an entry, so the index is valid.
            COM=(comboBoxCom.Items[comboBoxCom.SelectedIndex] as SerialPortConfig.ComName).COM;

            baud=9600;
            // TryParse overwrites baud, with 0 on failure. A failed parse marks the field and
            // clears err.
            if(!int.TryParse(comboBoxBaud.Text, out baud))
            {
                errorProvider1.SetError(comboBoxBaud, Lang.translate(st, "badValue", "Enter correct value", "Wprowadź poprawną wartość"));
                err=false;
            }

            int index=comboBoxParity.SelectedIndex;
            // The inverse of the parity mapping in setFormVaules. An unselected box falls back to
            // None.
            switch(index)
            {
                case 0:
                    parity=Parity.None;
                    break;
                case 1:
                    parity=Parity.Odd;
                    break;
                case 2:
                    parity=Parity.Even;
                    break;
                case 3:
                    parity=Parity.Mark;
                    break;
                case 4:
                    parity=Parity.Space;
                    break;
                default:
                    parity=Parity.None;
                    break;
            }
            comboBoxParity.SelectedIndex=index;

            // Index 3 gives 8 data bits.
            dataBits=comboBoxBits.SelectedIndex+5;

            index=comboBoxStopBits.SelectedIndex;
            switch(index)
            {
                case 0:
                    stopBits=StopBits.None;
                    break;
                case 1:
                    stopBits=StopBits.One;
                    break;
                case 2:
                    stopBits=StopBits.OnePointFive;
                    break;
                case 3:
                    stopBits=StopBits.Two;
                    break;
                default:
                    stopBits=StopBits.None;
                    break;
            }


            // The inverse of the line-ending mapping. It is stored in SerialPortCFG on both
            // branches below.
            index=comboBoxLineEnd.SelectedIndex;
            switch(index)
            {
                case 0:
                    Terminal_koniecLinii="";
                    break;
                case 1:
                    Terminal_koniecLinii="\r";
                    break;
                case 2:
                    Terminal_koniecLinii="\n";
                    break;
                case 3:
                    Terminal_koniecLinii="\r\n";
                    break;
                case 4:
                    Terminal_koniecLinii="\n\r";
                    break;
                default:
                    Terminal_koniecLinii="\r\n";
                    break;
            }


            // Short-circuit: InitCom, which opens serialPort1, is not called when the baud text
            // was invalid.
            if(err&&SerialPortCFG.InitCom(serialPort1, COM, baud, parity, dataBits, stopBits))
            {
                SerialPortCFG.Terminal_koniecLinii=Terminal_koniecLinii;
                textBox1.Text="";

            }
            else
            {
                err=false;
                SerialPortCFG.Terminal_koniecLinii=Terminal_koniecLinii;
                // The error text is appended to the received-data box rather than shown in a
                // message.
                textBox1.Text+="\r\n"+SerialPortCFG.LastError;
                textBox1.SelectionStart=textBox1.TextLength;
            }
            return err;

        }

        /// <summary>
        /// Applies the current settings and opens the port, then the LED shows whether it is open.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            configSerial();
            led1.SetLEDbyBool(serialPort1.IsOpen);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // Resets SerialPortCFG, then refreshes the controls from it. Both text boxes are
            // cleared afterwards.
            SerialPortCFG.SetDefault();
            setFormVaules();

            if(serialPort1.IsOpen)
            {
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();
                serialPort1.Close();
            }
            textBox1.Text="";
            textBox2.Text="";
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            textBox2.Text="";
            textBox1.Text="";
        }

        /// <summary>
        /// Sends textBox2's contents only while the port is open. Otherwise a hint to press Test is
        /// appended.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if(serialPort1.IsOpen)
                {
                    if(!String.IsNullOrEmpty(textBox2.Text)) //wysylanie
                    {
                        // Each CRLF typed in the box becomes the configured line ending, and one
                        // is appended if the text does not already end with it. With CR, "AT\r\nX"
                        // becomes "AT\rX\r". With no line ending, the lines are joined.
                        String txTX=textBox2.Text.Replace("\r\n", SerialPortCFG.Terminal_koniecLinii);
                        if(!String.IsNullOrEmpty(SerialPortCFG.Terminal_koniecLinii)&&!txTX.EndsWith(SerialPortCFG.Terminal_koniecLinii))
                            txTX+=SerialPortCFG.Terminal_koniecLinii;

                        // In hex mode the same text, including the appended line ending, goes
                        // through HexStringToBytes. Conversion and write errors there are
                        // swallowed, not reported.
                        if(!HexMode)
                            serialPort1.Write(txTX);
                        else
                        {
                            try
                            {
                                Byte[] bytesToSend=PROCKI.HexStringToBytes(txTX);
                                serialPort1.Write(bytesToSend, 0, bytesToSend.Length);
                            }
                            catch
                            {

                            }
                        }

                        // With Auto checked, the input box is cleared after each send attempt.
                        if(checkBoxAuto.Checked)
                            textBox2.Text="";
                    }
                }
                else
                    textBox1.Text+="\r\n"+Lang.translate(st,
                                                         "noInit",
                                                         "The COM port has not been initialized — click the Test button.",
                                                         "Port Com nie został zainicjowany - włącz przycisk Testuj");

            }
            catch(Exception ex)
            {
                textBox1.Text+="\r\n"+Lang.translate(st, "Err1", "Error has occured:", "Wystąpił błąd:")+"\r\n"+ex.Message;
                textBox1.SelectionStart=textBox1.TextLength;
            }

        }

        /// <summary>
        /// Return with Auto checked sends through the same handler used by the Send button, then
        /// clears the box.
        /// </summary>
        private void textBox2_KeyUp(object sender, KeyEventArgs e)
        {
            if(e.KeyData==Keys.Return&&checkBoxAuto.Checked)
            {
                button1_Click(null, null);
                textBox2.Text="";
            }
        }



        /// <summary>
        /// Disposing components also disposes serialPort1, errorProvider1 and timerClosePort, which
        /// InitializeComponent created inside that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing&&(components!=null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components=new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(SerialPortConfig));
            this.myButtonStart=new XButton();
            this.myButtonCancel=new XButton();
            this.labelDefs=new System.Windows.Forms.Label();
            this.serialPort1=new System.IO.Ports.SerialPort(this.components);
            this.comboBoxCom=new System.Windows.Forms.ComboBox();
            this.labelPort=new System.Windows.Forms.Label();
            this.labelBaudRate=new System.Windows.Forms.Label();
            this.comboBoxBaud=new System.Windows.Forms.ComboBox();
            this.labelPortSettings=new System.Windows.Forms.Label();
            this.labelParity=new System.Windows.Forms.Label();
            this.comboBoxParity=new System.Windows.Forms.ComboBox();
            this.labelDataBits=new System.Windows.Forms.Label();
            this.comboBoxBits=new System.Windows.Forms.ComboBox();
            this.comboBoxStopBits=new System.Windows.Forms.ComboBox();
            this.labelStopBits=new System.Windows.Forms.Label();
            this.comboBoxLineEnd=new System.Windows.Forms.ComboBox();
            this.labelLineEnd=new System.Windows.Forms.Label();
            this.buttonTest=new XButton();
            this.panel1=new System.Windows.Forms.Panel();
            this.checkBoxHEX=new XCheckBox();
            this.checkBoxAuto=new XCheckBox();
            this.buttonClear=new XButton();
            this.buttonSend=new XButton();
            this.textBox2=new System.Windows.Forms.TextBox();
            this.labelTextToSend=new System.Windows.Forms.Label();
            this.labelRcvData=new System.Windows.Forms.Label();
            this.textBox1=new System.Windows.Forms.TextBox();
            this.errorProvider1=new System.Windows.Forms.ErrorProvider(this.components);
            this.buttonDefaults=new XButton();
            this.labelName=new System.Windows.Forms.Label();
            this.buttonStop=new XButton();
            this.timerClosePort=new System.Windows.Forms.Timer(this.components);
            this.labelEnabled=new System.Windows.Forms.Label();
            this.led1=new SelvaRa.LED();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // myButtonStart
            // 
            this.myButtonStart.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right)));
            this.myButtonStart.FlatAppearance.BorderColor=System.Drawing.Color.Gray;
            this.myButtonStart.Font=new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.myButtonStart.Image=((System.Drawing.Image)(resources.GetObject("myButtonStart.Image")));
            this.myButtonStart.ImageAlign=System.Drawing.ContentAlignment.MiddleLeft;
            this.myButtonStart.Location=new System.Drawing.Point(497, 577);
            this.myButtonStart.Margin=new System.Windows.Forms.Padding(1);
            this.myButtonStart.Name="myButtonStart";
            this.myButtonStart.Padding=new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.myButtonStart.Size=new System.Drawing.Size(160, 62);
            this.myButtonStart.SmallFont=new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.myButtonStart.TabIndex=266;
            this.myButtonStart.Text="OK";
            this.myButtonStart.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
            this.myButtonStart.TextLarge="OK";
            this.myButtonStart.TextSmall="";
            this.myButtonStart.UseVisualStyleBackColor=false;
            this.myButtonStart.Click+=new System.EventHandler(this.myButtonStart_Click);
            // 
            // myButtonCancel
            // 
            this.myButtonCancel.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right)));
            this.myButtonCancel.FlatAppearance.BorderColor=System.Drawing.Color.Gray;
            this.myButtonCancel.Font=new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.myButtonCancel.Image=((System.Drawing.Image)(resources.GetObject("myButtonCancel.Image")));
            this.myButtonCancel.ImageAlign=System.Drawing.ContentAlignment.MiddleLeft;
            this.myButtonCancel.Location=new System.Drawing.Point(687, 577);
            this.myButtonCancel.Margin=new System.Windows.Forms.Padding(1);
            this.myButtonCancel.Name="myButtonCancel";
            this.myButtonCancel.Padding=new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.myButtonCancel.Size=new System.Drawing.Size(160, 62);
            this.myButtonCancel.SmallFont=new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.myButtonCancel.TabIndex=273;
            this.myButtonCancel.Text="Anuluj";
            this.myButtonCancel.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
            this.myButtonCancel.TextLarge="Anuluj";
            this.myButtonCancel.TextSmall="";
            this.myButtonCancel.UseVisualStyleBackColor=false;
            this.myButtonCancel.Click+=new System.EventHandler(this.myButtonCancel_Click);
            // 
            // labelDefs
            // 
            this.labelDefs.AutoSize=true;
            this.labelDefs.ForeColor=System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.labelDefs.Location=new System.Drawing.Point(158, 348);
            this.labelDefs.Margin=new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDefs.Name="labelDefs";
            this.labelDefs.Size=new System.Drawing.Size(154, 20);
            this.labelDefs.TabIndex=274;
            this.labelDefs.Text="*wartości domyślne";
            // 
            // serialPort1
            // 
            this.serialPort1.DataReceived+=new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // comboBoxCom
            // 
            this.comboBoxCom.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left)
                        |System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxCom.BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            this.comboBoxCom.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCom.FormattingEnabled=true;
            this.comboBoxCom.Location=new System.Drawing.Point(162, 54);
            this.comboBoxCom.Margin=new System.Windows.Forms.Padding(4);
            this.comboBoxCom.Name="comboBoxCom";
            this.comboBoxCom.Size=new System.Drawing.Size(696, 28);
            this.comboBoxCom.TabIndex=280;
            // 
            // labelPort
            // 
            this.labelPort.Location=new System.Drawing.Point(22, 64);
            this.labelPort.Margin=new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelPort.Name="labelPort";
            this.labelPort.Size=new System.Drawing.Size(131, 22);
            this.labelPort.TabIndex=281;
            this.labelPort.Text="Port:";
            this.labelPort.TextAlign=System.Drawing.ContentAlignment.TopRight;
            // 
            // labelBaudRate
            // 
            this.labelBaudRate.Location=new System.Drawing.Point(19, 110);
            this.labelBaudRate.Margin=new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelBaudRate.Name="labelBaudRate";
            this.labelBaudRate.Size=new System.Drawing.Size(135, 26);
            this.labelBaudRate.TabIndex=289;
            this.labelBaudRate.Text="Prędkość:";
            this.labelBaudRate.TextAlign=System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxBaud
            // 
            this.comboBoxBaud.BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            this.comboBoxBaud.FormattingEnabled=true;
            this.comboBoxBaud.Items.AddRange(new object[] {
            "50",
            "75",
            "100",
            "110",
            "150",
            "300",
            "600",
            "900",
            "1200",
            "1800",
            "2400",
            "3600",
            "4800",
            "9600",
            "14400",
            "19200",
            "28800",
            "33600",
            "38400",
            "56000",
            "57600",
            "76800",
            "115200",
            "128000",
            "153600",
            "230400",
            "460800",
            "921600",
            "1500000",
            "2000000"});
            this.comboBoxBaud.Location=new System.Drawing.Point(162, 100);
            this.comboBoxBaud.Margin=new System.Windows.Forms.Padding(4);
            this.comboBoxBaud.Name="comboBoxBaud";
            this.comboBoxBaud.Size=new System.Drawing.Size(155, 28);
            this.comboBoxBaud.TabIndex=288;
            // 
            // labelPortSettings
            // 
            this.labelPortSettings.AutoSize=true;
            this.labelPortSettings.Font=new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelPortSettings.Location=new System.Drawing.Point(44, 22);
            this.labelPortSettings.Margin=new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelPortSettings.Name="labelPortSettings";
            this.labelPortSettings.Size=new System.Drawing.Size(171, 20);
            this.labelPortSettings.TabIndex=290;
            this.labelPortSettings.Text="Konfiguracja Portu:";
            // 
            // labelParity
            // 
            this.labelParity.Location=new System.Drawing.Point(15, 155);
            this.labelParity.Margin=new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelParity.Name="labelParity";
            this.labelParity.Size=new System.Drawing.Size(139, 26);
            this.labelParity.TabIndex=292;
            this.labelParity.Text="Parzystość:";
            this.labelParity.TextAlign=System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxParity
            // 
            this.comboBoxParity.BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            this.comboBoxParity.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxParity.FormattingEnabled=true;
            this.comboBoxParity.Items.AddRange(new object[] {
            "None (*)",
            "Odd",
            "Even",
            "Mark",
            "Space"});
            this.comboBoxParity.Location=new System.Drawing.Point(162, 145);
            this.comboBoxParity.Margin=new System.Windows.Forms.Padding(4);
            this.comboBoxParity.Name="comboBoxParity";
            this.comboBoxParity.Size=new System.Drawing.Size(155, 28);
            this.comboBoxParity.TabIndex=291;
            // 
            // labelDataBits
            // 
            this.labelDataBits.Location=new System.Drawing.Point(19, 202);
            this.labelDataBits.Margin=new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDataBits.Name="labelDataBits";
            this.labelDataBits.Size=new System.Drawing.Size(135, 26);
            this.labelDataBits.TabIndex=293;
            this.labelDataBits.Text="Bity danych:";
            this.labelDataBits.TextAlign=System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxBits
            // 
            this.comboBoxBits.BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            this.comboBoxBits.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBits.FormattingEnabled=true;
            this.comboBoxBits.Items.AddRange(new object[] {
            "5",
            "6",
            "7",
            "8   (*)",
            "9"});
            this.comboBoxBits.Location=new System.Drawing.Point(162, 198);
            this.comboBoxBits.Margin=new System.Windows.Forms.Padding(4);
            this.comboBoxBits.Name="comboBoxBits";
            this.comboBoxBits.Size=new System.Drawing.Size(155, 28);
            this.comboBoxBits.TabIndex=294;
            // 
            // comboBoxStopBits
            // 
            this.comboBoxStopBits.BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            this.comboBoxStopBits.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStopBits.FormattingEnabled=true;
            this.comboBoxStopBits.Items.AddRange(new object[] {
            "NONE",
            "1    (*)",
            "1,5",
            "2"});
            this.comboBoxStopBits.Location=new System.Drawing.Point(162, 248);
            this.comboBoxStopBits.Margin=new System.Windows.Forms.Padding(4);
            this.comboBoxStopBits.Name="comboBoxStopBits";
            this.comboBoxStopBits.Size=new System.Drawing.Size(155, 28);
            this.comboBoxStopBits.TabIndex=296;
            // 
            // labelStopBits
            // 
            this.labelStopBits.Location=new System.Drawing.Point(15, 252);
            this.labelStopBits.Margin=new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelStopBits.Name="labelStopBits";
            this.labelStopBits.Size=new System.Drawing.Size(139, 26);
            this.labelStopBits.TabIndex=295;
            this.labelStopBits.Text="Bity stopu:";
            this.labelStopBits.TextAlign=System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxLineEnd
            // 
            this.comboBoxLineEnd.BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            this.comboBoxLineEnd.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLineEnd.FormattingEnabled=true;
            this.comboBoxLineEnd.Items.AddRange(new object[] {
            "NONE",
            "CR",
            "LF",
            "CR+LF (*)",
            "LF+CR"});
            this.comboBoxLineEnd.Location=new System.Drawing.Point(162, 296);
            this.comboBoxLineEnd.Margin=new System.Windows.Forms.Padding(4);
            this.comboBoxLineEnd.Name="comboBoxLineEnd";
            this.comboBoxLineEnd.Size=new System.Drawing.Size(155, 28);
            this.comboBoxLineEnd.TabIndex=298;
            // 
            // labelLineEnd
            // 
            this.labelLineEnd.Location=new System.Drawing.Point(15, 300);
            this.labelLineEnd.Margin=new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelLineEnd.Name="labelLineEnd";
            this.labelLineEnd.Size=new System.Drawing.Size(139, 26);
            this.labelLineEnd.TabIndex=297;
            this.labelLineEnd.Text="Znak końca linii:";
            this.labelLineEnd.TextAlign=System.Drawing.ContentAlignment.TopRight;
            // 
            // buttonTest
            // 
            this.buttonTest.FlatAppearance.BorderColor=System.Drawing.Color.Gray;
            this.buttonTest.Location=new System.Drawing.Point(230, 399);
            this.buttonTest.Margin=new System.Windows.Forms.Padding(4);
            this.buttonTest.Name="buttonTest";
            this.buttonTest.Size=new System.Drawing.Size(100, 35);
            this.buttonTest.SmallFont=new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.buttonTest.TabIndex=299;
            this.buttonTest.Text="Testuj";
            this.buttonTest.TextLarge="Testuj";
            this.buttonTest.TextSmall="";
            this.buttonTest.UseVisualStyleBackColor=false;
            this.buttonTest.Click+=new System.EventHandler(this.button3_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor=((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)
                        |System.Windows.Forms.AnchorStyles.Left)
                        |System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panel1.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.checkBoxHEX);
            this.panel1.Controls.Add(this.checkBoxAuto);
            this.panel1.Controls.Add(this.buttonClear);
            this.panel1.Controls.Add(this.buttonSend);
            this.panel1.Controls.Add(this.textBox2);
            this.panel1.Controls.Add(this.labelTextToSend);
            this.panel1.Controls.Add(this.labelRcvData);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.ForeColor=System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel1.Location=new System.Drawing.Point(350, 100);
            this.panel1.Margin=new System.Windows.Forms.Padding(4);
            this.panel1.Name="panel1";
            this.panel1.Size=new System.Drawing.Size(510, 460);
            this.panel1.TabIndex=300;
            // 
            // checkBoxHEX
            // 
            this.checkBoxHEX.AutoSizeMode=System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.checkBoxHEX.DisabledColor=System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.checkBoxHEX.Location=new System.Drawing.Point(8, 144);
            this.checkBoxHEX.Name="checkBoxHEX";
            this.checkBoxHEX.Size=new System.Drawing.Size(135, 27);
            this.checkBoxHEX.TabIndex=295;
            this.checkBoxHEX.Text="Wysyłaj HEX";
            this.checkBoxHEX.UseVisualStyleBackColor=true;
            this.checkBoxHEX.CheckedChanged+=new System.EventHandler(this.checkBoxHEX_CheckedChanged);
            // 
            // checkBoxAuto
            // 
            this.checkBoxAuto.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxAuto.AutoSizeMode=System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.checkBoxAuto.Checked=true;
            this.checkBoxAuto.CheckState=System.Windows.Forms.CheckState.Checked;
            this.checkBoxAuto.DisabledColor=System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.checkBoxAuto.Location=new System.Drawing.Point(177, 144);
            this.checkBoxAuto.Margin=new System.Windows.Forms.Padding(4);
            this.checkBoxAuto.Name="checkBoxAuto";
            this.checkBoxAuto.Size=new System.Drawing.Size(71, 27);
            this.checkBoxAuto.TabIndex=294;
            this.checkBoxAuto.Text="Auto";
            this.checkBoxAuto.UseVisualStyleBackColor=true;
            // 
            // buttonClear
            // 
            this.buttonClear.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClear.FlatAppearance.BorderColor=System.Drawing.Color.Gray;
            this.buttonClear.Location=new System.Drawing.Point(396, 144);
            this.buttonClear.Margin=new System.Windows.Forms.Padding(4);
            this.buttonClear.Name="buttonClear";
            this.buttonClear.Size=new System.Drawing.Size(100, 36);
            this.buttonClear.SmallFont=new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.buttonClear.TabIndex=293;
            this.buttonClear.Text="Wyczyść";
            this.buttonClear.TextLarge="Wyczyść";
            this.buttonClear.TextSmall="";
            this.buttonClear.UseVisualStyleBackColor=false;
            this.buttonClear.Click+=new System.EventHandler(this.button2_Click_1);
            // 
            // buttonSend
            // 
            this.buttonSend.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSend.FlatAppearance.BorderColor=System.Drawing.Color.Gray;
            this.buttonSend.Location=new System.Drawing.Point(268, 144);
            this.buttonSend.Margin=new System.Windows.Forms.Padding(4);
            this.buttonSend.Name="buttonSend";
            this.buttonSend.Size=new System.Drawing.Size(100, 38);
            this.buttonSend.SmallFont=new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.buttonSend.TabIndex=292;
            this.buttonSend.Text="Wyślij";
            this.buttonSend.TextLarge="Wyślij";
            this.buttonSend.TextSmall="";
            this.buttonSend.UseVisualStyleBackColor=false;
            this.buttonSend.Click+=new System.EventHandler(this.button1_Click);
            // 
            // textBox2
            // 
            this.textBox2.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left)
                        |System.Windows.Forms.AnchorStyles.Right)));
            this.textBox2.BackColor=System.Drawing.Color.AliceBlue;
            this.textBox2.Location=new System.Drawing.Point(8, 29);
            this.textBox2.Margin=new System.Windows.Forms.Padding(4);
            this.textBox2.Multiline=true;
            this.textBox2.Name="textBox2";
            this.textBox2.ScrollBars=System.Windows.Forms.ScrollBars.Both;
            this.textBox2.Size=new System.Drawing.Size(488, 106);
            this.textBox2.TabIndex=291;
            this.textBox2.KeyUp+=new System.Windows.Forms.KeyEventHandler(this.textBox2_KeyUp);
            // 
            // labelTextToSend
            // 
            this.labelTextToSend.AutoSize=true;
            this.labelTextToSend.Location=new System.Drawing.Point(4, 4);
            this.labelTextToSend.Margin=new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTextToSend.Name="labelTextToSend";
            this.labelTextToSend.Size=new System.Drawing.Size(147, 20);
            this.labelTextToSend.TabIndex=290;
            this.labelTextToSend.Text="Tekst do wysłania:";
            // 
            // labelRcvData
            // 
            this.labelRcvData.AutoSize=true;
            this.labelRcvData.Location=new System.Drawing.Point(4, 191);
            this.labelRcvData.Margin=new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelRcvData.Name="labelRcvData";
            this.labelRcvData.Size=new System.Drawing.Size(128, 20);
            this.labelRcvData.TabIndex=289;
            this.labelRcvData.Text="Odebrane dane:";
            // 
            // textBox1
            // 
            this.textBox1.Anchor=((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)
                        |System.Windows.Forms.AnchorStyles.Left)
                        |System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.BackColor=System.Drawing.Color.LavenderBlush;
            this.textBox1.Location=new System.Drawing.Point(8, 216);
            this.textBox1.Margin=new System.Windows.Forms.Padding(4);
            this.textBox1.Multiline=true;
            this.textBox1.Name="textBox1";
            this.textBox1.ReadOnly=true;
            this.textBox1.ScrollBars=System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size=new System.Drawing.Size(488, 233);
            this.textBox1.TabIndex=288;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl=this;
            // 
            // buttonDefaults
            // 
            this.buttonDefaults.FlatAppearance.BorderColor=System.Drawing.Color.Gray;
            this.buttonDefaults.Location=new System.Drawing.Point(28, 399);
            this.buttonDefaults.Margin=new System.Windows.Forms.Padding(4);
            this.buttonDefaults.Name="buttonDefaults";
            this.buttonDefaults.Size=new System.Drawing.Size(164, 35);
            this.buttonDefaults.SmallFont=new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.buttonDefaults.TabIndex=301;
            this.buttonDefaults.Text="Ustaw domyślne";
            this.buttonDefaults.TextLarge="Ustaw domyślne";
            this.buttonDefaults.TextSmall="";
            this.buttonDefaults.UseVisualStyleBackColor=false;
            this.buttonDefaults.Click+=new System.EventHandler(this.button4_Click);
            // 
            // labelName
            // 
            this.labelName.AutoSize=true;
            this.labelName.Location=new System.Drawing.Point(228, 22);
            this.labelName.Margin=new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelName.Name="labelName";
            this.labelName.Size=new System.Drawing.Size(60, 20);
            this.labelName.TabIndex=302;
            this.labelName.Text="Nazwa";
            // 
            // buttonStop
            // 
            this.buttonStop.FlatAppearance.BorderColor=System.Drawing.Color.Gray;
            this.buttonStop.Location=new System.Drawing.Point(230, 456);
            this.buttonStop.Margin=new System.Windows.Forms.Padding(4);
            this.buttonStop.Name="buttonStop";
            this.buttonStop.Size=new System.Drawing.Size(100, 35);
            this.buttonStop.SmallFont=new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.buttonStop.TabIndex=303;
            this.buttonStop.Text="Stop";
            this.buttonStop.TextLarge="Stop";
            this.buttonStop.TextSmall="";
            this.buttonStop.UseVisualStyleBackColor=false;
            this.buttonStop.Click+=new System.EventHandler(this.button5_Click);
            // 
            // timerClosePort
            // 
            this.timerClosePort.Tick+=new System.EventHandler(this.timerClosePort_Tick);
            // 
            // labelEnabled
            // 
            this.labelEnabled.AutoSize=true;
            this.labelEnabled.Location=new System.Drawing.Point(110, 471);
            this.labelEnabled.Margin=new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelEnabled.Name="labelEnabled";
            this.labelEnabled.Size=new System.Drawing.Size(82, 20);
            this.labelEnabled.TabIndex=305;
            this.labelEnabled.Text="Włączony";
            // 
            // led1
            // 
            this.led1.BackColor=System.Drawing.Color.Transparent;
            this.led1.Clickable=false;
            this.led1.Location=new System.Drawing.Point(48, 456);
            this.led1.Margin=new System.Windows.Forms.Padding(0);
            this.led1.MaximumSize=new System.Drawing.Size(41, 54);
            this.led1.MinimumSize=new System.Drawing.Size(41, 41);
            this.led1.Name="led1";
            this.led1.RodzajLEDy=SelvaRa.LED.LEDTypes.BlueBalloon;
            this.led1.ShowText=false;
            this.led1.Size=new System.Drawing.Size(41, 41);
            this.led1.StanLedy=SelvaRa.LED.LEDState.StateCustom1;
            this.led1.TabIndex=306;
            this.led1.Text="led1";
            // 
            // SerialPortConfig
            // 
            this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.None;
            this.BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.ClientSize=new System.Drawing.Size(875, 664);
            this.Controls.Add(this.led1);
            this.Controls.Add(this.myButtonStart);
            this.Controls.Add(this.labelPortSettings);
            this.Controls.Add(this.myButtonCancel);
            this.Controls.Add(this.labelEnabled);
            this.Controls.Add(this.comboBoxStopBits);
            this.Controls.Add(this.comboBoxCom);
            this.Controls.Add(this.labelStopBits);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.labelDefs);
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.comboBoxBits);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelLineEnd);
            this.Controls.Add(this.comboBoxBaud);
            this.Controls.Add(this.labelDataBits);
            this.Controls.Add(this.buttonDefaults);
            this.Controls.Add(this.comboBoxLineEnd);
            this.Controls.Add(this.labelBaudRate);
            this.Controls.Add(this.labelParity);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonTest);
            this.Controls.Add(this.comboBoxParity);
            this.Font=new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor=System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Margin=new System.Windows.Forms.Padding(4);
            this.MinimumSize=new System.Drawing.Size(813, 599);
            this.Name="SerialPortConfig";
            this.ShowInTaskbar=false;
            this.Text="Konfiguracja portu szeregowego";
            this.FormClosing+=new System.Windows.Forms.FormClosingEventHandler(this.SerialPortConfig_FormClosing);
            this.Load+=new System.EventHandler(this.ComConfig_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion


        /// <summary>
        /// Keeps HexMode in step with the checkbox. HexMode affects both how received data is shown
        /// and how sent text is encoded.
        /// </summary>
        private void checkBoxHEX_CheckedChanged(object sender, EventArgs e)
        {
            HexMode=checkBoxHEX.Checked;
        }

        /// <summary>
        /// Closing is deferred to the timer's next Tick on the UI thread rather than done inside
        /// the click.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            timerClosePort.Start();
        }

        private void timerClosePort_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopped first so the close runs once per click. The LED then shows the port's
                // resulting state.
                timerClosePort.Stop();
                serialPort1.Close();
                led1.SetLEDbyBool(serialPort1.IsOpen);
            }
            catch(Exception ex)
            {
                textBox1.Text+="\r\n"+Lang.translate(st, "Err1", "Error has occured:", "Wystąpił błąd:")+"\r\n"+ex.Message;
                textBox1.SelectionStart=textBox1.TextLength;
            }
        }

    }//endclass SerialPortConfig
}
