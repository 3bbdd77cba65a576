/*
 * Main rig-control window, and its start-up path decides whether the rig panel or the logbook runs
 * the session. The constructor reads start-up flags from the "cfg" config section and shows either
 * the first-run dialogs or a splash process. It then builds the controls, applies the saved scale
 * and can launch the UDP hub executable. Form1_Load uses the `loading` flag to run its set-up only
 * once. When the logbook is the main window, Load hides this form, shows FormLOGS modally and then
 * exits or schedules a restart; otherwise it lays out the display, restores menu options and
 * installs the keyboard hook. The splash process handle is shared between showSplashScreen and
 * CSP, and power-state events are moved onto the UI thread before they are handled.
 */
using LOGBOOK;
using OmniRig;
using DorneTo.LOGBOOK.CW;
using DorneTo.TRX_CONFIG;
using DorneTo.TRX_CONFIG.HAMLIB;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Reflection;
using System.Runtime.Remoting.Channels;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;

namespace DorneTo
{
    public partial class Form1_RIG : BaseForm
    {
        public OmniRigX omniRigEngine;
        public RigX currentRig;

        #region delegates

        private int t2Cntr;
        /// <summary>
        /// Width of panelFrequency, captured in Load before the 12-digit display option is applied,
        /// so it records the panel as the designer laid it out.
        /// </summary>
        private int longPanel2Width;
        public OmnirigDelegate OminRigDel;
        public delegate void OmnirigDelegate(int RigNumber, object Command, object Reply);
        /// <summary>
        /// Signature for the TX key callback; Load binds keyDel to _keyDel with it.
        /// </summary>
        public delegate void keyDelegate(bool TX);
        // The .000/.500 column and the margin of Load's rule, so the 12 digit toggle sizes as Load does.
        private int txDelta => button000.Width + 18;
        private Doppler dp;
        private FormWindowState oldWinState = FormWindowState.Normal;
        public bool alwaysOnLogBook = false;

        /// <summary>
        /// Config section of the main window; FormFirstRun writes FormLOGisMainWindow to the same
        /// "cfg" section.
        /// </summary>
        public static string sect = "cfg";
        /// <summary>
        /// Read from the "LOGS" section, not "cfg", in Load.
        /// </summary>
        public static bool lockClusters = false;
        /// <summary>
        /// Set from "forceWin7Wine" in Load; when true, Load switches
        /// SelvaRa.VisualStyles.BETER_THAN_7 off. That happens after the constructor has already
        /// used the flag for its splash decision.
        /// </summary>
        public static bool forceWin7Wine = false;
        /// <summary>
        /// Backing value loaded from the "blindMode" key in Load before setBlindMode is called.
        /// </summary>
        public static bool _blindMode = false;

        /// <summary>
        /// Assigned in Load to a keyDelegate wrapping _keyDel, once the keyboard hook is installed.
        /// </summary>
        public keyDelegate keyDel;

        /// <summary>
        /// Created in Load only when still null, so an instance assigned earlier is kept.
        /// </summary>
        public RIGsController rigController;

        private UDPServer udp;

        /// <summary>
        /// Logbook window. Load creates and shows it modally when the logbook is the main window;
        /// RESTART closes it if it is still open.
        /// </summary>
        private global::LOGBOOK.FormLOGS formLogs;

        public int YaesuDNRvalue = 0;

        #endregion

        private string vfo;
        private int sx, sy, lx, ly;

        public string customMode;
        private bool inClicked = false;


        #region 

        #region TRX 1

        #region YAESU

        private int timerReadYaesuValuesCounter;


        public long frequency = -11;

        private int timerReadYaesuValuesCommandCount = 0;

        private int YaesuRFValue = 0;
        private int YaesuSQValue = 0;
        private bool YaesuIsRF;
        private int YaesuPowerValue = 100;

        private int timerReadYaesuCntr = -1;
        private int timerReadYaesuValuesOldCommandIDX = -1;
        private int YaesuNotchValue = 160;
        private int YaesuContourValue = 160;
        private int YaesuNBValue = 1;
        private int YaesuShiftValue = 0;
        private int YaesuWidthValue = 0;

        #endregion
        #endregion

        #region TRX 2
        #region ICOM
        public ICOM_OMNIRIG icom;
        #endregion
        #region YAESU
        public YAESU_OMNIRIG yaesu;
        #endregion
        #endregion
        #endregion



        #region without form animation

        /// <summary>
        /// Win32 message for a left mouse press in the window's non-client area; WndProc checks it
        /// together with the hit-test code below.
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 0xA1;
        /// <summary>
        /// Hit-test value for the system-menu area at the window's top-left corner (the icon).
        /// </summary>
        private const int HTSYSMENU = 0x3;

        #endregion


        private HamLibCLientConfig cfg;
        private DorneTo.KEYBOARD.FormHookTX fht;
        /// <summary>
        /// Bound once in the constructor to OnUdpDataUi, so the same delegate instance is reused
        /// rather than a new one being created each time.
        /// </summary>
        private readonly Action<byte[]> _onUdpData;


        public LOGBOOK.CW.FormCW cw;

        #region ICOM
        private int timerReadIcomValuesCounter;

        private int timerReadIcomCntr = 0;


        private int timerReadIcomValuesCommandCount = 0;

        private bool icomAutoNotch;
        private bool icomManualNotch;
        private string manualNotchWidth;
        private bool icomNBonOff;
        private int icomNBLevel;
        private int icomNBDepth;
        private int icomNBWidth;
        private int icomNRValue;
        private int icomPOWERValue;
        private int icomCOMPValue;
        private int icomFilter;
        private int icomAF;
        private int icomSQL;
        private int icomRF;

        public bool VFO_A = true;

        private int timerReadIcomValuesOldCommandIDX = -1;
        private int icomNotchValue = 128;
        private int icomPBT1Filter = 128;
        private int icomPBT2Filter = 128;
        #endregion
        #region OMNIRIG

        /// <summary>
        /// Copy of logIsMainWindow set in the constructor; both are refreshed together after
        /// FormFirstRun.
        /// </summary>
        public bool formLOGisMainWindow = false;



        public bool logIsMainWindow = false;
        private Exception lastErr = null;

        /// <summary>
        /// Loaded from "NTPOption" in the constructor, defaulting to 0.
        /// </summary>
        public int NTPOption = 0;
        /// <summary>
        /// Config section for the support prompt. It is distinct from the lower-case `sect` ("cfg")
        /// used for the other settings; ShowCoffeeInfo reads and writes the three keys below here.
        /// </summary>
        const string Sect = "SupportDialog";
        const string KeyLastDate = "LastShownDate";
        const string KeyStartCount = "LastShownStartCount";
        const string KeyCurrentCount = "CurrentStartCount";

        /// <summary>
        /// Created in the constructor; its PowerStatusChanged event is routed through
        /// PowerMonitor_PowerStatusChanged.
        /// </summary>
        private PowerMonitor powerMonitor;


        #endregion

        /// <summary>
        /// Started by showSplashScreen when the splash is attempted, even if the splash executable
        /// turns out to be missing.
        /// </summary>
        System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();

        /// <summary>
        /// Splash child process. showSplashScreen sets it; CSP kills it, disposes it and sets it
        /// back to null, so a later CSP call finds nothing to close.
        /// </summary>
        System.Diagnostics.Process splashProcess = null;

        /// <summary>
        /// Loaded in Load and mirrored into the matching menu item's check state.
        /// </summary>
        public bool showHideTogether = false;

        long splitCustomOffset = 0;

        SPLIT_OPTIONS splitOption = SPLIT_OPTIONS.SPLIT_UNKNOWN;

        /// <summary>
        /// Default UDP control port. Load replaces it with the "UDP_PORT" config value and appends
        /// it to the port menu item's text.
        /// </summary>
        private int UDP_PORT = 5432;

        private long lastFreq = -1;
        private int skipTimer = 0;
        private int freqDelta = 0;
        /// <summary>
        /// True until Load finishes its one-time set-up. Load returns immediately once it is false,
        /// which keeps the port number from being appended to the menu text again and keeps
        /// handlers from being attached twice.
        /// </summary>
        private bool loading = true;
        /// <summary>
        /// Parsed from the "transponderOffset" string in Load and reset to 0 when the text is not a
        /// valid long.
        /// </summary>
        private long transponderOffset = 0;
        private string doubleButton = "";
        private int cmdErr = 0;
        /// <summary>
        /// Keyboard hook constructed here but only activated by kh.hook() in Load, just before its
        /// KeyDown/KeyUp handlers are attached.
        /// </summary>
        private hooks.KeyboardHook kh = new hooks.KeyboardHook(false);
        public PowerModesEX CurrentPowerStatus = PowerModesEX.Unknown;
        private string lastHamlibStat = "";
        private string vOldV = "@#!%$";
        private string prev = "";
        private string lastErrText = "@#$%";
        public DIAG.FormDiag formDiag = null;
        private bool keyDownNotMenu = false;
        private bool contextIsVisible = false;
        private FormSWR SWR = null;
        private int ntpTicks = 0;
        private string _trx = "-1";
        private string lastRigErrorStatus = "";
        private string lastTimerOmnirigStatusString = "";
        private bool firstOnlyLogBookSelectA = false;
        private bool canUpdateButton = true;
        private RigParamX oldIsTx = RigParamX.PM_RX;
        private int badFrequency = 0;
        private bool inRes = false;
        private bool inAct = false;
        private float currentScale = 1f;
        /// <summary>
        /// Set in the constructor from "ScaleLevel" and used there to choose which ScaleXX method
        /// runs.
        /// </summary>
        private ScaleLevels scaleLevel = ScaleLevels.Scale100;

        #region controls

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timerGetFrequency;
        private System.Windows.Forms.Timer timer2;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem selectRig1ToolStripMenuItem;
        private ToolStripMenuItem selectRig2ToolStripMenuItem;
        private System.Windows.Forms.Timer timerStopTx;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem cameraModuleToolStripMenuItem;
        private ToolStripMenuItem configureControlUDPPortToolStripMenuItem;
        private ToolStripMenuItem runCameraModuleToolStripMenuItem;
        private System.Windows.Forms.Timer timerStartAndNTP;
        private ToolStripMenuItem transponderModeToolStripMenuItem;
        private ToolStripMenuItem workWithTransponderToolStripMenuItem;
        private ToolStripMenuItem transponderOfffsetToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem nTPTimeToolStripMenuItem;
        private ToolStripMenuItem runCameraModuleNowToolStripMenuItem;
        private ToolStripMenuItem LogBookToolStripMenuItem;
        private ToolStripMenuItem showOmnirigDialogToolStripMenuItem;
        private System.Windows.Forms.Label labelRig;
        private System.Windows.Forms.Panel panelFrequency;
        private SelvaRa.SevenSegment s11;
        private SelvaRa.SevenSegment s10;
        private SelvaRa.SevenSegment s9;
        private SelvaRa.SevenSegment s8;
        private SelvaRa.SevenSegment s7;
        private SelvaRa.SevenSegment s6;
        private SelvaRa.SevenSegment s5;
        private SelvaRa.SevenSegment s4;
        private SelvaRa.SevenSegment s3;
        private SelvaRa.SevenSegment s2;
        private SelvaRa.SevenSegment s1;
        private SelvaRa.SevenSegment s0;
        private SelvaRa.SevenSegment sDot;
        private System.Windows.Forms.Timer timerYaesuReadValues;
        private ToolStripMenuItem blindModeToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripMenuItem helpToolStripMenuItem;
        private XButton buttonYaesuAntenaTuner;
        private XButton buttonYaesuAntenaNumber;
        private XButton buttonTRX_LOAD_VALUES;
        private XButton buttonYaesuPreAmp;
        private XButton buttonYaesuATT;
        private XButton buttonSetFrequency;
        private XButton buttonYaesuAGC;
        private XButton buttonYaesuRoofingFilter;
        private XButton buttonYaesuPOWER;
        private XButton buttonYaesuON_OFF;
        private XButton buttonSplit;
        private XButton buttonVFO_B;
        private XButton buttonVFO_A;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private XButton button000;
        private XButton buttonMenu;
        private XButton button500;
        private XButton buttonTX;
        private XButton buttonBand;
        private XButton buttonMode;
        private XButton buttonYaesuRX;
        private XButton buttonYaesuNotch;
        private ToolStripMenuItem keyboardAndMouseToolStripMenuItem;
        private ToolStripMenuItem tXOnlyWhenPressedToolStripMenuItem;
        private ToolStripMenuItem KeyboardShortcutToolStripMenuItem;
        private ToolStripMenuItem leftMouseButtoToolStripMenuItem;
        private ToolStripMenuItem windowToolStripMenuItem;
        private ToolStripMenuItem alwaysOnTopToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem8;
        private ToolStripMenuItem displayToolStripMenuItem;
        private ToolStripMenuItem onBandChangedSlelectDefaultSSBModeToolStripMenuItem;
        private XButton buttonYaesuContour;
        private XButton buttonYaesuNB;
        private XButton buttonYaesuDNR;
        private XButton buttonYaesuWidth;
        private XButton buttonYaesuShift;
        private XButton buttonIcomNB;
        private XButton buttonIcomNotch;
        private XButton buttonIcomComp;
        private XButton buttonIcomON_OFF;
        private XButton buttonIcomPower;
        private XButton buttonIcomAGC;
        private XButton buttonIcomATT;
        private XButton buttonIcomP_AMP;
        private XButton buttonIcomTBW;
        private XButton buttonIcomTune;
        private XButton buttonIcomNR;
        private System.Windows.Forms.Timer timerIcomReadValues;
        private XButton ButtonIcomFilter;
        private System.Windows.Forms.Timer timerDoubleButton;
        private XButton BlindInfo;
        private XButton BlindInfo2;
        private XButton xButtonMem;
        private ToolStripMenuItem ShowTRXPanelToolStripMenuItem;
        private ToolStripMenuItem TRXConfigPanelToolStripMenuItem;
        private XButton buttonIcomSQL;
        private XButton xButton3;
        private XButton buttonIcomDataMod;
        private XButton buttonIcomRF;
        private XButton buttonIcomMemory;
        private XButton buttonIcomAF;
        private XButton buttonYaesuRF;
        private XButton buttonYaesuSQL;
        private System.ComponentModel.BackgroundWorker backgroundWorkerBlindBeep;
        private XButton buttonYaesuMod;
        private ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.Timer timerFocus;
        private XButton xButtonErr;
        private System.Windows.Forms.Timer timerOmnirigStatus;
        private ToolStripMenuItem selectLanguageToolStripMenuItem;
        private System.Windows.Forms.Panel panelBands;
        private ToolStripMenuItem RunLogBookWithMain;
        private XButton xButtonRig2;
        private XButton xButtonRig1;
        private XButton xButtonLog;
        public ToolStripMenuItem runNTPTimeSyncNowToolStripMenuItem1;
        private System.Windows.Forms.Timer timerSWR;
        private ToolStripMenuItem cWToolStripMenuItem;
        public GroupBox groupBoxYaesu;
        public GroupBox groupBoxIcom;
        private System.Windows.Forms.Timer timerToClose;
        private ToolStripMenuItem logbookConfigurationToolStripMenuItem;
        private ToolStripMenuItem showBandPlanTableToolStripMenuItem;
        public ToolStripMenuItem runNTPTimeSyncOnStartToolStripMenuItem;
        private ToolStripMenuItem nTPSyncOpitionsToolStripMenuItem;
        private ToolStripMenuItem openWindowToolStripMenuItem;
        private ToolStripMenuItem openWindowsyncAndCloseToolStripMenuItem;
        private ToolStripMenuItem runInBackgroundSyncEvereyHourToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem9;
        private ToolStripMenuItem timeSynchronizationToolStripMenuItem;
        private System.Windows.Forms.Timer timerRestart;
        private System.Windows.Forms.Timer timerRetry;
        private System.Windows.Forms.Timer timerHamlibStatus;
        private ToolStripMenuItem showHideRigAndLogBookTogetherToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem10;
        private ToolStripMenuItem scale100ToolStripMenuItem;
        private ToolStripMenuItem scale70ToolStripMenuItem;
        private ToolStripMenuItem scale50ToolStripMenuItem;
        private ToolStripMenuItem scale85ToolStripMenuItem;
        private System.Windows.Forms.Timer timerSplashClose;
        private ToolStripMenuItem cascadeToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem11;
        private ToolStripMenuItem tileVerticalToolStripMenuItem;
        private ToolStripMenuItem tileHorizontalToolStripMenuItem;
        private ToolStripMenuItem centerAllToolStripMenuItem;
        private ToolStripMenuItem restoreLastLocationToolStripMenuItem;
        private ToolStripMenuItem findWindowToolStripMenuItem;
        private ToolStripMenuItem showDoplerEffectModuleToolStripMenuItem;
        private ToolStripMenuItem hideInTaskBarToolStripMenuItem;
        private ToolStripMenuItem hideWindowHeaderToolStripMenuItem;
        private ToolStripMenuItem alwaysOnLogbookToolStripMenuItem;

        #endregion

        /// <summary>
        /// Runs before Load: settings, first-run or splash, control creation, scaling and the
        /// optional UDP hub, in that order.
        /// </summary>
        public Form1_RIG()
        {
            #region setting

            // Everything read here is guarded as a whole; an exception is logged and construction
            // continues with InitializeComponent, leaving the remaining fields at their declared
            // defaults.
            try
            {
                // Attached first, so UI-thread exceptions from the rest of start-up reach
                // Program's handler.
                Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Program.Application_ThreadException);

                _onUdpData = OnUdpDataUi;

                // These values are read before InitializeComponent and AfterInit run, so the
                // static style flags are already set when the controls are built.
                disableSplashScreen = Config.ReadBoolValue(sect, "disableSplashScreen", false);
                runUDPhub = Config.ReadBoolValue(sect, "runUDPhub", false);

                logIsMainWindow = Config.ReadBoolValue(sect, "FormLOGisMainWindow", false);
                SelvaRa.VisualStyles.useVisualStyles = Config.ReadBoolValue(sect, "useVisualStyles", SelvaRa.VisualStyles.useVisualStyles);

                SelvaRa.VisualStyles.DARK_MODE = Config.ReadBoolValue(sect, "darkMode", SelvaRa.VisualStyles.DARK_MODE);

                formLOGisMainWindow = logIsMainWindow;

                // "aboutMain2" defaults to true, so the about box and FormFirstRun appear on a
                // first start. The key is then written false, which means the branch runs once;
                // that start shows no splash.
                if (Config.ReadBoolValue(sect, "aboutMain2", true))
                {
                    #region about dialog
                    try
                    {
                        showAboutBox(this, true, true);
                        new FormFirstRun().ShowDialog(this);
                        // FormFirstRun writes FormLOGisMainWindow to the same section, so it is
                        // read again here to pick up the user's choice.
                        formLOGisMainWindow = logIsMainWindow = Config.ReadBoolValue(sect, "FormLOGisMainWindow", false);
                    }
                    catch (Exception exx)
                    {
                        Log.AddException(exx);
                    }
                    Config.WriteValue(sect, "aboutMain2", false);
                    #endregion
                }
                else
                {
                    #region splash
                    // A forced rig or blind mode shows the splash whatever the main-window setting
                    // is. Otherwise the splash shows only when neither the setting nor
                    // Program.forceLog makes the logbook the main window. Example: logIsMainWindow
                    // true with no force flags gives false; with forceRig also set it gives true.
                    bool showSplash = (Program.forceBlindMode || Program.forceRig) || (!logIsMainWindow && !Program.forceLog);

                    // The splash is skipped in a remote session and when the platform flag reports
                    // an older Windows; a failure to start it is ignored.
                    if (showSplash && !SystemInformation.TerminalServerSession && SelvaRa.VisualStyles.BETER_THAN_7)
                    {
                        try
                        { showSplashScreen(); }
                        catch { }
                    }

                    #endregion
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }

            InitializeComponent();
            // The designer icon becomes the default for BaseForm and Program and is also stored in
            // the AppDomain under "icon".
            BaseForm.DefaultIcon = Program.Icon = this.Icon;
            AppDomain.CurrentDomain.SetData("icon", Icon);
            AfterInit(this.components, true, BaseForm.DarkStyle.defaultStyle);


            powerMonitor = new PowerMonitor();
            powerMonitor.PowerStatusChanged += PowerMonitor_PowerStatusChanged;

            // The data folder sits next to the executable as "DATA"; dataFolderB is the same path
            // with a trailing separator for building file names.
            LOGBOOK.LogBook.dataFolder = PROCKI.exePathB + "DATA";
            LOGBOOK.LogBook.dataFolderB = PROCKI.addFolderSeparator(LOGBOOK.LogBook.dataFolder);

            FirstRun();

            try
            {

                // A failure to create the folder is only logged; start-up carries on.
                if (!Directory.Exists(LOGBOOK.LogBook.dataFolder))
                    Directory.CreateDirectory(LOGBOOK.LogBook.dataFolder);
            }
            catch (Exception ex6)
            {
                Log.AddException(ex6);
            }


            // The returned result is not used: a missing write permission only produces a warning,
            // and the constructor continues.
            checkWriteAccess();

            this.Text = "DORRARO Rig and Log (c)'" + getYear() + " John Sample";
            labelRig.Text = LANG.Lang.getText(this, "initRig", labelRig.Text);
            try
            {
                // The default depends on the primary screen's working-area width: wider than 1981
                // pixels gives 100, otherwise 85. Both the default and the stored value go through
                // the same int-to-ScaleLevels cast; a failed read falls back to Scale100.
                scaleLevel = (ScaleLevels)Config.ReadIntValue(sect,
                    "ScaleLevel", Screen.PrimaryScreen.WorkingArea.Width > 1981 ?
                        100 : 85);
            }
            catch
            {
                scaleLevel = ScaleLevels.Scale100;
            }

            // Font sizes are set first. Scale100, or any value not listed below, calls no ScaleXX
            // method and keeps this layout.
            setFontSizes(true);
            switch (scaleLevel)
            {
                case ScaleLevels.Scale50:
                    Scale50();
                    break;
                case ScaleLevels.Scale70:
                    Scale70();
                    break;
                case ScaleLevels.Scale85:
                    Scale85();
                    break;
            }

            // One menu item is checked for each of the four known levels; a value outside them
            // leaves all four unchecked.
            scale85ToolStripMenuItem.Checked = scaleLevel == ScaleLevels.Scale85;
            scale70ToolStripMenuItem.Checked = scaleLevel == ScaleLevels.Scale70;
            scale50ToolStripMenuItem.Checked = scaleLevel == ScaleLevels.Scale50;
            scale100ToolStripMenuItem.Checked = scaleLevel == ScaleLevels.Scale100;

            runNTPTimeSyncOnStartToolStripMenuItem.Checked = Config.ReadBoolValue(sect, "NTPModuleRun", false);
            NTPOption = Config.ReadIntValue(sect, "NTPOption", 0);

            #endregion

            // The hub is started last, after the window has been fully initialised.
            if (runUDPhub)
            {
                runUDP();
            }
        }

        #region UDP HUB
        /// <summary>
        /// Compares only the executable's file name without its extension against running
        /// processes. Example: "C:\\app\\BrimeNix.exe" looks for processes named "BrimeNix", so a
        /// copy started from another folder also counts as running.
        /// </summary>
        private bool notRunning(string fullPath)
        {
            string exeName = Path.GetFileNameWithoutExtension(fullPath);
            Process[] procAggregator = Process.GetProcessesByName(exeName);
            return procAggregator.Length == 0;
        }

        /// <summary>
        /// Starts the BrimeNix hub next to the executable and passes the current language as its
        /// argument, but only when no process of that name is already running.
        /// </summary>
        public void runUDP()
        {
            var path = PROCKI.exePathB + "BrimeNix.exe";
            string lang = LANG.Lang.currentLanguage;
            // The hub gets "buildIn" instead of a language name when the built-in language is
            // active, also when no language is set (Mono's invariant culture has no name).
            if (LANG.Lang.isBuildInLanguage || string.IsNullOrEmpty(lang)) lang = "buildIn";

            if (notRunning(path))
                SafeProcessStart.StartProcess(path, lang);

        }

        #endregion

        /// <summary>
        /// Sets the shared icon again every time a window handle is created, including when the
        /// handle is re-created.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            this.Icon = Program.Icon;
        }

        internal bool disableSplashScreen = false;
        /// <summary>
        /// Launches the separate splash executable when it exists, passing the version text as one
        /// quoted argument so its spaces stay in one argument. The text is the assembly version
        /// plus betaString, with " - 64 bit" appended in a 64-bit process. Any error is swallowed,
        /// so a missing or failing splash never stops start-up.
        /// </summary>
        public void showSplashScreen()
        {
            if (!disableSplashScreen && !SystemInformation.TerminalServerSession)
            {
                #region SPLASH

                try
                {
                    sw.Start();

                    string file = PROCKI.exePathB + @"RigAndLogSplash.exe";
                    if (File.Exists(file))
                    {
                        Assembly assem = Assembly.GetExecutingAssembly();
                        var verzia = assem.GetName().Version.ToString() + AboutBox2.betaString;

                        if (Environment.Is64BitProcess) verzia += " - 64 bit";

                        splashProcess = SafeProcessStart.Start(file, "\"" + verzia + "\"", true);
                    }
                }
                catch { }
                #endregion
            }
        }

        /// <summary>
        /// With now true the splash closes at once through CSP. Otherwise timerSplashClose is armed
        /// with a one-second interval; if that timer is null, nothing happens.
        /// </summary>
        public void closeSplashScreen(bool now = true)
        {
            if (now) CSP();
            else
                if (timerSplashClose != null)
            {
                timerSplashClose.Interval = 1000;
                timerSplashClose.Enabled = true;
            }
        }

        /// <summary>
        /// Stops the close timer first so it cannot fire again, then kills the splash process. A
        /// failed Kill, for example when the process has already exited, is ignored. The finally
        /// block still disposes the handle and nulls it, so repeated calls are harmless. Any other
        /// error is passed to setError.
        /// </summary>
        private void CSP()
        {
            try
            {
                if (timerSplashClose != null)
                    timerSplashClose.Stop();

                if (splashProcess != null)
                {
                    try
                    {
                        splashProcess.Kill();
                    }
                    catch { }
                    finally
                    {
                        try
                        {
                            if (splashProcess != null)
                            {
                                splashProcess.Dispose();
                                splashProcess = null;
                            }
                        }
                        catch { }
                    }
                }
            }
            catch (Exception ex)
            {
                setError("Splash close error", ex);
            }
        }


        public bool isFirstRun = false;


        internal bool runUDPhub = false;

        /// <summary>
        /// Tests a folder by deleting any leftover "test.file", writing it, and deleting it again.
        /// The result is false if the folder does not exist, if any file operation throws, or if
        /// the file is not found after writing.
        /// </summary>
        public static bool checkWriteAcces(string path)
        {
            bool access = true;
            try
            {
                if (Directory.Exists(path))
                {
                    string file = PROCKI.addFolderSeparator(path) + "test.file";
                    if (File.Exists(file)) File.Delete(file);
                    File.WriteAllText(file, file);
                    if (File.Exists(file)) File.Delete(file);
                    else access = false;
                }
                else access = false;
            }
            catch (Exception)
            {
                access = false;
            }

            return access;
        }

        /// <summary>
        /// Applies the static test to the executable's folder and shows a localized warning naming
        /// that folder when it fails; the result is also returned.
        /// </summary>
        public bool checkWriteAccess()
        {
            bool acces = true;
            if (!checkWriteAcces(PROCKI.exePath))
            {
                MessageBox.ShowWarning(LANG.Lang.formatText(this, "accessDenied", "The program does not have write access to the working folder:\r\n{0}\r\n\r\nThe program may not work properly!!!\r\n\r\nIt is recommended to move the program to another folder\r\nor give write permissions to the current folder"
                    , PROCKI.exePath));
                acces = false;
            }
            return acces;
        }

        /// <summary>
        /// Called when the logbook, as the main window, closes: counts those closes and, at most once
        /// in 30 days and 10 closes, asks for support.
        /// </summary>
        public void ShowCoffeeInfo()
        {
            try
            {
                // The counter goes up and is saved on every call, whether or not the prompt
                // appears.
                int count = Config.ReadIntValue(Sect, KeyCurrentCount, 0) + 1;
                Config.WriteValue(Sect, KeyCurrentCount, count);
                long ticks;
                // A missing or unparseable stored date gives 0 ticks, the earliest DateTime, so
                // the 30-day condition is met at once.
                if (!long.TryParse(Config.ReadValue(Sect, KeyLastDate, "0"), out ticks)) ticks = 0;
                // Both conditions must hold. Example: the stored start count is 5 and this call
                // makes count 15, a difference of 10; if 30 or more days have also passed since
                // the stored date, the prompt shows, and count and the current time become the new
                // baseline.
                if (count - Config.ReadIntValue(Sect, KeyStartCount, 0) >= 10 && (DateTime.Now - new DateTime(ticks)).TotalDays >= 30)
                {
                    Config.WriteValue(Sect, KeyLastDate, DateTime.Now.Ticks.ToString());
                    Config.WriteValue(Sect, KeyStartCount, count);
                    MessageBox.ShowInfo(LANG.Lang.getText(this, "coffeeInfo", "If Rig and Log helps you, please consider supporting its author."));
                }
                // Saves the config at the end, so the incremented counter persists even when no
                // prompt was shown.
                Config.WriteConfig();
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }

        /// <summary>
        /// Closes the logbook window if it is open, then runs the form's own closing and closed
        /// handlers with null arguments to do the normal shutdown work, and calls
        /// Application.Restart. Exceptions from each of the first two steps are logged and do not
        /// block the restart.
        /// </summary>
        public void RESTART()
        {
            try
            {
                Log.Add("Restart programu ");
                try
                {
                    if (formLogs != null && !formLogs.IsDisposed)
                    {
                        formLogs.addsClose();

                        formLogs.Close();

                    }
                }
                catch (Exception e)
                {
                    Log.AddException(e);
                }
                try
                {
                    Form1_FormClosing(null, null);
                    Form1_FormClosed(null, null);
                }
                catch (Exception e)
                {
                    Log.AddException(e);
                }
                System.Windows.Forms.Application.Restart();
            }
            catch (Exception ex)
            {
                // When the outer sequence throws, a second restart is attempted; if that also
                // fails, the user gets an error that includes the first exception's message.
                try {
                    Log.AddException(ex);
                    System.Windows.Forms.Application.Restart();
                }
                catch (Exception e)
                {
                    Log.AddException(e);
                    MessageBox.ShowError(LANG.Lang.getText(this, "cantRestart", "System error.\nCan't restart this program.\nTry restart the program manually")
                        + "\r\n" + ex.Message);
                }
            }
        }

        #region 
        /// <summary>
        /// Only Resume causes an action, opening a non-modal FormPowerResume owned by this form;
        /// the other states only add a log line. Errors, including errors while logging, are
        /// swallowed.
        /// </summary>
        public void OnPowerModeChanged(PowerModesEX e)
        {
            try
            {
                switch (e)
                {
                    case PowerModesEX.Resume:
                        Log.Add("Komputer wznowił działanie po uśpieniu lub hibernacji.");
                        FormPowerResume f = new FormPowerResume(this);
                        f.Show();
                        break;
                    case PowerModesEX.Suspend:
                        Log.Add("Komputer przeszedł w stan uśpienia.");
                        break;
                    case PowerModesEX.StatusChange:
                        Log.Add("Zmiana stanu zasilania.");
                        break;
                    case PowerModesEX.Unknown:
                        Log.Add("Nieznany stan zasilania.");
                        break;
                }
            }
            catch (Exception ex)
            {
                try
                {
                    Log.AddException(ex);
                }
                catch { }
            }
        }

        /// <summary>
        /// BeginInvoke queues the handling onto this form's UI thread without waiting, so
        /// OnPowerModeChanged can create forms whatever thread raised the event.
        /// </summary>
        private void PowerMonitor_PowerStatusChanged(object sender, PowerModesEX e)
        {

            BeginInvoke(new Action(() =>
            {
                OnPowerModeChanged(e);
            }));
        }
        #endregion

        /// <summary>
        /// A left click on the window icon opens the About handler. That message is not passed to
        /// the base procedure, so the system menu does not open; every other message is handled
        /// normally.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_NCLBUTTONDOWN && m.WParam.ToInt32() == HTSYSMENU)
            {
                aboutToolStripMenuItem_Click(null, null);
            }
            else base.WndProc(ref m);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Mono raises Load again whenever it re-creates the window (ShowInTaskbar,
            // FormBorderStyle); the set-up below runs once, while loading is still set.
            if (!loading) return;

            xButtonLog.Left = xButtonMem.Left + panelBands.Left;

            lockClusters = Config.ReadBoolValue("LOGS", "lockClusters", false);
            forceWin7Wine = Config.ReadBoolValue(sect, "forceWin7Wine", false);
            showHideTogether = Config.ReadBoolValue(sect, "showHideTogether", false);
            showHideRigAndLogBookTogetherToolStripMenuItem.Checked = showHideTogether;

            // This runs after the constructor, which has already made its splash decision with the
            // previous value of the flag.
            if (forceWin7Wine) SelvaRa.VisualStyles.BETER_THAN_7 = false;

            this.WindowState = FormWindowState.Normal;

            // Under Wine the NTP and camera menus are hidden before the Wine-specific set-up runs.
            if(WineHelper.runInWine)
            {
                nTPTimeToolStripMenuItem.Visible = false;
                cameraModuleToolStripMenuItem.Visible = false;
                WineHelper.LOAD();
            }

            // The logbook becomes the main window unless rig or blind mode is forced. This form
            // then only hosts the logbook: it clears `loading`, hides itself, runs NTP and shows
            // FormLOGS modally.
            if (!(Program.forceBlindMode || Program.forceRig)
                && (logIsMainWindow || Program.forceLog)

                )
            {
                try
                {
                    loading = false;
                    Hide();

                    #region someimesTX

                    NTP();
                    formLogs = new global::LOGBOOK.FormLOGS(this);
                    var r = formLogs.ShowDialog(this);
                    // Retry means a restart was requested. The window is shrunk to zero size and
                    // the restart timer is started, and the method returns without exiting the
                    // process.
                    if (r == DialogResult.Retry) //RESTART przez Options
                    {
                        Height = Width = 0;
                        startRestartTimer();
                        return;
                    }
                    else
                        Form1_FormClosing(null,null);
                }
                catch (Exception ex)
                {
                    Log.AddException(ex);
                    MessageBox.ShowError(ex);
                    trySaveLog();
                }

                try { Environment.Exit(0); }
                catch { }

                #endregion
            }
            else
            {
                SelvaRa.VisualStyles.setXButtonGradients(xButtonErr, SelvaRa.VisualStyles.ColorScheme.red);

                SelvaRa.VisualStyles.setXButtonGradients(buttonTX, SelvaRa.VisualStyles.ColorScheme.red);

                setNTPOpitons();

                DorneTo.Dialogs.ftm.loadFrequencies();

                // Both rig-specific groups share one position directly below the bands panel and
                // start hidden.
                groupBoxIcom.Top = groupBoxYaesu.Top = panelBands.Bottom;
                groupBoxYaesu.Visible = false;
                groupBoxIcom.Visible = false;

                // BlindInfo2 takes BlindInfo's exact position and size, so the two occupy the same
                // spot.
                BlindInfo2.Location = BlindInfo.Location;
                BlindInfo2.Size = BlindInfo.Size;
                longPanel2Width = panelFrequency.Width;

                alwaysOnTopToolStripMenuItem.Checked = Config.ReadBoolValue(sect, "onTop", false);
                tXOnlyWhenPressedToolStripMenuItem.Checked = Config.ReadBoolValue(sect, "txWhenPressed", true);
                onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Checked = Config.ReadBoolValue(sect, "chngModeOnBandChng", false);
                runCameraModuleToolStripMenuItem.Checked = Config.ReadBoolValue(sect, "runCameraModule", false);
                displayToolStripMenuItem.Checked = Config.ReadBoolValue(sect, "display12Digit", false);
                leftMouseButtoToolStripMenuItem.Checked = Config.ReadBoolValue(sect, "leftMousePlusMinus", false);
                _blindMode = Config.ReadBoolValue(sect, "blindMode", false);
                if (Program.forceBlindMode)
                {
                    blindModeToolStripMenuItem.Visible = false;

                }

                // Reopens the memory panel when it was saved as open, unless blind mode is on.
                if (Config.ReadBoolValue(sect, "mem", false) && !blindMode) xButtonMem_Click(null, null);

                workWithTransponderToolStripMenuItem.Checked = Config.ReadBoolValue(sect, "workWithTransponder", false);
                var tr = Config.ReadValue(sect, "transponderOffset", "0");
                if (!long.TryParse(tr, out transponderOffset)) transponderOffset = 0;
                transponderOfffsetToolStripMenuItem.Text = LANG.Lang.getText(this, "TransponderOffset", "Transponder offset:") + " " + transponderOffset.ToString() + " Hz";

                UDP_PORT = Config.ReadIntValue(sect, "UDP_PORT", UDP_PORT);


                // The bands panel height and the 12-digit display option are applied before the
                // minimum size is computed, because that size is derived from their resulting
                // layout.
                setHeight(panelBands);
                displayToolStripMenuItem_Click(null, null);

                // Width is the frequency panel's right edge plus the .000/.500 column, the TX
                // button and a 38-pixel margin. Height is the non-client height (Height minus
                // ClientRectangle.Height) plus the bands panel's bottom plus 8. Example: Right
                // 400, button000 40 and buttonTX 60 give a width of 538.
                this.MinimumSize = new Size(
                    (panelFrequency.Right + button000.Width + this.buttonTX.Width + 38),
                    (this.Height - this.ClientRectangle.Height + panelBands.Bottom + 8));
                // The window starts at its minimum size, and miniWidth/miniHeight keep that
                // compact size.
                this.Size = this.MinimumSize;
                miniWidth = Width;
                miniHeight = Height;



                RunLogBookWithMain.Checked = Config.ReadBoolValue(sect, "logWithMyWindow", true);

                if (rigController == null)
                    rigController = new RIGsController();

                if (runCameraModuleToolStripMenuItem.Checked)
                {
                    runCameraModuleNowToolStripMenuItem_Click(null, null);
                }

                blindModeToolStripMenuItem.Checked = blindMode;
                setBlindMode();

                MessageBox.BLIND_MODE = blindMode;

                // All twelve digit segments share one wheel handler; the dot segment gets none.
                s0.MouseWheel += new MouseEventHandler(s0_MouseWheel);
                s1.MouseWheel += new MouseEventHandler(s0_MouseWheel);
                s2.MouseWheel += new MouseEventHandler(s0_MouseWheel);
                s3.MouseWheel += new MouseEventHandler(s0_MouseWheel);
                s4.MouseWheel += new MouseEventHandler(s0_MouseWheel);
                s5.MouseWheel += new MouseEventHandler(s0_MouseWheel);
                s6.MouseWheel += new MouseEventHandler(s0_MouseWheel);
                s7.MouseWheel += new MouseEventHandler(s0_MouseWheel);
                s8.MouseWheel += new MouseEventHandler(s0_MouseWheel);
                s9.MouseWheel += new MouseEventHandler(s0_MouseWheel);
                s10.MouseWheel += new MouseEventHandler(s0_MouseWheel);
                s11.MouseWheel += new MouseEventHandler(s0_MouseWheel);

                KEYBOARD.KeyboardShortCut.LOAD_HOTKEY(this);

                // The hook is activated before keyDel and the key handlers are attached.
                kh.hook();
                keyDel = new keyDelegate(_keyDel);
                kh.KeyDown += new hooks.KeyboardHookEvent(khDown);
                kh.KeyUp += new hooks.KeyboardHookEvent(khUp);

                configureControlUDPPortToolStripMenuItem.Text += UDP_PORT.ToString();

                // Cleared before the logbook may open below, so a re-raised Load from here on
                // returns at once.
                loading = false;

                var logShow = Config.ReadBoolValue(sect, "logShow", false);
                // The logbook opens when it was visible last time, when it is set to run with this
                // window, or when Program.haveAdif is set; otherwise the splash is closed with the
                // one-second delay.
                if ((logShow) || (RunLogBookWithMain.Checked) || Program.haveAdif)
                {
                    LogBookToolStripMenuItem_Click(null, null);
                }
                else
                    closeSplashScreen(false);

                // Lets pending window messages run before the start-up/NTP timer begins.
                Application.DoEvents();

                timerStartAndNTP.Start();
                Program.CheckAboutText(aboutToolStripMenuItem);
            }

        }



        /// <summary>
        /// Public flags that other code can set and read: fastCloseForUpdate and tx are left at
        /// false here.
        /// </summary>
        public bool fastCloseForUpdate = false;

        public bool tx = false;

        private bool dwn = false;
        private bool closed = false;

        /// <summary>
        /// Memory dialog instance; it starts as null.
        /// </summary>
        private Dialogs.FormMem fm = null;

    }
}
