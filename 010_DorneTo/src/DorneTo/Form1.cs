/*
 * Sets up the program's main form and runs its start-up, restart, update and power-event handling.
 * The constructor fills static settings for the ADMIN framework: log folder, config and profile
 * files, splash text and multi-run rules. It then reads which window should be the main one, may
 * start an external splash program, picks the language conversion and, on the first start, shows
 * the about box and a first-run dialog; InitializeComponent runs last. Restart and update paths
 * run the closing logic by hand, start a helper executable and end the process with
 * Environment.Exit. Global key-hook callbacks queue transmit on/off through keyDel, and blind mode
 * rebuilds its text and window title from the current frequency.
 */
using ADMIN;
using DorneTo.KEYBOARD;
using DorneTo.Dialogs;
using DorneTo.LOGBOOK;
using DorneTo.LOGBOOK.CW;
using DorneTo.LOGBOOK.IMPORT_EXPORT;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using static DorneTo.LOGBOOK.itemData;
using static ADMIN.PROCKI;
using static ADMIN.INIT;
using ADMIN.LANG;
using static OmniRig.RigParamX;

namespace DorneTo {
  public partial class Form1 : Form {
    public OmniRig.OmniRigX omniRigEngine;
    public OmniRig.RigX currentRig;

    private int t2Cntr = 0;

    private int longPanel2Width;
    public OmnirigDelegate OminRigDel;

    public keyDelegate keyDel;
    private UDPServer udp;

    /// <summary>
    /// Callback shape that receives the new transmit state; true means transmit.
    /// </summary>
    public delegate void MyDelegate(bool tx);
    public MyDelegate del;

    global::LOGBOOK.FormLOGS formLogs = null;
    public bool VFO_A = true;

    public int YaesuDNRvalue = 0;

    string vfo = "---";

    private int sx;
    private int sy;
    private int lx;
    private int ly;


    public string customMode = "";

    private int timerReadYaesuValuesCounter = 0;
    private int timerReadYaesuValuesCommandCount = 25;

    private int YaesuRFValue = 255;
    private int YaesuSQValue = 0;
    private bool YaesuIsRF = false;

    public ICOM icom = null;
    public YAESU yaesu = null;
    /// <summary>
    /// Set once in the constructor from isBetterThanWindows7; the splash is only started when it is
    /// true.
    /// </summary>
    public static bool BETER_THAN_7 = false;

    
    FormHookTX fht = null;
    public FormCW cw = null;

    private int timerReadIcomValuesCounter = 0;
    private int timerReadIcomCntr = 0;
    private int timerReadIcomValuesCommandCount = 10;

    private bool icomAutoNotch = false;
    private bool icomManualNotch = false;
    private string manualNotchWidth = "0";
    private bool icomNBonOff = false;
    private int icomNBLevel = 0;
    private int icomNBDepth = 0;
    private int icomNBWidth = 0;
    private int icomNRValue = 0;
    private int icomPOWERValue = 255;
    private int icomCOMPValue = 0;
    private int icomFilter = 0;
    private int icomAF = 128;
    private int icomSQL = 0;
    private int icomRF = 255;
    public bool formLOGisMainWindow = false;
    public bool logIsMainWindow = false;
    private Exception lastErr = null;

    public int NTPOption = 0;

    string lastCmd = "";
    string lastDebugErr = "";
    private PowerMonitor powerMonitor;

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
    private Label labelRig;
    private Panel panelFrequency;
    private SevenSegment s11;
    private SevenSegment s10;
    private SevenSegment s9;
    private SevenSegment s8;
    private SevenSegment s7;
    private SevenSegment s6;
    private SevenSegment s5;
    private SevenSegment s4;
    private SevenSegment s3;
    private SevenSegment s2;
    private SevenSegment s1;
    private SevenSegment s0;
    private SevenSegment sDot;
    private Panel panel1;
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
    private BackgroundWorker backgroundWorkerBlindBeep;
    private XButton buttonYaesuMod;
    private ToolStripSeparator toolStripMenuItem3;
    private System.Windows.Forms.Timer timerFocus;
    private XButton xButtonErr;
    private System.Windows.Forms.Timer timerOmnirigStatus;
    private ToolStripMenuItem selectLanguageToolStripMenuItem;
    private Panel panelBands;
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

    private Process splashProcess = null;

    private SPLIT_OPTIONS splitOption = SPLIT_OPTIONS.SPLIT_UNKNOWN;
    private long splitCustomOffset = 0L;
    private long lastFreq = -1L;
    private bool inClicked = false;
    /// <summary>
    /// Starts below zero, so updateBlindInfo, which needs frequency &gt; -1, does nothing until a
    /// real frequency has been stored.
    /// </summary>
    public long frequency = -11L;
    private int skipTimer = 0;
    private int freqDelta = 0;
    private bool loading = true;
    /// <summary>
    /// Transmit state: _keyDel writes it, and in toggle mode khDown flips it before queueing the
    /// new value.
    /// </summary>
    public bool tx = false;
    private long transponderOffset = 0L;
    private int UDP_PORT = 5432;
    private int YaesuPowerValue = 100;
    private int timerReadYaesuCntr = -1;
    private bool dwn = false;
    private bool closed = false;
    private FormMem fm = null;

    private string doubleButton = "";

    private int timerReadYaesuValuesOldCommandIDX = -1;
    private int YaesuNotchValue = 160;
    private int YaesuContourValue = 160;
    private int YaesuNBValue = 1;
    private int YaesuShiftValue = 0;
    private int YaesuWidthValue = 0;


    private int cmdErr = 0;

    hooks.KeyboardHook kh = new hooks.KeyboardHook(false);

    public PowerModesEX CurrentPowerStatus = PowerModesEX.Unknown;

    private bool isFirstRun = false;

    public bool fastCloseForUpdate = false;

    private string vOldV = "@#!%$";

    private string lastErrText = "@#$%";

    private bool keyDownNotMenu = false;



    private bool contextIsVisible = false;

    private FormSWR SWR = null;



    private int timerReadIcomValuesOldCommandIDX = -1;
    private int icomNotchValue = 128;
    private int icomPBT1Filter = 128;
    private int icomPBT2Filter = 128;

    private string _trx="-1";
    private string lastRigErrorStatus = "";
    private string lastTimerOmnirigStatusString = "";
    private bool firstOnlyLogBookSelectA = false;

    /// <summary>
    /// Cleared by _keyDel on both the start and the stop of transmit.
    /// </summary>
    private bool canUpdateButton = true;

    private IContainer components = null;

    /// <summary>
    /// Starts at the OmniRig receive parameter, so the remembered state begins as receive.
    /// </summary>
    private OmniRig.RigParamX oldIsTx= PM_RX;



    public Form1() {
      // These static settings come before the first Config read and before Splash.fastInit, so
      // those calls use the file names, folders and flags given here.
      ADMIN.SMTP.differentConfigsOnDiferentComps = false;
      MinPassLength = 4;
      AllowSaveFormSize = true;
      WIN10_BIG_FONTS_FIX();
      USELogs = true;
      USEConfig = true;
      RunWithWindows = true;
      RunMinimizedToTray = false;
      MinimizeToTray = false;
      WaitAfterRun = 0;
      IsConfigEncrypted = false;
      AllowConfigNotEncrypted = true;
      CatchCriticalException = true;
      ADMIN.INIT.autoClose = false;
      ADMIN.INIT.autoCloseTime = 4;
      ADMIN.INIT.customMessageBoxes = true;
      ADMIN.INIT.messageBoxesToLog = true;
      UseDB = false;
      splashHeader = "VALDATIA";
      splashProgramName = "DORRARO Rig and Log";
      splashAdditionalInfo = "Rig controller and LOG with POTA/SOTA/DX Cluster";
      splashCopyright = "©'2025 John Sample";

      disablePremamentUseDB = true;
      disablePremamentToTray = true;
      stepsSpeed = 50;
      preventMultiRuns = true;
      preventMultiRunsFromOnePathOnly = false;

      MinimizeToTray = false;
      RunMinimizedToTray = false;
      CatchCriticalException = true;
      ADMIN.Log.logSubFolder = "LOGS\\LOG_RigAndLog";
      ADMIN.Config.useProfiles = true;
      ADMIN.Config.profilesFileName = "CONFIGS\\Profiles_RigAndLog.ini";
      ADMIN.Config.FileName = "CONFIGS\\Config_RigAndLog.ini";
      ADMIN.Config.ifBadFileName1 = "Config_RigAndLog.ini";
      ADMIN.Config.ifBadFileName2 = "";


      // Any failure from splash, config, language or first-run handling is logged here, and
      // construction still goes on to InitializeComponent.
      try {
        try {
          new Splash(false).fastInit();
        } catch (Exception ex) {
          ADMIN.Log.AddException(ex);
        }
        this.logIsMainWindow = Config.ReadBoolValue(sect, "FormLOGisMainWindow", false);

        // A noRIG.txt file in the program folder makes the logbook the main window and saves that
        // choice. The file is then deleted so the switch happens once; if the delete fails, the
        // error is ignored and the switch repeats on the next start.
        if (File.Exists(ADMIN.PROCKI.exePathB + "noRIG.txt")) {
          this.logIsMainWindow = true;
          Config.WriteValue(sect, "FormLOGisMainWindow", true);
          try {
            File.Delete(ADMIN.PROCKI.exePathB + "noRIG.txt");
          } catch { }
          this.SAVE();
        }

        this.formLOGisMainWindow = this.logIsMainWindow;


        BETER_THAN_7 = isBetterThanWindows7();

        // The splash is skipped only for a logbook-first start: the logbook is main or forceLog is
        // set, while neither forceBlindMode nor forceRig is set. For example, logIsMainWindow true
        // with no force flags gives false and no splash; adding forceRig gives true.
        if (!(!Program.forceBlindMode && !Program.forceRig && (this.logIsMainWindow || Program.forceLog))) {
          // The splash is also skipped in a Remote Desktop session and on systems the check does
          // not treat as newer than Windows 7.
          if (!SystemInformation.TerminalServerSession && BETER_THAN_7) {
            try {
              showSplashScreen();
            } catch { }
          }
        }
        


        Lang.LOAD(internalLangConvertType.Eng_Eng);


        // A non-built-in Polish language gives Pl_Eng, an empty language name gives Eng_Eng, and
        // any other name gives other_Eng. A built-in Polish language therefore takes the other_Eng
        // branch.
        if (!Lang.isBuildInLanguage && Lang.currentLanguage.Equals("pl-PL", StringComparison.OrdinalIgnoreCase)) Lang.langConvertType = internalLangConvertType.Pl_Eng;
        else {
          if (string.IsNullOrEmpty(Lang.currentLanguage)) Lang.langConvertType = internalLangConvertType.Eng_Eng;
          else Lang.langConvertType = internalLangConvertType.other_Eng;
        }



        // Read before the UI exists; FirstRun later uses it to decide whether the one-time folder
        // work runs.
        isFirstRun = checkFirstRun();

        // aboutMain defaults to true, so the first start shows the about box and first-run dialog.
        // It is written false afterwards even when those dialogs throw, so they appear once.
        if (Config.ReadBoolValue(sect, "aboutMain", true)) {
          try {
            closeSplashScreen();
            showAboutBox(this, true, true);
            // On OK the main-window choice is read again, because the dialog may have just written
            // FormLOGisMainWindow.
            if (new FormFirstRun().ShowDialog() == DialogResult.OK) formLOGisMainWindow = logIsMainWindow = Config.ReadBoolValue(sect, "FormLOGisMainWindow", false);
          } catch (Exception ex) {
            Log.AddException(ex);
          }

          Config.WriteValue(sect, "aboutMain", false);
        }

      }//try
      catch (Exception ex) {
        Log.AddException(ex);
      }


      // Controls are created only here, so none of the steps above can touch designer controls.
      InitializeComponent();
    }

    public void showSplashScreen() {
      try {
        string splashPath = PROCKI.exePathB + "Splash.exe";
        if (File.Exists(splashPath)) {
          Assembly exePowerAssembly = Assembly.GetExecutingAssembly();
          string version = exePowerAssembly.GetName().Version.ToString() + AboutBox2.betaString;
          if (Environment.Is64BitProcess) version += " - 64 bit";
          splashProcess = Process.Start(splashPath, "\"" + version + "\"");
        }
      } catch { }
    }

    /// <summary>
    /// Kills the splash if it is still running, then disposes and clears the reference, so later
    /// calls do nothing.
    /// </summary>
    public void closeSplashScreen() {
      try {
        if (splashProcess != null) {
          if (!splashProcess.HasExited) {
            splashProcess.Kill();
          }
          splashProcess.Dispose();
          splashProcess = null;
        }
      } catch { }
    }

    /// <summary>
    /// Tests write access by deleting any existing test.file, writing a new one and deleting it
    /// again. The result is false when the folder is missing, when any step throws, or when the
    /// file is not there after writing.
    /// </summary>
    public static bool checkWriteAcces(string path) {
      bool res = true;
      try {
        if (Directory.Exists(path)) {
          string testFile = ADMIN.PROCKI.addFolderSeparator(path) + "test.file";
          if (File.Exists(testFile)) File.Delete(testFile);
          File.WriteAllText(testFile, testFile);
          if (File.Exists(testFile)) File.Delete(testFile);
          else res = false;
        } else res = false;
      } catch {
        res = false;
      }
      return res;
    }

    /// <summary>
    /// Runs the write check on the program folder and shows a warning when it fails; the warning
    /// does not stop start-up.
    /// </summary>
    public bool checkWriteAccess() {
      bool res = true;
      if (!checkWriteAcces(ADMIN.PROCKI.exePath)) {
        MessageBox.ShowWarning(Lang.formatText(this, "accessDenied", "The program does not have write access to the working folder:\r\n{0}\r\n\r\nThe program may not work properly!!!\r\n\r\nIt is recommended to move the program to another folder\r\nor give write permissions to the current folder", ADMIN.PROCKI.exePath));
        res = false;
      }
      return res;
    }

    /// <summary>
    /// Closes the logbook window first, then calls Form1_FormClosing directly with null arguments
    /// to run the shutdown logic, so that handler must accept a null sender and null event args.
    /// </summary>
    public void RESTART() {
      try {
        Log.Add("Restart programu ");
        try {
          if (formLogs != null && !formLogs.IsDisposed) {
            formLogs.addsClose();
            formLogs.Close();
          }
        } catch (Exception ex) {
          ADMIN.Log.AddException(ex);
        }
        Form1_FormClosing(null, null);


        string restartPath = ADMIN.PROCKI.exePathB + "AppRestart.exe";
        // Rewrites AppRestart.exe from its own bytes before starting it.
        fileInternetClean(restartPath);

        if (File.Exists(restartPath)) {
          string parametrs = "\"" + Application.ExecutablePath + "\" ";
          // Quotes are removed from the translated message so it stays one quoted argument after
          // the executable path.
          parametrs += "\"" + Lang.getText(this, "restartTheAPP", "Restarting app ....").Replace("\"", "") + "\"";
          Process.Start(restartPath, parametrs);
        }
        else {
          // With no helper program, the program restarts itself with the /RESTART switch.
          Process.Start(Application.ExecutablePath, "/RESTART");
        }

        // Ends the process at once; the normal form-closing sequence does not run after this.
        Environment.Exit(0);
      }//try
      catch (Exception ex) {
        // If the restart path throws, Application.Restart is tried next, and if that also fails
        // the user is told to restart by hand.
        try {
          ADMIN.Log.AddException(ex);
          Application.Restart();
        } catch (Exception ex2) {
          ADMIN.Log.AddException(ex2);
          MessageBox.ShowError(Lang.getText(this, "cantRestart", "System error.\nCan't restart this program.\nTry restart the program manually") + "\r\n" + ex.Message);
        }
      }

    }

    /// <summary>
    /// Only Resume does more than log: it opens a non-modal FormPowerResume given this form.
    /// Suspend, StatusChange and Unknown are only logged. Errors are logged, and a failure while
    /// logging is ignored.
    /// </summary>
    public void OnPowerModeChanged(PowerModesEX e) {
      try {
        switch (e) {
          case PowerModesEX.Resume:
            ADMIN.Log.Add("Komputer wznowił działanie po uśpieniu lub hibernacji.");
            FormPowerResume fpr = new FormPowerResume(this);
            fpr.Show();
            break;
          case PowerModesEX.Suspend:
            ADMIN.Log.Add("Komputer przeszedł w stan uśpienia.");
            break;
          case PowerModesEX.StatusChange:
            ADMIN.Log.Add("Zmiana stanu zasilania.");
            break;
          case PowerModesEX.Unknown:
            ADMIN.Log.Add("Nieznany stan zasilania.");
            break;
        }
      }//try
      catch (Exception ex) {
        try {
          ADMIN.Log.AddException(ex);
        } catch { }
      }
    }


    /// <summary>
    /// BeginInvoke queues the handling onto the form's UI thread without blocking the code that
    /// raised the event; it needs the form's window handle to exist.
    /// </summary>
    private void PowerMonitor_PowerStatusChanged(object sender, PowerModesEX e) {
      this.BeginInvoke(new Action(() => {
        OnPowerModeChanged(e);
      }));
    }

    /// <summary>
    /// Saves the open logbook's book with true as the argument; if no logbook is open nothing
    /// happens, and any error is ignored.
    /// </summary>
    private void trySaveLog() {
      try {
        if (formLogs != null && formLogs.book != null) {
          formLogs.book.saveBook(true);
        }
      }//try
      catch { }
    }

    /// <summary>
    /// Reflects the stored NTP option in the menu: 1 checks the sync-and-close item, and any value
    /// not matched by a case checks the open-window item.
    /// </summary>
    public void setNTPOpitons() {
      switch (NTPOption) {
        case 1:
          openWindowsyncAndCloseToolStripMenuItem.Checked = true;
          break;
        case 2:
          runInBackgroundSyncEvereyHourToolStripMenuItem.Checked = false;
          break;

        default:
          openWindowToolStripMenuItem.Checked = true;
          break;
      }
    }


    /// <summary>
    /// The installation folder is written under the current user's registry key on every call, not
    /// only on the first run. CreateSubKey opens the key or creates it.
    /// </summary>
    private void FirstRun() {
      try {
        string keyPath = "SOFTWARE\\VALDATIA\\DorneTo";
        string valueName = "installationFolder";
        string valueData = ADMIN.PROCKI.exePath;

        using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(keyPath)) {
          key?.SetValue(valueName, valueData);
        }
      } catch (Exception ex) {
        ADMIN.Log.AddException(ex);
      }
      if (isFirstRun) {
        string firstRun = "firstRun" + Application.ProductVersion;
        Config.WriteValue(sect, firstRun, false);
        try {
          // Copies files from the data folder's QSL subfolder with "_" appended into the QSL
          // folder, skipping names that already exist so user files are kept.
          if (!Directory.Exists(DorneTo.LOGBOOK.IMPORT_EXPORT.QSL.getQSLfolder)) Directory.CreateDirectory(DorneTo.LOGBOOK.IMPORT_EXPORT.QSL.getQSLfolder);
          string path = DorneTo.LOGBOOK.LogBook.dataFolderB + DorneTo.LOGBOOK.IMPORT_EXPORT.QSL.qslSubFolder + "_";
          if (Directory.Exists(path)) {
            string[] files = Directory.GetFiles(path);
            foreach (string file in files) {
              string fileName = Path.GetFileName(file);
              string newPath = DorneTo.LOGBOOK.IMPORT_EXPORT.QSL.getQSLfolderB + fileName;
              if (!File.Exists(newPath)) File.Copy(file, newPath);
            }
          }

          // Every executable in the program folder except the running one is rewritten from its
          // own bytes.
          string[] filesExe = Directory.GetFiles(ADMIN.PROCKI.exePath, "*.exe");
          foreach (string file in filesExe) {
            if (!file.Equals(Application.ExecutablePath, StringComparison.OrdinalIgnoreCase)) {
              fileInternetClean(file);
            }
          }
        }
        catch (Exception ex) {
          ADMIN.Log.AddException(ex);
        }
      }
    }



    /// <summary>
    /// A missing key reads as true, so a version never started before counts as a first run.
    /// </summary>
    private bool checkFirstRun() {
      string firstRun = "firstRun" + Application.ProductVersion;
      return Config.ReadBoolValue(sect, firstRun, true);
    }


    /// <summary>
    /// OK exits the program. Yes clears the ignore flag, makes the logbook the main window, writes
    /// the config and restarts with /RESTART. Ignore stores the ignore flag. Any other result
    /// changes nothing.
    /// </summary>
    private void showBigError(string msg) {
      try {
        DialogResult dr = new FormBIG_ERROR(msg).ShowDialog();
        switch (dr) {
          case DialogResult.OK:
            Application.Exit();
            break;
          case DialogResult.Yes:
            Config.WriteValue(sect, "ignoreBigError", false);
            Config.WriteValue(sect, "FormLOGisMainWindow", true);
            Config.WriteConfig();

            Process.Start(Application.ExecutablePath, "/RESTART");
            Application.Exit();
            break;

          case DialogResult.Ignore:
            Config.WriteValue(sect, "ignoreBigError", true);
            break;
        }
      }//try
      catch (Exception ex) {
        ADMIN.Log.AddException(ex);
      }
    }


    /// <summary>
    /// A Yes result from the about box means an update was asked for. With a non-null parent, the
    /// windows of that parent's type are closed and messages are pumped around a 100 ms pause.
    /// doIns.exe is then copied into the UPDATES folder and started with a download address chosen
    /// by process bitness plus this executable's path, after which shutdown logic runs and the
    /// process exits. With a null parent the method just returns true. Any other result closes the
    /// splash and returns false.
    /// </summary>
    public bool showAboutBox(Form parent, bool showInTaskBar = false, bool centerToScreen = false) {
      try {
        AboutBox2 AboutBox1 = new AboutBox2(parent, centerToScreen);
        this.Text = Lang.globalText("About");
        this.ShowInTaskbar = showInTaskBar;
        AboutBox1.labelQRZ.Visible = true;
        if (AboutBox1.ShowDialog() == DialogResult.Yes) {
          this.fastCloseForUpdate = true;
          try {
            if (parent != null) {
              Form1 frm = parent as Form1;
              if (frm != null) {
                frm.hideLogBook();
              }
              global::LOGBOOK.FormLOGS frmLogs = parent as global::LOGBOOK.FormLOGS;
              if (frmLogs != null) {
                frmLogs.addsClose();
                frmLogs.Close();
              }
              FormLogsCFG frmCfg = parent as FormLogsCFG;
              if (frmCfg != null) {
                frmCfg.addsClose();
                frmCfg.Close();
              }
              Application.DoEvents();
              Thread.Sleep(100);
              Application.DoEvents();
              string tempFile = PROCKI.exePathB + @"UPDATES";
              if (!Directory.Exists(tempFile)) Directory.CreateDirectory(tempFile);
              tempFile = PROCKI.addFolderSeparator(tempFile) + "doIns.exe";
              copyFileAndInternetClean(PROCKI.exePathB + "doIns.exe", tempFile);
              // If the copied installer is missing, only the about box's error routine runs, but
              // the code still goes on to shut down and exit.
              if (File.Exists(tempFile)) {
                if (Environment.Is64BitProcess)
                  Process.Start(tempFile, "\"https://rigandlog.example/download/RigAndLog.zip\" \"" + Application.ExecutablePath + "\"");
                else
                  Process.Start(tempFile, "\"https://rigandlog.example/download/RigAndLog32.zip\" \"" + Application.ExecutablePath + "\"");
              } else {
                AboutBox2.ERR();
              }
              try {
                this.fastCloseForUpdate = true;
                Form1_FormClosing(null, null);
              } catch { }
              Thread.Sleep(100);
              Environment.Exit(0);
            }
          } catch (Exception ex) {
            Log.AddException(ex);
            AboutBox2.ERR();
          }
          return true;
        } else {
          closeSplashScreen();
        }
      } catch (Exception ex) {
        Log.AddException(ex);
        AboutBox2.ERR();
      }
      return false;
    }

    /// <summary>
    /// Returns without doing anything when the source is missing. Otherwise the source bytes are
    /// read once, the source is deleted and written back from them, and the destination is replaced
    /// with the same bytes. The rewritten files are new files, so they hold only the content of the
    /// old ones. Errors are logged and not raised.
    /// </summary>
    public static void copyFileAndInternetClean(string sourcePath, string destPath) {
      try {
        if (!File.Exists(sourcePath)) return;

        Directory.CreateDirectory(Path.GetDirectoryName(destPath) ?? string.Empty);
        byte[] data = File.ReadAllBytes(sourcePath);
        if (File.Exists(sourcePath)) File.Delete(sourcePath);
        File.WriteAllBytes(sourcePath, data);
        if (File.Exists(destPath)) File.Delete(destPath);
        File.WriteAllBytes(destPath, data);
      } catch (Exception ex) {
        ADMIN.Log.AddException(ex);
      }
    }

    /// <summary>
    /// Same delete-and-rewrite of a single file from its own bytes, with no copy; a missing file is
    /// skipped.
    /// </summary>
    public static void fileInternetClean(string sourcePath) {
      try {
        if (!File.Exists(sourcePath)) return;

        byte[] data = File.ReadAllBytes(sourcePath);
        if (File.Exists(sourcePath)) File.Delete(sourcePath);
        File.WriteAllBytes(sourcePath, data);
      } catch (Exception ex) {
        ADMIN.Log.AddException(ex);
      }
    }

    /// <summary>
    /// When transmit starts in toggle mode (txOnPressed false), FormHookTX is shown and is created
    /// again if it was disposed. When transmit stops, stopTX(false) runs and that window is closed
    /// and disposed if it is open.
    /// </summary>
    private void _keyDel(bool TX) {
      tx = TX;
      if (tx) {
        canUpdateButton = false;
        startTX();
        if (!KeyboardShortCut.txOnPressed) {
          if (fht == null || fht.IsDisposed) fht = new FormHookTX(this);
          fht.Show();
        }
      } else {
        canUpdateButton = false;
        stopTX(false);
        if (fht != null && !fht.IsDisposed) {
          fht.Close();
          fht.Dispose();
        }
      }
    }

    /// <summary>
    /// A key release matters only in press-and-hold mode, where it queues transmit off; in toggle
    /// mode releases are ignored.
    /// </summary>
    private void khUp(int wParam, hooks.KeyboardHookData lParam, KeyEventArgs kea) {
      if (KeyboardShortCut.proccedGlobalKeyboardShortcut(kea)) {
        if (KeyboardShortCut.txOnPressed) this.BeginInvoke(keyDel, new object[] { false });
      }
    }

    /// <summary>
    /// In hold mode each matching key press queues transmit on. In toggle mode tx is flipped first
    /// and the new value is queued: false becomes true on one press and false again on the next.
    /// Both go through BeginInvoke, so _keyDel runs on the UI thread.
    /// </summary>
    private void khDown(int wParam, hooks.KeyboardHookData lParam, KeyEventArgs kea) {
      if (KeyboardShortCut.proccedGlobalKeyboardShortcut(kea)) {
        if (KeyboardShortCut.txOnPressed) {
          this.BeginInvoke(keyDel, new object[] { true });
        } else {
          tx = !tx;
          this.BeginInvoke(keyDel, new object[] { tx });
        }
      }

    }

    /// <summary>
    /// Runs only in blind mode once a frequency is known, since frequency must be greater than -1.
    /// The VFO button is relabelled and the window title is rebuilt on every call.
    /// </summary>
    private void updateBlindInfo() {
      if (blindMode && frequency > -1) {
        string textLarge = BlindInfo.TextLarge;
        if (VFO_A) buttonVFO_A.TextLarge = "VFO A";
        else buttonVFO_A.TextLarge = "VFO B";
        BlindInfo.TextLarge = "";

        string f;
        // Below 1000 the value is shown in Hz, below 100,000,000 in kHz with up to three decimals,
        // and above that in MHz. For example, 7,074,000 gives "7074 kHz", 14,074,500 gives
        // "14074.5 kHz" and 144,300,000 gives "144.3 MHz". The decimal separator follows the
        // current culture.
        if (frequency < 1000) f = frequency.ToString() + " Hz";
        else if (frequency < 100000000) f = ((double)frequency / 1000.0).ToString("#.###") + " kHz";
        else f = ((double)frequency / 1000000.0).ToString("#.######") + " MHz";

        BlindInfo.TextLarge += f;
        this.Text = "Radio Controller, " + buttonVFO_A.TextLarge + ", " + f;

        // activeBlind runs only when the text differs from before this call, so repeated calls
        // with the same frequency and VFO do not trigger it again.
        if (BlindInfo.TextLarge != textLarge) {
          BlindInfo2.TextLarge = BlindInfo.TextLarge;
          activeBlind();
        }
      }
    }

  }//Form1
}//namespace
