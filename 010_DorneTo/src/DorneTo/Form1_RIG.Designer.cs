using System.Windows.Forms;

namespace DorneTo
{
    /// <summary>
    /// The main window's controls, written from the fields and handlers of Form1_RIG*.cs: the
    /// twelve frequency digits (Tag = step in Hz) and the dot, the band row, the Yaesu and Icom
    /// panels, the context menu, the timers and the blind-mode beep worker.
    /// </summary>
    partial class Form1_RIG
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1_RIG));
            this.timerGetFrequency = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timerStopTx = new System.Windows.Forms.Timer(this.components);
            this.timerStartAndNTP = new System.Windows.Forms.Timer(this.components);
            this.timerYaesuReadValues = new System.Windows.Forms.Timer(this.components);
            this.timerIcomReadValues = new System.Windows.Forms.Timer(this.components);
            this.timerDoubleButton = new System.Windows.Forms.Timer(this.components);
            this.timerFocus = new System.Windows.Forms.Timer(this.components);
            this.timerOmnirigStatus = new System.Windows.Forms.Timer(this.components);
            this.timerSWR = new System.Windows.Forms.Timer(this.components);
            this.timerToClose = new System.Windows.Forms.Timer(this.components);
            this.timerRestart = new System.Windows.Forms.Timer(this.components);
            this.timerRetry = new System.Windows.Forms.Timer(this.components);
            this.timerHamlibStatus = new System.Windows.Forms.Timer(this.components);
            this.timerSplashClose = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.LogBookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logbookConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RunLogBookWithMain = new System.Windows.Forms.ToolStripMenuItem();
            this.cWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showBandPlanTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.selectRig1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectRig2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showOmnirigDialogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ShowTRXPanelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TRXConfigPanelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.cameraModuleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runCameraModuleNowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runCameraModuleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configureControlUDPPortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transponderModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.workWithTransponderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transponderOfffsetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showDoplerEffectModuleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nTPTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runNTPTimeSyncNowToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.runNTPTimeSyncOnStartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nTPSyncOpitionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timeSynchronizationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openWindowsyncAndCloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runInBackgroundSyncEvereyHourToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.keyboardAndMouseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tXOnlyWhenPressedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.KeyboardShortcutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.leftMouseButtoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alwaysOnTopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideInTaskBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideWindowHeaderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alwaysOnLogbookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showHideRigAndLogBookTogetherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.scale100ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scale85ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scale70ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scale50ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.cascadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tileVerticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tileHorizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.centerAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreLastLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onBandChangedSlelectDefaultSSBModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blindModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectLanguageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelRig = new System.Windows.Forms.Label();
            this.panelFrequency = new System.Windows.Forms.Panel();
            this.panelBands = new System.Windows.Forms.Panel();
            this.groupBoxYaesu = new System.Windows.Forms.GroupBox();
            this.groupBoxIcom = new System.Windows.Forms.GroupBox();
            this.s11 = new SelvaRa.SevenSegment();
            this.s10 = new SelvaRa.SevenSegment();
            this.s9 = new SelvaRa.SevenSegment();
            this.s8 = new SelvaRa.SevenSegment();
            this.s7 = new SelvaRa.SevenSegment();
            this.s6 = new SelvaRa.SevenSegment();
            this.s5 = new SelvaRa.SevenSegment();
            this.s4 = new SelvaRa.SevenSegment();
            this.s3 = new SelvaRa.SevenSegment();
            this.sDot = new SelvaRa.SevenSegment();
            this.s2 = new SelvaRa.SevenSegment();
            this.s1 = new SelvaRa.SevenSegment();
            this.s0 = new SelvaRa.SevenSegment();
            this.xButtonRig1 = new XButton();
            this.xButtonRig2 = new XButton();
            this.xButtonErr = new XButton();
            this.button000 = new XButton();
            this.button500 = new XButton();
            this.buttonTX = new XButton();
            this.buttonMenu = new XButton();
            this.BlindInfo = new XButton();
            this.BlindInfo2 = new XButton();
            this.xButton3 = new XButton();
            this.buttonTRX_LOAD_VALUES = new XButton();
            this.buttonBand = new XButton();
            this.buttonMode = new XButton();
            this.buttonSetFrequency = new XButton();
            this.buttonVFO_A = new XButton();
            this.buttonVFO_B = new XButton();
            this.buttonSplit = new XButton();
            this.xButtonMem = new XButton();
            this.xButtonLog = new XButton();
            this.buttonYaesuAntenaTuner = new XButton();
            this.buttonYaesuAntenaNumber = new XButton();
            this.buttonYaesuPreAmp = new XButton();
            this.buttonYaesuATT = new XButton();
            this.buttonYaesuAGC = new XButton();
            this.buttonYaesuRoofingFilter = new XButton();
            this.buttonYaesuPOWER = new XButton();
            this.buttonYaesuON_OFF = new XButton();
            this.buttonYaesuRX = new XButton();
            this.buttonYaesuNotch = new XButton();
            this.buttonYaesuContour = new XButton();
            this.buttonYaesuNB = new XButton();
            this.buttonYaesuDNR = new XButton();
            this.buttonYaesuWidth = new XButton();
            this.buttonYaesuShift = new XButton();
            this.buttonYaesuRF = new XButton();
            this.buttonYaesuSQL = new XButton();
            this.buttonYaesuMod = new XButton();
            this.buttonIcomP_AMP = new XButton();
            this.buttonIcomATT = new XButton();
            this.buttonIcomAGC = new XButton();
            this.buttonIcomNotch = new XButton();
            this.buttonIcomNB = new XButton();
            this.buttonIcomNR = new XButton();
            this.buttonIcomPower = new XButton();
            this.buttonIcomTune = new XButton();
            this.buttonIcomComp = new XButton();
            this.buttonIcomTBW = new XButton();
            this.ButtonIcomFilter = new XButton();
            this.buttonIcomDataMod = new XButton();
            this.buttonIcomAF = new XButton();
            this.buttonIcomRF = new XButton();
            this.buttonIcomSQL = new XButton();
            this.buttonIcomMemory = new XButton();
            this.buttonIcomON_OFF = new XButton();
            this.backgroundWorkerBlindBeep = new System.ComponentModel.BackgroundWorker();
            this.contextMenuStrip1.SuspendLayout();
            this.panelFrequency.SuspendLayout();
            this.panelBands.SuspendLayout();
            this.groupBoxYaesu.SuspendLayout();
            this.groupBoxIcom.SuspendLayout();
            this.SuspendLayout();
            // timerGetFrequency
            this.timerGetFrequency.Interval = 250;
            this.timerGetFrequency.Tick += new System.EventHandler(this.timerGetFrequency_Tick);
            // timer2
            this.timer2.Interval = 500;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // timerStopTx
            this.timerStopTx.Interval = 180000;
            this.timerStopTx.Tick += new System.EventHandler(this.timerStopTx_Tick);
            // timerStartAndNTP
            this.timerStartAndNTP.Interval = 500;
            this.timerStartAndNTP.Tick += new System.EventHandler(this.timerNTP_Tick);
            // timerYaesuReadValues
            this.timerYaesuReadValues.Interval = 100;
            this.timerYaesuReadValues.Tick += new System.EventHandler(this.timerReadYaesuValues_Tick);
            // timerIcomReadValues
            this.timerIcomReadValues.Interval = 100;
            this.timerIcomReadValues.Tick += new System.EventHandler(this.timerIcomReadValues_Tick);
            // timerDoubleButton
            this.timerDoubleButton.Interval = 1500;
            this.timerDoubleButton.Tick += new System.EventHandler(this.timerDoubleButton_Tick);
            // timerFocus
            this.timerFocus.Interval = 500;
            this.timerFocus.Tick += new System.EventHandler(this.timerFocus_Tick);
            // timerOmnirigStatus
            this.timerOmnirigStatus.Interval = 1000;
            this.timerOmnirigStatus.Tick += new System.EventHandler(this.timerOmnirigStatus_Tick);
            // timerSWR
            this.timerSWR.Interval = 2000;
            this.timerSWR.Tick += new System.EventHandler(this.timerSWR_Tick);
            // timerToClose
            this.timerToClose.Interval = 500;
            this.timerToClose.Tick += new System.EventHandler(this.timerToClose_Tick);
            // timerRestart
            this.timerRestart.Interval = 500;
            this.timerRestart.Tick += new System.EventHandler(this.timerRestart_Tick);
            // timerRetry
            this.timerRetry.Interval = 1000;
            this.timerRetry.Tick += new System.EventHandler(this.timerRetry_Tick);
            // timerHamlibStatus
            this.timerHamlibStatus.Interval = 1500;
            this.timerHamlibStatus.Tick += new System.EventHandler(this.timerHamlibStatus_Tick);
            // timerSplashClose
            this.timerSplashClose.Interval = 1000;
            this.timerSplashClose.Tick += new System.EventHandler(this.timerSplashClose_Tick);
            // contextMenuStrip1
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LogBookToolStripMenuItem,
            this.logbookConfigurationToolStripMenuItem,
            this.RunLogBookWithMain,
            this.cWToolStripMenuItem,
            this.showBandPlanTableToolStripMenuItem,
            this.toolStripMenuItem1,
            this.selectRig1ToolStripMenuItem,
            this.selectRig2ToolStripMenuItem,
            this.showOmnirigDialogToolStripMenuItem,
            this.ShowTRXPanelToolStripMenuItem,
            this.TRXConfigPanelToolStripMenuItem,
            this.toolStripMenuItem2,
            this.cameraModuleToolStripMenuItem,
            this.transponderModeToolStripMenuItem,
            this.showDoplerEffectModuleToolStripMenuItem,
            this.nTPTimeToolStripMenuItem,
            this.toolStripMenuItem3,
            this.keyboardAndMouseToolStripMenuItem,
            this.windowToolStripMenuItem,
            this.displayToolStripMenuItem,
            this.onBandChangedSlelectDefaultSSBModeToolStripMenuItem,
            this.blindModeToolStripMenuItem,
            this.selectLanguageToolStripMenuItem,
            this.toolStripMenuItem4,
            this.helpToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.toolStripMenuItem5,
            this.exitToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.contextMenuStrip1_PreviewKeyDown);
            // LogBookToolStripMenuItem
            this.LogBookToolStripMenuItem.Name = "LogBookToolStripMenuItem";
            this.LogBookToolStripMenuItem.Text = "LogBook";
            this.LogBookToolStripMenuItem.Click += new System.EventHandler(this.LogBookToolStripMenuItem_Click);
            // logbookConfigurationToolStripMenuItem
            this.logbookConfigurationToolStripMenuItem.Name = "logbookConfigurationToolStripMenuItem";
            this.logbookConfigurationToolStripMenuItem.Text = "LogBook configuration";
            this.logbookConfigurationToolStripMenuItem.Click += new System.EventHandler(this.logbookConfigurationToolStripMenuItem_Click);
            // RunLogBookWithMain
            this.RunLogBookWithMain.Name = "RunLogBookWithMain";
            this.RunLogBookWithMain.Text = "Run LogBook with this window";
            this.RunLogBookWithMain.CheckOnClick = true;
            // cWToolStripMenuItem
            this.cWToolStripMenuItem.Name = "cWToolStripMenuItem";
            this.cWToolStripMenuItem.Text = "CW";
            this.cWToolStripMenuItem.Click += new System.EventHandler(this.cWToolStripMenuItem_Click);
            // showBandPlanTableToolStripMenuItem
            this.showBandPlanTableToolStripMenuItem.Name = "showBandPlanTableToolStripMenuItem";
            this.showBandPlanTableToolStripMenuItem.Text = "Band plan table";
            this.showBandPlanTableToolStripMenuItem.Click += new System.EventHandler(this.showBandPlanTableToolStripMenuItem_Click);
            // toolStripMenuItem1
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // selectRig1ToolStripMenuItem
            this.selectRig1ToolStripMenuItem.Name = "selectRig1ToolStripMenuItem";
            this.selectRig1ToolStripMenuItem.Text = "Select Rig 1";
            this.selectRig1ToolStripMenuItem.Click += new System.EventHandler(this.selectRig1ToolStripMenuItem_Click);
            // selectRig2ToolStripMenuItem
            this.selectRig2ToolStripMenuItem.Name = "selectRig2ToolStripMenuItem";
            this.selectRig2ToolStripMenuItem.Text = "Select Rig 2";
            this.selectRig2ToolStripMenuItem.Click += new System.EventHandler(this.selectRig2ToolStripMenuItem_Click);
            // showOmnirigDialogToolStripMenuItem
            this.showOmnirigDialogToolStripMenuItem.Name = "showOmnirigDialogToolStripMenuItem";
            this.showOmnirigDialogToolStripMenuItem.Text = "OmniRig settings";
            this.showOmnirigDialogToolStripMenuItem.Click += new System.EventHandler(this.showOmnirigDialogToolStripMenuItem_Click);
            // ShowTRXPanelToolStripMenuItem
            this.ShowTRXPanelToolStripMenuItem.Name = "ShowTRXPanelToolStripMenuItem";
            this.ShowTRXPanelToolStripMenuItem.Text = "Show TRX panel";
            this.ShowTRXPanelToolStripMenuItem.CheckOnClick = true;
            this.ShowTRXPanelToolStripMenuItem.Click += new System.EventHandler(this.showPanelToolStripMenuItem_Click);
            // TRXConfigPanelToolStripMenuItem
            this.TRXConfigPanelToolStripMenuItem.Name = "TRXConfigPanelToolStripMenuItem";
            this.TRXConfigPanelToolStripMenuItem.Text = "TRX configuration";
            this.TRXConfigPanelToolStripMenuItem.Click += new System.EventHandler(this.TRXConfigPanelToolStripMenuItem_Click);
            // toolStripMenuItem2
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            // cameraModuleToolStripMenuItem
            this.cameraModuleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.runCameraModuleNowToolStripMenuItem,
            this.runCameraModuleToolStripMenuItem,
            this.configureControlUDPPortToolStripMenuItem});
            this.cameraModuleToolStripMenuItem.Name = "cameraModuleToolStripMenuItem";
            this.cameraModuleToolStripMenuItem.Text = "Camera module";
            // runCameraModuleNowToolStripMenuItem
            this.runCameraModuleNowToolStripMenuItem.Name = "runCameraModuleNowToolStripMenuItem";
            this.runCameraModuleNowToolStripMenuItem.Text = "Run camera module now";
            this.runCameraModuleNowToolStripMenuItem.Click += new System.EventHandler(this.runCameraModuleNowToolStripMenuItem_Click);
            // runCameraModuleToolStripMenuItem
            this.runCameraModuleToolStripMenuItem.Name = "runCameraModuleToolStripMenuItem";
            this.runCameraModuleToolStripMenuItem.Text = "Run camera module on start";
            this.runCameraModuleToolStripMenuItem.CheckOnClick = true;
            // configureControlUDPPortToolStripMenuItem
            this.configureControlUDPPortToolStripMenuItem.Name = "configureControlUDPPortToolStripMenuItem";
            this.configureControlUDPPortToolStripMenuItem.Text = "Control UDP port: ";
            this.configureControlUDPPortToolStripMenuItem.Click += new System.EventHandler(this.configureControlUDPPortToolStripMenuItem_Click);
            // transponderModeToolStripMenuItem
            this.transponderModeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.workWithTransponderToolStripMenuItem,
            this.transponderOfffsetToolStripMenuItem});
            this.transponderModeToolStripMenuItem.Name = "transponderModeToolStripMenuItem";
            this.transponderModeToolStripMenuItem.Text = "Transponder";
            // workWithTransponderToolStripMenuItem
            this.workWithTransponderToolStripMenuItem.Name = "workWithTransponderToolStripMenuItem";
            this.workWithTransponderToolStripMenuItem.Text = "Work with transponder";
            this.workWithTransponderToolStripMenuItem.CheckOnClick = true;
            // transponderOfffsetToolStripMenuItem
            this.transponderOfffsetToolStripMenuItem.Name = "transponderOfffsetToolStripMenuItem";
            this.transponderOfffsetToolStripMenuItem.Text = "Transponder offset: 0 Hz";
            this.transponderOfffsetToolStripMenuItem.Click += new System.EventHandler(this.transponderOfffsetToolStripMenuItem_Click);
            // showDoplerEffectModuleToolStripMenuItem
            this.showDoplerEffectModuleToolStripMenuItem.Name = "showDoplerEffectModuleToolStripMenuItem";
            this.showDoplerEffectModuleToolStripMenuItem.Text = "Doppler effect module";
            this.showDoplerEffectModuleToolStripMenuItem.Click += new System.EventHandler(this.showDoplerEffectModuleToolStripMenuItem_Click);
            // nTPTimeToolStripMenuItem
            this.nTPTimeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.runNTPTimeSyncNowToolStripMenuItem1,
            this.toolStripMenuItem9,
            this.runNTPTimeSyncOnStartToolStripMenuItem,
            this.nTPSyncOpitionsToolStripMenuItem});
            this.nTPTimeToolStripMenuItem.Name = "nTPTimeToolStripMenuItem";
            this.nTPTimeToolStripMenuItem.Text = "NTP time";
            // runNTPTimeSyncNowToolStripMenuItem1
            this.runNTPTimeSyncNowToolStripMenuItem1.Name = "runNTPTimeSyncNowToolStripMenuItem1";
            this.runNTPTimeSyncNowToolStripMenuItem1.Text = "Synchronise time now";
            this.runNTPTimeSyncNowToolStripMenuItem1.Click += new System.EventHandler(this.runNTPTimeSyncNowToolStripMenuItem1_Click);
            // toolStripMenuItem9
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            // runNTPTimeSyncOnStartToolStripMenuItem
            this.runNTPTimeSyncOnStartToolStripMenuItem.Name = "runNTPTimeSyncOnStartToolStripMenuItem";
            this.runNTPTimeSyncOnStartToolStripMenuItem.Text = "Synchronise time on start";
            this.runNTPTimeSyncOnStartToolStripMenuItem.CheckOnClick = true;
            this.runNTPTimeSyncOnStartToolStripMenuItem.Click += new System.EventHandler(this.runNTPTimeSyncOnStartToolStripMenuItem_Click);
            // nTPSyncOpitionsToolStripMenuItem
            this.nTPSyncOpitionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.timeSynchronizationToolStripMenuItem,
            this.openWindowToolStripMenuItem,
            this.openWindowsyncAndCloseToolStripMenuItem,
            this.runInBackgroundSyncEvereyHourToolStripMenuItem});
            this.nTPSyncOpitionsToolStripMenuItem.Name = "nTPSyncOpitionsToolStripMenuItem";
            this.nTPSyncOpitionsToolStripMenuItem.Text = "NTP sync options";
            // timeSynchronizationToolStripMenuItem
            this.timeSynchronizationToolStripMenuItem.Name = "timeSynchronizationToolStripMenuItem";
            this.timeSynchronizationToolStripMenuItem.Text = "Time synchronization:";
            this.timeSynchronizationToolStripMenuItem.Enabled = false;
            // openWindowToolStripMenuItem
            this.openWindowToolStripMenuItem.Name = "openWindowToolStripMenuItem";
            this.openWindowToolStripMenuItem.Text = "Open window";
            this.openWindowToolStripMenuItem.Click += new System.EventHandler(this.openWindowToolStripMenuItem_Click);
            // openWindowsyncAndCloseToolStripMenuItem
            this.openWindowsyncAndCloseToolStripMenuItem.Name = "openWindowsyncAndCloseToolStripMenuItem";
            this.openWindowsyncAndCloseToolStripMenuItem.Text = "Open window, sync and close";
            this.openWindowsyncAndCloseToolStripMenuItem.Click += new System.EventHandler(this.openWindowsyncAndCloseToolStripMenuItem_Click);
            // runInBackgroundSyncEvereyHourToolStripMenuItem
            this.runInBackgroundSyncEvereyHourToolStripMenuItem.Name = "runInBackgroundSyncEvereyHourToolStripMenuItem";
            this.runInBackgroundSyncEvereyHourToolStripMenuItem.Text = "Run in background, sync every hour";
            this.runInBackgroundSyncEvereyHourToolStripMenuItem.Click += new System.EventHandler(this.runInBackgroundSyncEvereyHourToolStripMenuItem_Click);
            // toolStripMenuItem3
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            // keyboardAndMouseToolStripMenuItem
            this.keyboardAndMouseToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tXOnlyWhenPressedToolStripMenuItem,
            this.KeyboardShortcutToolStripMenuItem,
            this.leftMouseButtoToolStripMenuItem});
            this.keyboardAndMouseToolStripMenuItem.Name = "keyboardAndMouseToolStripMenuItem";
            this.keyboardAndMouseToolStripMenuItem.Text = "Keyboard and mouse";
            // tXOnlyWhenPressedToolStripMenuItem
            this.tXOnlyWhenPressedToolStripMenuItem.Name = "tXOnlyWhenPressedToolStripMenuItem";
            this.tXOnlyWhenPressedToolStripMenuItem.Text = "TX only while pressed";
            this.tXOnlyWhenPressedToolStripMenuItem.CheckOnClick = true;
            this.tXOnlyWhenPressedToolStripMenuItem.Click += new System.EventHandler(this.tXOnlyWhenPressedToolStripMenuItem_Click);
            // KeyboardShortcutToolStripMenuItem
            this.KeyboardShortcutToolStripMenuItem.Name = "KeyboardShortcutToolStripMenuItem";
            this.KeyboardShortcutToolStripMenuItem.Text = "Keyboard shortcut";
            this.KeyboardShortcutToolStripMenuItem.Click += new System.EventHandler(this.KeyboardShortcutToolStripMenuItem_Click);
            // leftMouseButtoToolStripMenuItem
            this.leftMouseButtoToolStripMenuItem.Name = "leftMouseButtoToolStripMenuItem";
            this.leftMouseButtoToolStripMenuItem.Text = "Left mouse button: upper half +, lower half -";
            this.leftMouseButtoToolStripMenuItem.CheckOnClick = true;
            // windowToolStripMenuItem
            this.windowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alwaysOnTopToolStripMenuItem,
            this.hideInTaskBarToolStripMenuItem,
            this.hideWindowHeaderToolStripMenuItem,
            this.alwaysOnLogbookToolStripMenuItem,
            this.showHideRigAndLogBookTogetherToolStripMenuItem,
            this.toolStripMenuItem10,
            this.scale100ToolStripMenuItem,
            this.scale85ToolStripMenuItem,
            this.scale70ToolStripMenuItem,
            this.scale50ToolStripMenuItem,
            this.toolStripMenuItem11,
            this.cascadeToolStripMenuItem,
            this.tileVerticalToolStripMenuItem,
            this.tileHorizontalToolStripMenuItem,
            this.centerAllToolStripMenuItem,
            this.restoreLastLocationToolStripMenuItem,
            this.findWindowToolStripMenuItem});
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            this.windowToolStripMenuItem.Text = "Window";
            // alwaysOnTopToolStripMenuItem
            this.alwaysOnTopToolStripMenuItem.Name = "alwaysOnTopToolStripMenuItem";
            this.alwaysOnTopToolStripMenuItem.Text = "Always on top";
            this.alwaysOnTopToolStripMenuItem.CheckOnClick = true;
            this.alwaysOnTopToolStripMenuItem.Click += new System.EventHandler(this.alwaysOnTopToolStripMenuItem_Click);
            // hideInTaskBarToolStripMenuItem
            this.hideInTaskBarToolStripMenuItem.Name = "hideInTaskBarToolStripMenuItem";
            this.hideInTaskBarToolStripMenuItem.Text = "Hide in taskbar";
            this.hideInTaskBarToolStripMenuItem.CheckOnClick = true;
            this.hideInTaskBarToolStripMenuItem.Click += new System.EventHandler(this.hideInTaskBarToolStripMenuItem_Click);
            // hideWindowHeaderToolStripMenuItem
            this.hideWindowHeaderToolStripMenuItem.Name = "hideWindowHeaderToolStripMenuItem";
            this.hideWindowHeaderToolStripMenuItem.Text = "Hide window header";
            this.hideWindowHeaderToolStripMenuItem.CheckOnClick = true;
            this.hideWindowHeaderToolStripMenuItem.Click += new System.EventHandler(this.hideWindowHeaderToolStripMenuItem_Click);
            // alwaysOnLogbookToolStripMenuItem
            this.alwaysOnLogbookToolStripMenuItem.Name = "alwaysOnLogbookToolStripMenuItem";
            this.alwaysOnLogbookToolStripMenuItem.Text = "Always on LogBook";
            this.alwaysOnLogbookToolStripMenuItem.CheckOnClick = true;
            this.alwaysOnLogbookToolStripMenuItem.Click += new System.EventHandler(this.alwaysOnLogbookToolStripMenuItem_Click);
            // showHideRigAndLogBookTogetherToolStripMenuItem
            this.showHideRigAndLogBookTogetherToolStripMenuItem.Name = "showHideRigAndLogBookTogetherToolStripMenuItem";
            this.showHideRigAndLogBookTogetherToolStripMenuItem.Text = "Show/Hide Rig and LogBook together";
            // toolStripMenuItem10
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            // scale100ToolStripMenuItem
            this.scale100ToolStripMenuItem.Name = "scale100ToolStripMenuItem";
            this.scale100ToolStripMenuItem.Text = "Scale 100 %";
            this.scale100ToolStripMenuItem.Click += new System.EventHandler(this.scale100ToolStripMenuItem_Click);
            // scale85ToolStripMenuItem
            this.scale85ToolStripMenuItem.Name = "scale85ToolStripMenuItem";
            this.scale85ToolStripMenuItem.Text = "Scale 85 %";
            this.scale85ToolStripMenuItem.Click += new System.EventHandler(this.scale85ToolStripMenuItem_Click);
            // scale70ToolStripMenuItem
            this.scale70ToolStripMenuItem.Name = "scale70ToolStripMenuItem";
            this.scale70ToolStripMenuItem.Text = "Scale 70 %";
            this.scale70ToolStripMenuItem.Click += new System.EventHandler(this.scale75ToolStripMenuItem_Click);
            // scale50ToolStripMenuItem
            this.scale50ToolStripMenuItem.Name = "scale50ToolStripMenuItem";
            this.scale50ToolStripMenuItem.Text = "Scale 50 %";
            this.scale50ToolStripMenuItem.Click += new System.EventHandler(this.scale50ToolStripMenuItem_Click);
            // toolStripMenuItem11
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            // cascadeToolStripMenuItem
            this.cascadeToolStripMenuItem.Name = "cascadeToolStripMenuItem";
            this.cascadeToolStripMenuItem.Text = "Cascade windows";
            this.cascadeToolStripMenuItem.Click += new System.EventHandler(this.cascadeToolStripMenuItem_Click);
            // tileVerticalToolStripMenuItem
            this.tileVerticalToolStripMenuItem.Name = "tileVerticalToolStripMenuItem";
            this.tileVerticalToolStripMenuItem.Text = "Tile windows vertically";
            this.tileVerticalToolStripMenuItem.Click += new System.EventHandler(this.tileVerticalToolStripMenuItem_Click);
            // tileHorizontalToolStripMenuItem
            this.tileHorizontalToolStripMenuItem.Name = "tileHorizontalToolStripMenuItem";
            this.tileHorizontalToolStripMenuItem.Text = "Tile windows horizontally";
            this.tileHorizontalToolStripMenuItem.Click += new System.EventHandler(this.tileHorizontalToolStripMenuItem_Click);
            // centerAllToolStripMenuItem
            this.centerAllToolStripMenuItem.Name = "centerAllToolStripMenuItem";
            this.centerAllToolStripMenuItem.Text = "Center all windows";
            this.centerAllToolStripMenuItem.Click += new System.EventHandler(this.centerAllToolStripMenuItem_Click);
            // restoreLastLocationToolStripMenuItem
            this.restoreLastLocationToolStripMenuItem.Name = "restoreLastLocationToolStripMenuItem";
            this.restoreLastLocationToolStripMenuItem.Text = "Restore last location";
            this.restoreLastLocationToolStripMenuItem.Click += new System.EventHandler(this.restoreLastLocationToolStripMenuItem_Click);
            // findWindowToolStripMenuItem
            this.findWindowToolStripMenuItem.Name = "findWindowToolStripMenuItem";
            this.findWindowToolStripMenuItem.Text = "Find window";
            // One placeholder item so the sub-menu opens; the list is rebuilt on opening.
            this.findWindowToolStripMenuItem.DropDownItems.Add("-");
            this.findWindowToolStripMenuItem.DropDownOpening += new System.EventHandler(this.findWindowToolStripMenuItem_DropDownOpening);
            // displayToolStripMenuItem
            this.displayToolStripMenuItem.Name = "displayToolStripMenuItem";
            this.displayToolStripMenuItem.Text = "12 digit display";
            this.displayToolStripMenuItem.CheckOnClick = true;
            this.displayToolStripMenuItem.Click += new System.EventHandler(this.displayToolStripMenuItem_Click);
            // onBandChangedSlelectDefaultSSBModeToolStripMenuItem
            this.onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Name = "onBandChangedSlelectDefaultSSBModeToolStripMenuItem";
            this.onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Text = "On band change select the default SSB mode";
            this.onBandChangedSlelectDefaultSSBModeToolStripMenuItem.CheckOnClick = true;
            // blindModeToolStripMenuItem
            this.blindModeToolStripMenuItem.Name = "blindModeToolStripMenuItem";
            this.blindModeToolStripMenuItem.Text = "Blind mode";
            this.blindModeToolStripMenuItem.Click += new System.EventHandler(this.blindModeToolStripMenuItem_Click);
            // selectLanguageToolStripMenuItem
            this.selectLanguageToolStripMenuItem.Name = "selectLanguageToolStripMenuItem";
            this.selectLanguageToolStripMenuItem.Text = "Language";
            this.selectLanguageToolStripMenuItem.Click += new System.EventHandler(this.selectLanguageToolStripMenuItem_Click);
            // toolStripMenuItem4
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            // helpToolStripMenuItem
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // aboutToolStripMenuItem
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // toolStripMenuItem5
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            // exitToolStripMenuItem
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // labelRig
            this.labelRig.ForeColor = System.Drawing.Color.Silver;
            this.labelRig.Location = new System.Drawing.Point(140, 4);
            this.labelRig.Name = "labelRig";
            this.labelRig.Size = new System.Drawing.Size(290, 24);
            this.labelRig.Text = "Initialize ...";
            this.labelRig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelRig.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.labelRig.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
            this.labelRig.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            // panelFrequency
            this.panelFrequency.BackColor = System.Drawing.Color.Black;
            this.panelFrequency.Controls.Add(this.s11);
            this.panelFrequency.Controls.Add(this.s10);
            this.panelFrequency.Controls.Add(this.s9);
            this.panelFrequency.Controls.Add(this.s8);
            this.panelFrequency.Controls.Add(this.s7);
            this.panelFrequency.Controls.Add(this.s6);
            this.panelFrequency.Controls.Add(this.s5);
            this.panelFrequency.Controls.Add(this.s4);
            this.panelFrequency.Controls.Add(this.s3);
            this.panelFrequency.Controls.Add(this.sDot);
            this.panelFrequency.Controls.Add(this.s2);
            this.panelFrequency.Controls.Add(this.s1);
            this.panelFrequency.Controls.Add(this.s0);
            this.panelFrequency.Location = new System.Drawing.Point(8, 32);
            this.panelFrequency.Name = "panelFrequency";
            this.panelFrequency.Size = new System.Drawing.Size(556, 76);
            this.panelFrequency.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.panelFrequency.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
            this.panelFrequency.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            // s11
            this.s11.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.s11.Location = new System.Drawing.Point(4, 4);
            this.s11.Name = "s11";
            this.s11.Size = new System.Drawing.Size(42, 68);
            this.s11.Tag = "100000000000";
            this.s11.Value = "*";
            this.s11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.s1_MouseDown);
            this.s11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.s1_MouseUp);
            // s10
            this.s10.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.s10.Location = new System.Drawing.Point(48, 4);
            this.s10.Name = "s10";
            this.s10.Size = new System.Drawing.Size(42, 68);
            this.s10.Tag = "10000000000";
            this.s10.Value = "*";
            this.s10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.s1_MouseDown);
            this.s10.MouseUp += new System.Windows.Forms.MouseEventHandler(this.s1_MouseUp);
            // s9
            this.s9.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.s9.Location = new System.Drawing.Point(92, 4);
            this.s9.Name = "s9";
            this.s9.Size = new System.Drawing.Size(42, 68);
            this.s9.Tag = "1000000000";
            this.s9.Value = "*";
            this.s9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.s1_MouseDown);
            this.s9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.s1_MouseUp);
            // s8
            this.s8.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.s8.Location = new System.Drawing.Point(136, 4);
            this.s8.Name = "s8";
            this.s8.Size = new System.Drawing.Size(42, 68);
            this.s8.Tag = "100000000";
            this.s8.Value = "*";
            this.s8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.s1_MouseDown);
            this.s8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.s1_MouseUp);
            // s7
            this.s7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.s7.Location = new System.Drawing.Point(180, 4);
            this.s7.Name = "s7";
            this.s7.Size = new System.Drawing.Size(42, 68);
            this.s7.Tag = "10000000";
            this.s7.Value = "*";
            this.s7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.s1_MouseDown);
            this.s7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.s1_MouseUp);
            // s6
            this.s6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.s6.Location = new System.Drawing.Point(224, 4);
            this.s6.Name = "s6";
            this.s6.Size = new System.Drawing.Size(42, 68);
            this.s6.Tag = "1000000";
            this.s6.Value = "*";
            this.s6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.s1_MouseDown);
            this.s6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.s1_MouseUp);
            // s5
            this.s5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.s5.Location = new System.Drawing.Point(268, 4);
            this.s5.Name = "s5";
            this.s5.Size = new System.Drawing.Size(42, 68);
            this.s5.Tag = "100000";
            this.s5.Value = "*";
            this.s5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.s1_MouseDown);
            this.s5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.s1_MouseUp);
            // s4
            this.s4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.s4.Location = new System.Drawing.Point(312, 4);
            this.s4.Name = "s4";
            this.s4.Size = new System.Drawing.Size(42, 68);
            this.s4.Tag = "10000";
            this.s4.Value = "*";
            this.s4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.s1_MouseDown);
            this.s4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.s1_MouseUp);
            // s3
            this.s3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.s3.Location = new System.Drawing.Point(356, 4);
            this.s3.Name = "s3";
            this.s3.Size = new System.Drawing.Size(42, 68);
            this.s3.Tag = "1000";
            this.s3.Value = "*";
            this.s3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.s1_MouseDown);
            this.s3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.s1_MouseUp);
            // sDot
            this.sDot.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.sDot.Location = new System.Drawing.Point(400, 4);
            this.sDot.Name = "sDot";
            this.sDot.Size = new System.Drawing.Size(16, 68);
            this.sDot.Value = ".";
            // s2
            this.s2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.s2.Location = new System.Drawing.Point(418, 4);
            this.s2.Name = "s2";
            this.s2.Size = new System.Drawing.Size(42, 68);
            this.s2.Tag = "100";
            this.s2.Value = "*";
            this.s2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.s1_MouseDown);
            this.s2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.s1_MouseUp);
            // s1
            this.s1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.s1.Location = new System.Drawing.Point(462, 4);
            this.s1.Name = "s1";
            this.s1.Size = new System.Drawing.Size(42, 68);
            this.s1.Tag = "10";
            this.s1.Value = "*";
            this.s1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.s1_MouseDown);
            this.s1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.s1_MouseUp);
            // s0
            this.s0.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.s0.Location = new System.Drawing.Point(506, 4);
            this.s0.Name = "s0";
            this.s0.Size = new System.Drawing.Size(42, 68);
            this.s0.Tag = "1";
            this.s0.Value = "*";
            this.s0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.s1_MouseDown);
            this.s0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.s1_MouseUp);
            // panelBands
            this.panelBands.Controls.Add(this.buttonBand);
            this.panelBands.Controls.Add(this.buttonMode);
            this.panelBands.Controls.Add(this.buttonSetFrequency);
            this.panelBands.Controls.Add(this.buttonVFO_A);
            this.panelBands.Controls.Add(this.buttonVFO_B);
            this.panelBands.Controls.Add(this.buttonSplit);
            this.panelBands.Controls.Add(this.xButtonMem);
            this.panelBands.Location = new System.Drawing.Point(8, 114);
            this.panelBands.Name = "panelBands";
            this.panelBands.Size = new System.Drawing.Size(422, 44);
            this.panelBands.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.panelBands.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
            this.panelBands.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            // groupBoxYaesu
            this.groupBoxYaesu.Controls.Add(this.buttonYaesuAntenaTuner);
            this.groupBoxYaesu.Controls.Add(this.buttonYaesuAntenaNumber);
            this.groupBoxYaesu.Controls.Add(this.buttonYaesuPreAmp);
            this.groupBoxYaesu.Controls.Add(this.buttonYaesuATT);
            this.groupBoxYaesu.Controls.Add(this.buttonYaesuAGC);
            this.groupBoxYaesu.Controls.Add(this.buttonYaesuRoofingFilter);
            this.groupBoxYaesu.Controls.Add(this.buttonYaesuPOWER);
            this.groupBoxYaesu.Controls.Add(this.buttonYaesuON_OFF);
            this.groupBoxYaesu.Controls.Add(this.buttonYaesuRX);
            this.groupBoxYaesu.Controls.Add(this.buttonYaesuNotch);
            this.groupBoxYaesu.Controls.Add(this.buttonYaesuContour);
            this.groupBoxYaesu.Controls.Add(this.buttonYaesuNB);
            this.groupBoxYaesu.Controls.Add(this.buttonYaesuDNR);
            this.groupBoxYaesu.Controls.Add(this.buttonYaesuWidth);
            this.groupBoxYaesu.Controls.Add(this.buttonYaesuShift);
            this.groupBoxYaesu.Controls.Add(this.buttonYaesuRF);
            this.groupBoxYaesu.Controls.Add(this.buttonYaesuSQL);
            this.groupBoxYaesu.Controls.Add(this.buttonYaesuMod);
            this.groupBoxYaesu.ForeColor = System.Drawing.Color.Silver;
            this.groupBoxYaesu.Location = new System.Drawing.Point(8, 164);
            this.groupBoxYaesu.Name = "groupBoxYaesu";
            this.groupBoxYaesu.Size = new System.Drawing.Size(422, 160);
            this.groupBoxYaesu.Text = "YAESU";
            this.groupBoxYaesu.Visible = false;
            // groupBoxIcom
            this.groupBoxIcom.Controls.Add(this.buttonIcomP_AMP);
            this.groupBoxIcom.Controls.Add(this.buttonIcomATT);
            this.groupBoxIcom.Controls.Add(this.buttonIcomAGC);
            this.groupBoxIcom.Controls.Add(this.buttonIcomNotch);
            this.groupBoxIcom.Controls.Add(this.buttonIcomNB);
            this.groupBoxIcom.Controls.Add(this.buttonIcomNR);
            this.groupBoxIcom.Controls.Add(this.buttonIcomPower);
            this.groupBoxIcom.Controls.Add(this.buttonIcomTune);
            this.groupBoxIcom.Controls.Add(this.buttonIcomComp);
            this.groupBoxIcom.Controls.Add(this.buttonIcomTBW);
            this.groupBoxIcom.Controls.Add(this.ButtonIcomFilter);
            this.groupBoxIcom.Controls.Add(this.buttonIcomDataMod);
            this.groupBoxIcom.Controls.Add(this.buttonIcomAF);
            this.groupBoxIcom.Controls.Add(this.buttonIcomRF);
            this.groupBoxIcom.Controls.Add(this.buttonIcomSQL);
            this.groupBoxIcom.Controls.Add(this.buttonIcomMemory);
            this.groupBoxIcom.Controls.Add(this.buttonIcomON_OFF);
            this.groupBoxIcom.ForeColor = System.Drawing.Color.Silver;
            this.groupBoxIcom.Location = new System.Drawing.Point(8, 164);
            this.groupBoxIcom.Name = "groupBoxIcom";
            this.groupBoxIcom.Size = new System.Drawing.Size(422, 160);
            this.groupBoxIcom.Text = "ICOM";
            this.groupBoxIcom.Visible = false;
            // xButtonRig1
            this.xButtonRig1.ForeColor = System.Drawing.Color.White;
            this.xButtonRig1.Location = new System.Drawing.Point(8, 4);
            this.xButtonRig1.Name = "xButtonRig1";
            this.xButtonRig1.Size = new System.Drawing.Size(60, 24);
            this.xButtonRig1.Text = "RIG 1";
            this.xButtonRig1.TextLarge = "RIG 1";
            this.xButtonRig1.TextSmall = "";
            this.xButtonRig1.Click += new System.EventHandler(this.selectRig1ToolStripMenuItem_Click);
            // xButtonRig2
            this.xButtonRig2.ForeColor = System.Drawing.Color.White;
            this.xButtonRig2.Location = new System.Drawing.Point(72, 4);
            this.xButtonRig2.Name = "xButtonRig2";
            this.xButtonRig2.Size = new System.Drawing.Size(60, 24);
            this.xButtonRig2.Text = "RIG 2";
            this.xButtonRig2.TextLarge = "RIG 2";
            this.xButtonRig2.TextSmall = "";
            this.xButtonRig2.Click += new System.EventHandler(this.selectRig2ToolStripMenuItem_Click);
            // xButtonErr
            this.xButtonErr.ForeColor = System.Drawing.Color.White;
            this.xButtonErr.Location = new System.Drawing.Point(440, 4);
            this.xButtonErr.Name = "xButtonErr";
            this.xButtonErr.Size = new System.Drawing.Size(120, 24);
            this.xButtonErr.Text = "ERR";
            this.xButtonErr.TextLarge = "ERR";
            this.xButtonErr.TextSmall = "";
            this.xButtonErr.Visible = false;
            this.xButtonErr.Click += new System.EventHandler(this.xButtonErr_Click);
            // button000
            this.button000.ForeColor = System.Drawing.Color.White;
            this.button000.Location = new System.Drawing.Point(570, 32);
            this.button000.Name = "button000";
            this.button000.Size = new System.Drawing.Size(60, 36);
            this.button000.Text = ".000";
            this.button000.TextLarge = ".000";
            this.button000.TextSmall = "";
            this.button000.Click += new System.EventHandler(this.button000_Click);
            // button500
            this.button500.ForeColor = System.Drawing.Color.White;
            this.button500.Location = new System.Drawing.Point(570, 72);
            this.button500.Name = "button500";
            this.button500.Size = new System.Drawing.Size(60, 36);
            this.button500.Text = ".500";
            this.button500.TextLarge = ".500";
            this.button500.TextSmall = "";
            this.button500.Click += new System.EventHandler(this.button500_Click);
            // buttonTX
            this.buttonTX.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonTX.ForeColor = System.Drawing.Color.White;
            this.buttonTX.Location = new System.Drawing.Point(636, 32);
            this.buttonTX.Name = "buttonTX";
            this.buttonTX.Size = new System.Drawing.Size(80, 76);
            this.buttonTX.Text = "TX";
            this.buttonTX.TextLarge = "TX";
            this.buttonTX.TextSmall = "";
            this.buttonTX.Click += new System.EventHandler(this.buttonTX_Click);
            this.buttonTX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonTX_MouseDown);
            this.buttonTX.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonTX_MouseUp);
            // buttonMenu
            this.buttonMenu.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonMenu.ForeColor = System.Drawing.Color.White;
            this.buttonMenu.Location = new System.Drawing.Point(636, 114);
            this.buttonMenu.Name = "buttonMenu";
            this.buttonMenu.Size = new System.Drawing.Size(80, 40);
            this.buttonMenu.Text = "MENU";
            this.buttonMenu.TextLarge = "MENU";
            this.buttonMenu.TextSmall = "";
            this.buttonMenu.Click += new System.EventHandler(this.buttonMenu_Click);
            // BlindInfo
            this.BlindInfo.ForeColor = System.Drawing.Color.White;
            this.BlindInfo.Location = new System.Drawing.Point(8, 32);
            this.BlindInfo.Name = "BlindInfo";
            this.BlindInfo.Size = new System.Drawing.Size(556, 76);
            this.BlindInfo.Text = "";
            this.BlindInfo.TextLarge = "";
            this.BlindInfo.TextSmall = "";
            this.BlindInfo.Visible = false;
            this.BlindInfo.Click += new System.EventHandler(this.labelBlindFrequency_Click);
            // BlindInfo2
            this.BlindInfo2.ForeColor = System.Drawing.Color.White;
            this.BlindInfo2.Location = new System.Drawing.Point(8, 32);
            this.BlindInfo2.Name = "BlindInfo2";
            this.BlindInfo2.Size = new System.Drawing.Size(556, 76);
            this.BlindInfo2.Text = "";
            this.BlindInfo2.TextLarge = "";
            this.BlindInfo2.TextSmall = "";
            this.BlindInfo2.Visible = false;
            this.BlindInfo2.Click += new System.EventHandler(this.labelBlindFrequency_Click);
            // xButton3
            this.xButton3.ForeColor = System.Drawing.Color.White;
            this.xButton3.Location = new System.Drawing.Point(570, 4);
            this.xButton3.Name = "xButton3";
            this.xButton3.Size = new System.Drawing.Size(60, 24);
            this.xButton3.Text = "RESUME";
            this.xButton3.TextLarge = "RESUME";
            this.xButton3.TextSmall = "";
            this.xButton3.Visible = false;
            this.xButton3.Click += new System.EventHandler(this.button1_Click_1);
            // buttonTRX_LOAD_VALUES
            this.buttonTRX_LOAD_VALUES.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonTRX_LOAD_VALUES.ForeColor = System.Drawing.Color.White;
            this.buttonTRX_LOAD_VALUES.Location = new System.Drawing.Point(570, 164);
            this.buttonTRX_LOAD_VALUES.Name = "buttonTRX_LOAD_VALUES";
            this.buttonTRX_LOAD_VALUES.Size = new System.Drawing.Size(146, 30);
            this.buttonTRX_LOAD_VALUES.Text = "LOAD VALUES";
            this.buttonTRX_LOAD_VALUES.TextLarge = "LOAD VALUES";
            this.buttonTRX_LOAD_VALUES.TextSmall = "";
            this.buttonTRX_LOAD_VALUES.Visible = false;
            this.buttonTRX_LOAD_VALUES.Click += new System.EventHandler(this.buttonTRX_LOAD_VALUES_Click);
            // buttonBand
            this.buttonBand.ForeColor = System.Drawing.Color.White;
            this.buttonBand.Location = new System.Drawing.Point(0, 2);
            this.buttonBand.Name = "buttonBand";
            this.buttonBand.Size = new System.Drawing.Size(58, 40);
            this.buttonBand.Text = "BAND";
            this.buttonBand.TextLarge = "BAND";
            this.buttonBand.TextSmall = "-";
            this.buttonBand.Click += new System.EventHandler(this.buttonBand_Click);
            // buttonMode
            this.buttonMode.ForeColor = System.Drawing.Color.White;
            this.buttonMode.Location = new System.Drawing.Point(60, 2);
            this.buttonMode.Name = "buttonMode";
            this.buttonMode.Size = new System.Drawing.Size(58, 40);
            this.buttonMode.Text = "MODE";
            this.buttonMode.TextLarge = "MODE";
            this.buttonMode.TextSmall = "-";
            this.buttonMode.Click += new System.EventHandler(this.buttonMode_Click);
            // buttonSetFrequency
            this.buttonSetFrequency.ForeColor = System.Drawing.Color.White;
            this.buttonSetFrequency.Location = new System.Drawing.Point(120, 2);
            this.buttonSetFrequency.Name = "buttonSetFrequency";
            this.buttonSetFrequency.Size = new System.Drawing.Size(58, 40);
            this.buttonSetFrequency.Text = "FREQ";
            this.buttonSetFrequency.TextLarge = "FREQ";
            this.buttonSetFrequency.TextSmall = "SET";
            this.buttonSetFrequency.Click += new System.EventHandler(this.ButtonSetFrequency_Click);
            // buttonVFO_A
            this.buttonVFO_A.ForeColor = System.Drawing.Color.White;
            this.buttonVFO_A.Led_ShowLed = true;
            this.buttonVFO_A.Location = new System.Drawing.Point(180, 2);
            this.buttonVFO_A.Name = "buttonVFO_A";
            this.buttonVFO_A.Size = new System.Drawing.Size(58, 40);
            this.buttonVFO_A.Text = "VFO A";
            this.buttonVFO_A.TextLarge = "VFO A";
            this.buttonVFO_A.TextSmall = "";
            this.buttonVFO_A.Click += new System.EventHandler(this.buttonVFO_A_Click);
            // buttonVFO_B
            this.buttonVFO_B.ForeColor = System.Drawing.Color.White;
            this.buttonVFO_B.Led_ShowLed = true;
            this.buttonVFO_B.Location = new System.Drawing.Point(240, 2);
            this.buttonVFO_B.Name = "buttonVFO_B";
            this.buttonVFO_B.Size = new System.Drawing.Size(58, 40);
            this.buttonVFO_B.Text = "VFO B";
            this.buttonVFO_B.TextLarge = "VFO B";
            this.buttonVFO_B.TextSmall = "";
            this.buttonVFO_B.Click += new System.EventHandler(this.buttonVFO_B_Click);
            // buttonSplit
            this.buttonSplit.ForeColor = System.Drawing.Color.White;
            this.buttonSplit.Led_ShowLed = true;
            this.buttonSplit.Location = new System.Drawing.Point(300, 2);
            this.buttonSplit.Name = "buttonSplit";
            this.buttonSplit.Size = new System.Drawing.Size(58, 40);
            this.buttonSplit.Text = "SPLIT";
            this.buttonSplit.TextLarge = "SPLIT";
            this.buttonSplit.TextSmall = "OFF";
            this.buttonSplit.Click += new System.EventHandler(this.buttonSplit_Click);
            // xButtonMem
            this.xButtonMem.ForeColor = System.Drawing.Color.White;
            this.xButtonMem.Location = new System.Drawing.Point(360, 2);
            this.xButtonMem.Name = "xButtonMem";
            this.xButtonMem.Size = new System.Drawing.Size(58, 40);
            this.xButtonMem.Text = "MEM";
            this.xButtonMem.TextLarge = "MEM";
            this.xButtonMem.TextSmall = "";
            this.xButtonMem.Click += new System.EventHandler(this.xButtonMem_Click);
            // xButtonLog
            this.xButtonLog.ForeColor = System.Drawing.Color.White;
            this.xButtonLog.Location = new System.Drawing.Point(368, 4);
            this.xButtonLog.Name = "xButtonLog";
            this.xButtonLog.Size = new System.Drawing.Size(58, 24);
            this.xButtonLog.Text = "LOG";
            this.xButtonLog.TextLarge = "LOG";
            this.xButtonLog.TextSmall = "";
            this.xButtonLog.Click += new System.EventHandler(this.LogBookToolStripMenuItem_Click);
            // buttonYaesuAntenaTuner
            this.buttonYaesuAntenaTuner.ForeColor = System.Drawing.Color.White;
            this.buttonYaesuAntenaTuner.Led_ShowLed = true;
            this.buttonYaesuAntenaTuner.Location = new System.Drawing.Point(4, 18);
            this.buttonYaesuAntenaTuner.Name = "buttonYaesuAntenaTuner";
            this.buttonYaesuAntenaTuner.Size = new System.Drawing.Size(67, 44);
            this.buttonYaesuAntenaTuner.Text = "TUNER";
            this.buttonYaesuAntenaTuner.TextLarge = "TUNER";
            this.buttonYaesuAntenaTuner.TextSmall = "?";
            this.buttonYaesuAntenaTuner.Click += new System.EventHandler(this.buttonYaesuAntenaTuner_Click);
            // buttonYaesuAntenaNumber
            this.buttonYaesuAntenaNumber.ForeColor = System.Drawing.Color.White;
            this.buttonYaesuAntenaNumber.Led_ShowLed = true;
            this.buttonYaesuAntenaNumber.Location = new System.Drawing.Point(73, 18);
            this.buttonYaesuAntenaNumber.Name = "buttonYaesuAntenaNumber";
            this.buttonYaesuAntenaNumber.Size = new System.Drawing.Size(67, 44);
            this.buttonYaesuAntenaNumber.Text = "ANT";
            this.buttonYaesuAntenaNumber.TextLarge = "ANT";
            this.buttonYaesuAntenaNumber.TextSmall = "?";
            this.buttonYaesuAntenaNumber.Click += new System.EventHandler(this.buttonYaesuAntenaNumber_Click);
            // buttonYaesuPreAmp
            this.buttonYaesuPreAmp.ForeColor = System.Drawing.Color.White;
            this.buttonYaesuPreAmp.Led_ShowLed = true;
            this.buttonYaesuPreAmp.Location = new System.Drawing.Point(142, 18);
            this.buttonYaesuPreAmp.Name = "buttonYaesuPreAmp";
            this.buttonYaesuPreAmp.Size = new System.Drawing.Size(67, 44);
            this.buttonYaesuPreAmp.Text = "P.AMP";
            this.buttonYaesuPreAmp.TextLarge = "P.AMP";
            this.buttonYaesuPreAmp.TextSmall = "?";
            this.buttonYaesuPreAmp.Click += new System.EventHandler(this.buttonYaesuPreAmp_Click);
            // buttonYaesuATT
            this.buttonYaesuATT.ForeColor = System.Drawing.Color.White;
            this.buttonYaesuATT.Led_ShowLed = true;
            this.buttonYaesuATT.Location = new System.Drawing.Point(211, 18);
            this.buttonYaesuATT.Name = "buttonYaesuATT";
            this.buttonYaesuATT.Size = new System.Drawing.Size(67, 44);
            this.buttonYaesuATT.Text = "ATT";
            this.buttonYaesuATT.TextLarge = "ATT";
            this.buttonYaesuATT.TextSmall = "?";
            this.buttonYaesuATT.Click += new System.EventHandler(this.buttonYaesuATT_Click);
            // buttonYaesuAGC
            this.buttonYaesuAGC.ForeColor = System.Drawing.Color.White;
            this.buttonYaesuAGC.Led_ShowLed = true;
            this.buttonYaesuAGC.Location = new System.Drawing.Point(280, 18);
            this.buttonYaesuAGC.Name = "buttonYaesuAGC";
            this.buttonYaesuAGC.Size = new System.Drawing.Size(67, 44);
            this.buttonYaesuAGC.Text = "AGC";
            this.buttonYaesuAGC.TextLarge = "AGC";
            this.buttonYaesuAGC.TextSmall = "?";
            this.buttonYaesuAGC.Click += new System.EventHandler(this.buttonYaesuAGC_Click);
            // buttonYaesuRoofingFilter
            this.buttonYaesuRoofingFilter.ForeColor = System.Drawing.Color.White;
            this.buttonYaesuRoofingFilter.Led_ShowLed = true;
            this.buttonYaesuRoofingFilter.Location = new System.Drawing.Point(349, 18);
            this.buttonYaesuRoofingFilter.Name = "buttonYaesuRoofingFilter";
            this.buttonYaesuRoofingFilter.Size = new System.Drawing.Size(67, 44);
            this.buttonYaesuRoofingFilter.Text = "ROOFING";
            this.buttonYaesuRoofingFilter.TextLarge = "ROOFING";
            this.buttonYaesuRoofingFilter.TextSmall = "?";
            this.buttonYaesuRoofingFilter.Click += new System.EventHandler(this.buttonYaesuRoofingFilter_Click);
            // buttonYaesuPOWER
            this.buttonYaesuPOWER.ForeColor = System.Drawing.Color.White;
            this.buttonYaesuPOWER.Led_ShowLed = true;
            this.buttonYaesuPOWER.Location = new System.Drawing.Point(4, 64);
            this.buttonYaesuPOWER.Name = "buttonYaesuPOWER";
            this.buttonYaesuPOWER.Size = new System.Drawing.Size(67, 44);
            this.buttonYaesuPOWER.Text = "POWER";
            this.buttonYaesuPOWER.TextLarge = "POWER";
            this.buttonYaesuPOWER.TextSmall = "?";
            this.buttonYaesuPOWER.Click += new System.EventHandler(this.buttonYaesuPOWER_Click);
            // buttonYaesuON_OFF
            this.buttonYaesuON_OFF.ForeColor = System.Drawing.Color.White;
            this.buttonYaesuON_OFF.Led_ShowLed = true;
            this.buttonYaesuON_OFF.Location = new System.Drawing.Point(73, 64);
            this.buttonYaesuON_OFF.Name = "buttonYaesuON_OFF";
            this.buttonYaesuON_OFF.Size = new System.Drawing.Size(67, 44);
            this.buttonYaesuON_OFF.Text = "TRX";
            this.buttonYaesuON_OFF.TextLarge = "TRX";
            this.buttonYaesuON_OFF.TextSmall = "?";
            this.buttonYaesuON_OFF.Click += new System.EventHandler(this.buttonYaesuON_OFF_Click);
            // buttonYaesuRX
            this.buttonYaesuRX.ForeColor = System.Drawing.Color.White;
            this.buttonYaesuRX.Led_ShowLed = true;
            this.buttonYaesuRX.Location = new System.Drawing.Point(142, 64);
            this.buttonYaesuRX.Name = "buttonYaesuRX";
            this.buttonYaesuRX.Size = new System.Drawing.Size(67, 44);
            this.buttonYaesuRX.Text = "RX";
            this.buttonYaesuRX.TextLarge = "RX";
            this.buttonYaesuRX.TextSmall = "?";
            this.buttonYaesuRX.Click += new System.EventHandler(this.buttonYaesuRX_Click);
            // buttonYaesuNotch
            this.buttonYaesuNotch.ForeColor = System.Drawing.Color.White;
            this.buttonYaesuNotch.Led_ShowLed = true;
            this.buttonYaesuNotch.Location = new System.Drawing.Point(211, 64);
            this.buttonYaesuNotch.Name = "buttonYaesuNotch";
            this.buttonYaesuNotch.Size = new System.Drawing.Size(67, 44);
            this.buttonYaesuNotch.Text = "NOTCH";
            this.buttonYaesuNotch.TextLarge = "NOTCH";
            this.buttonYaesuNotch.TextSmall = "?";
            this.buttonYaesuNotch.Click += new System.EventHandler(this.buttonYaesuNotch_Click);
            // buttonYaesuContour
            this.buttonYaesuContour.ForeColor = System.Drawing.Color.White;
            this.buttonYaesuContour.Led_ShowLed = true;
            this.buttonYaesuContour.Location = new System.Drawing.Point(280, 64);
            this.buttonYaesuContour.Name = "buttonYaesuContour";
            this.buttonYaesuContour.Size = new System.Drawing.Size(67, 44);
            this.buttonYaesuContour.Text = "CONTOUR";
            this.buttonYaesuContour.TextLarge = "CONTOUR";
            this.buttonYaesuContour.TextSmall = "?";
            this.buttonYaesuContour.Click += new System.EventHandler(this.buttonYaesuContur_Click);
            // buttonYaesuNB
            this.buttonYaesuNB.ForeColor = System.Drawing.Color.White;
            this.buttonYaesuNB.Led_ShowLed = true;
            this.buttonYaesuNB.Location = new System.Drawing.Point(349, 64);
            this.buttonYaesuNB.Name = "buttonYaesuNB";
            this.buttonYaesuNB.Size = new System.Drawing.Size(67, 44);
            this.buttonYaesuNB.Text = "NB";
            this.buttonYaesuNB.TextLarge = "NB";
            this.buttonYaesuNB.TextSmall = "?";
            this.buttonYaesuNB.Click += new System.EventHandler(this.buttonYaesuNB_Click);
            // buttonYaesuDNR
            this.buttonYaesuDNR.ForeColor = System.Drawing.Color.White;
            this.buttonYaesuDNR.Led_ShowLed = true;
            this.buttonYaesuDNR.Location = new System.Drawing.Point(4, 110);
            this.buttonYaesuDNR.Name = "buttonYaesuDNR";
            this.buttonYaesuDNR.Size = new System.Drawing.Size(67, 44);
            this.buttonYaesuDNR.Text = "DNR";
            this.buttonYaesuDNR.TextLarge = "DNR";
            this.buttonYaesuDNR.TextSmall = "?";
            this.buttonYaesuDNR.Click += new System.EventHandler(this.buttonYaesuDNR_Click);
            // buttonYaesuWidth
            this.buttonYaesuWidth.ForeColor = System.Drawing.Color.White;
            this.buttonYaesuWidth.Led_ShowLed = true;
            this.buttonYaesuWidth.Location = new System.Drawing.Point(73, 110);
            this.buttonYaesuWidth.Name = "buttonYaesuWidth";
            this.buttonYaesuWidth.Size = new System.Drawing.Size(67, 44);
            this.buttonYaesuWidth.Text = "WIDTH";
            this.buttonYaesuWidth.TextLarge = "WIDTH";
            this.buttonYaesuWidth.TextSmall = "?";
            this.buttonYaesuWidth.Click += new System.EventHandler(this.buttonYaesuWidth_Click);
            // buttonYaesuShift
            this.buttonYaesuShift.ForeColor = System.Drawing.Color.White;
            this.buttonYaesuShift.Led_ShowLed = true;
            this.buttonYaesuShift.Location = new System.Drawing.Point(142, 110);
            this.buttonYaesuShift.Name = "buttonYaesuShift";
            this.buttonYaesuShift.Size = new System.Drawing.Size(67, 44);
            this.buttonYaesuShift.Text = "SHIFT";
            this.buttonYaesuShift.TextLarge = "SHIFT";
            this.buttonYaesuShift.TextSmall = "?";
            this.buttonYaesuShift.Click += new System.EventHandler(this.buttonYaesuShift_Click);
            // buttonYaesuRF
            this.buttonYaesuRF.ForeColor = System.Drawing.Color.White;
            this.buttonYaesuRF.Led_ShowLed = true;
            this.buttonYaesuRF.Location = new System.Drawing.Point(211, 110);
            this.buttonYaesuRF.Name = "buttonYaesuRF";
            this.buttonYaesuRF.Size = new System.Drawing.Size(67, 44);
            this.buttonYaesuRF.Text = "RF";
            this.buttonYaesuRF.TextLarge = "RF";
            this.buttonYaesuRF.TextSmall = "?";
            this.buttonYaesuRF.Click += new System.EventHandler(this.buttonYaesuRF_Click);
            // buttonYaesuSQL
            this.buttonYaesuSQL.ForeColor = System.Drawing.Color.White;
            this.buttonYaesuSQL.Led_ShowLed = true;
            this.buttonYaesuSQL.Location = new System.Drawing.Point(280, 110);
            this.buttonYaesuSQL.Name = "buttonYaesuSQL";
            this.buttonYaesuSQL.Size = new System.Drawing.Size(67, 44);
            this.buttonYaesuSQL.Text = "SQL";
            this.buttonYaesuSQL.TextLarge = "SQL";
            this.buttonYaesuSQL.TextSmall = "?";
            this.buttonYaesuSQL.Click += new System.EventHandler(this.buttonYaesuSQL_Click);
            // buttonYaesuMod
            this.buttonYaesuMod.ForeColor = System.Drawing.Color.White;
            this.buttonYaesuMod.Led_ShowLed = true;
            this.buttonYaesuMod.Location = new System.Drawing.Point(349, 110);
            this.buttonYaesuMod.Name = "buttonYaesuMod";
            this.buttonYaesuMod.Size = new System.Drawing.Size(67, 44);
            this.buttonYaesuMod.Text = "DATA MOD";
            this.buttonYaesuMod.TextLarge = "DATA MOD";
            this.buttonYaesuMod.TextSmall = "?";
            this.buttonYaesuMod.Click += new System.EventHandler(this.buttonYaesuMod_Click);
            // buttonIcomP_AMP
            this.buttonIcomP_AMP.ForeColor = System.Drawing.Color.White;
            this.buttonIcomP_AMP.Led_ShowLed = true;
            this.buttonIcomP_AMP.Location = new System.Drawing.Point(4, 18);
            this.buttonIcomP_AMP.Name = "buttonIcomP_AMP";
            this.buttonIcomP_AMP.Size = new System.Drawing.Size(67, 44);
            this.buttonIcomP_AMP.Text = "P.AMP";
            this.buttonIcomP_AMP.TextLarge = "P.AMP";
            this.buttonIcomP_AMP.TextSmall = "?";
            this.buttonIcomP_AMP.Click += new System.EventHandler(this.buttonIcomP_AMP_Click);
            // buttonIcomATT
            this.buttonIcomATT.ForeColor = System.Drawing.Color.White;
            this.buttonIcomATT.Led_ShowLed = true;
            this.buttonIcomATT.Location = new System.Drawing.Point(73, 18);
            this.buttonIcomATT.Name = "buttonIcomATT";
            this.buttonIcomATT.Size = new System.Drawing.Size(67, 44);
            this.buttonIcomATT.Text = "ATT";
            this.buttonIcomATT.TextLarge = "ATT";
            this.buttonIcomATT.TextSmall = "?";
            this.buttonIcomATT.Click += new System.EventHandler(this.buttonIcomATT_Click);
            this.buttonIcomATT.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.buttonIcomATT_PreviewKeyDown);
            // buttonIcomAGC
            this.buttonIcomAGC.ForeColor = System.Drawing.Color.White;
            this.buttonIcomAGC.Led_ShowLed = true;
            this.buttonIcomAGC.Location = new System.Drawing.Point(142, 18);
            this.buttonIcomAGC.Name = "buttonIcomAGC";
            this.buttonIcomAGC.Size = new System.Drawing.Size(67, 44);
            this.buttonIcomAGC.Text = "AGC";
            this.buttonIcomAGC.TextLarge = "AGC";
            this.buttonIcomAGC.TextSmall = "?";
            this.buttonIcomAGC.Click += new System.EventHandler(this.buttonIcomAGC_Click);
            // buttonIcomNotch
            this.buttonIcomNotch.ForeColor = System.Drawing.Color.White;
            this.buttonIcomNotch.Led_ShowLed = true;
            this.buttonIcomNotch.Location = new System.Drawing.Point(211, 18);
            this.buttonIcomNotch.Name = "buttonIcomNotch";
            this.buttonIcomNotch.Size = new System.Drawing.Size(67, 44);
            this.buttonIcomNotch.Text = "NOTCH";
            this.buttonIcomNotch.TextLarge = "NOTCH";
            this.buttonIcomNotch.TextSmall = "?";
            this.buttonIcomNotch.Click += new System.EventHandler(this.buttonIcomNotch_Click);
            // buttonIcomNB
            this.buttonIcomNB.ForeColor = System.Drawing.Color.White;
            this.buttonIcomNB.Led_ShowLed = true;
            this.buttonIcomNB.Location = new System.Drawing.Point(280, 18);
            this.buttonIcomNB.Name = "buttonIcomNB";
            this.buttonIcomNB.Size = new System.Drawing.Size(67, 44);
            this.buttonIcomNB.Text = "NB";
            this.buttonIcomNB.TextLarge = "NB";
            this.buttonIcomNB.TextSmall = "?";
            this.buttonIcomNB.Click += new System.EventHandler(this.buttonIcomNB_Click);
            // buttonIcomNR
            this.buttonIcomNR.ForeColor = System.Drawing.Color.White;
            this.buttonIcomNR.Led_ShowLed = true;
            this.buttonIcomNR.Location = new System.Drawing.Point(349, 18);
            this.buttonIcomNR.Name = "buttonIcomNR";
            this.buttonIcomNR.Size = new System.Drawing.Size(67, 44);
            this.buttonIcomNR.Text = "NR";
            this.buttonIcomNR.TextLarge = "NR";
            this.buttonIcomNR.TextSmall = "?";
            this.buttonIcomNR.Click += new System.EventHandler(this.buttonIcomNR_Click);
            // buttonIcomPower
            this.buttonIcomPower.ForeColor = System.Drawing.Color.White;
            this.buttonIcomPower.Led_ShowLed = true;
            this.buttonIcomPower.Location = new System.Drawing.Point(4, 64);
            this.buttonIcomPower.Name = "buttonIcomPower";
            this.buttonIcomPower.Size = new System.Drawing.Size(67, 44);
            this.buttonIcomPower.Text = "POWER";
            this.buttonIcomPower.TextLarge = "POWER";
            this.buttonIcomPower.TextSmall = "?";
            this.buttonIcomPower.Click += new System.EventHandler(this.buttonIcomPower_Click);
            // buttonIcomTune
            this.buttonIcomTune.ForeColor = System.Drawing.Color.White;
            this.buttonIcomTune.Led_ShowLed = true;
            this.buttonIcomTune.Location = new System.Drawing.Point(73, 64);
            this.buttonIcomTune.Name = "buttonIcomTune";
            this.buttonIcomTune.Size = new System.Drawing.Size(67, 44);
            this.buttonIcomTune.Text = "TUNER";
            this.buttonIcomTune.TextLarge = "TUNER";
            this.buttonIcomTune.TextSmall = "?";
            this.buttonIcomTune.Click += new System.EventHandler(this.buttonIcomTune_Click);
            // buttonIcomComp
            this.buttonIcomComp.ForeColor = System.Drawing.Color.White;
            this.buttonIcomComp.Led_ShowLed = true;
            this.buttonIcomComp.Location = new System.Drawing.Point(142, 64);
            this.buttonIcomComp.Name = "buttonIcomComp";
            this.buttonIcomComp.Size = new System.Drawing.Size(67, 44);
            this.buttonIcomComp.Text = "COMP";
            this.buttonIcomComp.TextLarge = "COMP";
            this.buttonIcomComp.TextSmall = "?";
            this.buttonIcomComp.Click += new System.EventHandler(this.buttonIcomComp_Click);
            // buttonIcomTBW
            this.buttonIcomTBW.ForeColor = System.Drawing.Color.White;
            this.buttonIcomTBW.Led_ShowLed = true;
            this.buttonIcomTBW.Location = new System.Drawing.Point(211, 64);
            this.buttonIcomTBW.Name = "buttonIcomTBW";
            this.buttonIcomTBW.Size = new System.Drawing.Size(67, 44);
            this.buttonIcomTBW.Text = "TBW";
            this.buttonIcomTBW.TextLarge = "TBW";
            this.buttonIcomTBW.TextSmall = "?";
            this.buttonIcomTBW.Click += new System.EventHandler(this.buttonIcomTBW_Click);
            // ButtonIcomFilter
            this.ButtonIcomFilter.ForeColor = System.Drawing.Color.White;
            this.ButtonIcomFilter.Led_ShowLed = true;
            this.ButtonIcomFilter.Location = new System.Drawing.Point(280, 64);
            this.ButtonIcomFilter.Name = "ButtonIcomFilter";
            this.ButtonIcomFilter.Size = new System.Drawing.Size(67, 44);
            this.ButtonIcomFilter.Text = "FILTER";
            this.ButtonIcomFilter.TextLarge = "FILTER";
            this.ButtonIcomFilter.TextSmall = "?";
            this.ButtonIcomFilter.Click += new System.EventHandler(this.ButtonIcomFilter_Click);
            // buttonIcomDataMod
            this.buttonIcomDataMod.ForeColor = System.Drawing.Color.White;
            this.buttonIcomDataMod.Led_ShowLed = true;
            this.buttonIcomDataMod.Location = new System.Drawing.Point(349, 64);
            this.buttonIcomDataMod.Name = "buttonIcomDataMod";
            this.buttonIcomDataMod.Size = new System.Drawing.Size(67, 44);
            this.buttonIcomDataMod.Text = "DATA MOD";
            this.buttonIcomDataMod.TextLarge = "DATA MOD";
            this.buttonIcomDataMod.TextSmall = "?";
            this.buttonIcomDataMod.Click += new System.EventHandler(this.buttonIcomDataMod_Click);
            // buttonIcomAF
            this.buttonIcomAF.ForeColor = System.Drawing.Color.White;
            this.buttonIcomAF.Led_ShowLed = true;
            this.buttonIcomAF.Location = new System.Drawing.Point(4, 110);
            this.buttonIcomAF.Name = "buttonIcomAF";
            this.buttonIcomAF.Size = new System.Drawing.Size(67, 44);
            this.buttonIcomAF.Text = "AF";
            this.buttonIcomAF.TextLarge = "AF";
            this.buttonIcomAF.TextSmall = "?";
            this.buttonIcomAF.Click += new System.EventHandler(this.buttonIcomAF_Click);
            // buttonIcomRF
            this.buttonIcomRF.ForeColor = System.Drawing.Color.White;
            this.buttonIcomRF.Led_ShowLed = true;
            this.buttonIcomRF.Location = new System.Drawing.Point(73, 110);
            this.buttonIcomRF.Name = "buttonIcomRF";
            this.buttonIcomRF.Size = new System.Drawing.Size(67, 44);
            this.buttonIcomRF.Text = "RF";
            this.buttonIcomRF.TextLarge = "RF";
            this.buttonIcomRF.TextSmall = "?";
            this.buttonIcomRF.Click += new System.EventHandler(this.buttonIcomRF_Click);
            // buttonIcomSQL
            this.buttonIcomSQL.ForeColor = System.Drawing.Color.White;
            this.buttonIcomSQL.Led_ShowLed = true;
            this.buttonIcomSQL.Location = new System.Drawing.Point(142, 110);
            this.buttonIcomSQL.Name = "buttonIcomSQL";
            this.buttonIcomSQL.Size = new System.Drawing.Size(67, 44);
            this.buttonIcomSQL.Text = "SQL";
            this.buttonIcomSQL.TextLarge = "SQL";
            this.buttonIcomSQL.TextSmall = "?";
            this.buttonIcomSQL.Click += new System.EventHandler(this.buttonIcomSQL_Click);
            // buttonIcomMemory
            this.buttonIcomMemory.ForeColor = System.Drawing.Color.White;
            this.buttonIcomMemory.Led_ShowLed = true;
            this.buttonIcomMemory.Location = new System.Drawing.Point(211, 110);
            this.buttonIcomMemory.Name = "buttonIcomMemory";
            this.buttonIcomMemory.Size = new System.Drawing.Size(67, 44);
            this.buttonIcomMemory.Text = "MEMORY";
            this.buttonIcomMemory.TextLarge = "MEMORY";
            this.buttonIcomMemory.TextSmall = "?";
            this.buttonIcomMemory.Click += new System.EventHandler(this.buttonIcomMemory_Click);
            // buttonIcomON_OFF
            this.buttonIcomON_OFF.ForeColor = System.Drawing.Color.White;
            this.buttonIcomON_OFF.Led_ShowLed = true;
            this.buttonIcomON_OFF.Location = new System.Drawing.Point(280, 110);
            this.buttonIcomON_OFF.Name = "buttonIcomON_OFF";
            this.buttonIcomON_OFF.Size = new System.Drawing.Size(67, 44);
            this.buttonIcomON_OFF.Text = "TRX";
            this.buttonIcomON_OFF.TextLarge = "TRX";
            this.buttonIcomON_OFF.TextSmall = "?";
            this.buttonIcomON_OFF.Click += new System.EventHandler(this.buttonIcomON_OFF_Click);
            // backgroundWorkerBlindBeep
            this.backgroundWorkerBlindBeep.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerBlindBeep_DoWork);
            // Form1_RIG
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.ClientSize = new System.Drawing.Size(726, 164);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.xButtonLog);
            this.Controls.Add(this.xButton3);
            this.Controls.Add(this.xButtonErr);
            this.Controls.Add(this.BlindInfo);
            this.Controls.Add(this.BlindInfo2);
            this.Controls.Add(this.xButtonRig1);
            this.Controls.Add(this.xButtonRig2);
            this.Controls.Add(this.labelRig);
            this.Controls.Add(this.panelFrequency);
            this.Controls.Add(this.button000);
            this.Controls.Add(this.button500);
            this.Controls.Add(this.buttonTX);
            this.Controls.Add(this.buttonMenu);
            this.Controls.Add(this.panelBands);
            this.Controls.Add(this.buttonTRX_LOAD_VALUES);
            this.Controls.Add(this.groupBoxYaesu);
            this.Controls.Add(this.groupBoxIcom);
            this.ForeColor = System.Drawing.Color.Silver;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Form1_RIG";
            this.Text = "Rig (TRX)";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyUp);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.Form1_PreviewKeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            this.MouseLeave += new System.EventHandler(this.Form1_MouseLeave);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panelFrequency.ResumeLayout(false);
            this.panelBands.ResumeLayout(false);
            this.groupBoxYaesu.ResumeLayout(false);
            this.groupBoxIcom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
