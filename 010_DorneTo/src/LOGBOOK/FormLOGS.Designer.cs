using SelvaRa;

namespace LOGBOOK
{
    public partial class FormLOGS : BaseForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelConfig = new System.Windows.Forms.Panel();
            this.labelConfigure = new System.Windows.Forms.Label();
            this.panelContest = new System.Windows.Forms.Panel();
            this.linkLabelContestMenu = new System.Windows.Forms.LinkLabel();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.phU = new System.Windows.Forms.Panel();
            this.digU = new System.Windows.Forms.Panel();
            this.cwU = new System.Windows.Forms.Panel();
            this.phV = new System.Windows.Forms.Panel();
            this.digV = new System.Windows.Forms.Panel();
            this.cwV = new System.Windows.Forms.Panel();
            this.ph4 = new System.Windows.Forms.Panel();
            this.dig4 = new System.Windows.Forms.Panel();
            this.ph6 = new System.Windows.Forms.Panel();
            this.cw4 = new System.Windows.Forms.Panel();
            this.dig6 = new System.Windows.Forms.Panel();
            this.ph10 = new System.Windows.Forms.Panel();
            this.cw6 = new System.Windows.Forms.Panel();
            this.dig10 = new System.Windows.Forms.Panel();
            this.ph12 = new System.Windows.Forms.Panel();
            this.cw10 = new System.Windows.Forms.Panel();
            this.dig12 = new System.Windows.Forms.Panel();
            this.ph15 = new System.Windows.Forms.Panel();
            this.cw12 = new System.Windows.Forms.Panel();
            this.dig15 = new System.Windows.Forms.Panel();
            this.ph17 = new System.Windows.Forms.Panel();
            this.cw15 = new System.Windows.Forms.Panel();
            this.dig17 = new System.Windows.Forms.Panel();
            this.ph20 = new System.Windows.Forms.Panel();
            this.cw17 = new System.Windows.Forms.Panel();
            this.dig20 = new System.Windows.Forms.Panel();
            this.ph30 = new System.Windows.Forms.Panel();
            this.cw20 = new System.Windows.Forms.Panel();
            this.dig30 = new System.Windows.Forms.Panel();
            this.ph40 = new System.Windows.Forms.Panel();
            this.cw30 = new System.Windows.Forms.Panel();
            this.dig40 = new System.Windows.Forms.Panel();
            this.ph60 = new System.Windows.Forms.Panel();
            this.cw40 = new System.Windows.Forms.Panel();
            this.dig60 = new System.Windows.Forms.Panel();
            this.ph80 = new System.Windows.Forms.Panel();
            this.cw60 = new System.Windows.Forms.Panel();
            this.dig80 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.cw80 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ph160 = new System.Windows.Forms.Panel();
            this.dig160 = new System.Windows.Forms.Panel();
            this.cw160 = new System.Windows.Forms.Panel();
            this.labelContestOutOfDate = new System.Windows.Forms.Label();
            this.labelNewCountry = new System.Windows.Forms.Label();
            this.labelNewMode = new System.Windows.Forms.Label();
            this.labelNewBand = new System.Windows.Forms.Label();
            this.labelNewCallsign = new System.Windows.Forms.Label();
            this.labelContestDates = new System.Windows.Forms.Label();
            this.listBoxAutoComplete = new System.Windows.Forms.ListBox();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.linkLabelUpdateAvailable = new System.Windows.Forms.LinkLabel();
            this.labelUdpStats = new System.Windows.Forms.Label();
            this.contextMenuStripUDP = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.configureWSJTXJTDXUDPClientToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configureOpenHamClockParametersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripSeparator();
            this.openUDPHubToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openOpenHamClockWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moreInfoAboutUDPHubwebPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelBackgroundError = new System.Windows.Forms.Label();
            this.panelQRZ = new System.Windows.Forms.Panel();
            this.xButtonStopBackground = new XButton();
            this.labelBackgroundProcessName = new System.Windows.Forms.Label();
            this.progressBarQRZ = new XProgressBar();
            this.labelFillError = new System.Windows.Forms.Label();
            this.labelGridCounter = new System.Windows.Forms.Label();
            this.linkLabelAbout = new System.Windows.Forms.LinkLabel();
            this.labelLoading = new System.Windows.Forms.Label();
            this.panelA10 = new System.Windows.Forms.Panel();
            this.labelTime = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.contextMenuStripBigImage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showPictureInNewWindowToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.showQRZDataInNewWindowToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.savePictureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
            this.callSignOnImage = new System.Windows.Forms.ToolStripMenuItem();
            this.dateTimeOnImage = new System.Windows.Forms.ToolStripMenuItem();
            this.dateTimeOverImage = new System.Windows.Forms.ToolStripMenuItem();
            this.drawBackgroundOnImage = new System.Windows.Forms.ToolStripMenuItem();
            this.panelSP = new System.Windows.Forms.Panel();
            this.panelCluster = new System.Windows.Forms.Panel();
            this.labelWorkingBefore = new System.Windows.Forms.Label();
            this.xButtonWorkedBefore = new XButton();
            this.xButtonUnlockClusters = new XButton();
            this.xButtonMyLogbook = new XButton();
            this.clusterList = new DarkComboBox();
            this.buttonRefresh = new XButton();
            this.buttonClearFilter = new XButton();
            this.buttonFilter = new XButton();
            this.panelPOTA = new System.Windows.Forms.Panel();
            this.radioButtonSpots = new XRadioButton();
            this.radioButtonActivations = new XRadioButton();
            this.labelNotLoaded = new System.Windows.Forms.Label();
            this.panelA0 = new System.Windows.Forms.Panel();
            this.panelA4 = new System.Windows.Forms.Panel();
            this.textBoxMyComments = new XText();
            this.textBoxMySect = new XText();
            this.textBoxMyPark = new XText();
            this.textBoxMyRef = new XText();
            this.textBoxMySummit = new XText();
            this.labelMyPark = new System.Windows.Forms.Label();
            this.labelMySummit = new System.Windows.Forms.Label();
            this.labelMyReference = new System.Windows.Forms.Label();
            this.labelMySection = new System.Windows.Forms.Label();
            this.labelMyComments = new System.Windows.Forms.Label();
            this.panelA5 = new System.Windows.Forms.Panel();
            this.linkLabelUpdateFromTRX = new System.Windows.Forms.LinkLabel();
            this.xButtonSaveDefs = new XButton();
            this.xButtonMenu = new XButton();
            this.xButtonClearDefaults = new XButton();
            this.xButtonExport = new XButton();
            this.labelLogBookEmpty = new System.Windows.Forms.Label();
            this.xButtonUpdateNow = new XButton();
            this.panelA3 = new System.Windows.Forms.Panel();
            this.labelSaveErr = new System.Windows.Forms.Label();
            this.labelDuplicated = new System.Windows.Forms.Label();
            this.labelM1 = new System.Windows.Forms.Label();
            this.labelSaveOk = new System.Windows.Forms.Label();
            this.labelB1 = new System.Windows.Forms.Label();
            this.labelF1 = new System.Windows.Forms.Label();
            this.textBoxPower = new XText();
            this.textBoxMyCallSign = new XText();
            this.comboBoxBand = new DarkComboBox();
            this.textBoxFrequency = new XText();
            this.comboBoxMode = new DarkComboBox();
            this.xTextMyGrid = new XText();
            this.labelMyCallsign = new System.Windows.Forms.Label();
            this.labelBand = new System.Windows.Forms.Label();
            this.labelMode = new System.Windows.Forms.Label();
            this.labelFrequency = new System.Windows.Forms.Label();
            this.xButtonSave = new XButton();
            this.labelPower = new System.Windows.Forms.Label();
            this.labelW = new System.Windows.Forms.Label();
            this.labelMyGrid = new System.Windows.Forms.Label();
            this.xButtonClearFreq = new XButton();
            this.labelTkHz = new System.Windows.Forms.Label();
            this.xButtonClearAll = new XButton();
            this.panelA2 = new System.Windows.Forms.Panel();
            this.pictureBoxInfo = new System.Windows.Forms.PictureBox();
            this.contextMenuStripPictureInfo = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setSolarActivityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textBoxTRef = new XText();
            this.labelTheirReference = new System.Windows.Forms.Label();
            this.labelUDPError = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.xTextTQTH = new XText();
            this.buttonCfg = new System.Windows.Forms.Button();
            this.textBoxTPark = new XText();
            this.textBoxRstSend = new XText();
            this.textBoxTSummit = new XText();
            this.textBoxRstRec = new XText();
            this.labelTemplate = new System.Windows.Forms.Label();
            this.contextMenuStripProgram = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.xTextTGrid = new XText();
            this.labelRstS = new System.Windows.Forms.Label();
            this.labelRstR = new System.Windows.Forms.Label();
            this.labelTheirGrid = new System.Windows.Forms.Label();
            this.labelRstSend = new System.Windows.Forms.Label();
            this.labelTheirPark = new System.Windows.Forms.Label();
            this.labelTheirSummit = new System.Windows.Forms.Label();
            this.textBoxTSect = new XText();
            this.labelTheirSection = new System.Windows.Forms.Label();
            this.panelA1 = new System.Windows.Forms.Panel();
            this.buttonInfo = new System.Windows.Forms.Button();
            this.contextMenuStripRecord = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.startRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripSeparator();
            this.offRecordingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onRecordingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripSeparator();
            this.configureToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripSeparator();
            this.offRecordLoopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showErrorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.turnOffRecToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonWineRefresh = new System.Windows.Forms.Button();
            this.buttonDateNow = new System.Windows.Forms.Button();
            this.xButtonQRZ = new XButton();
            this.buttonDateNowAndTicks = new System.Windows.Forms.Button();
            this.buttonRec = new System.Windows.Forms.Button();
            this.textBoxCallSign = new XText();
            this.textBoxDateTime = new XText();
            this.labelDateTime = new System.Windows.Forms.Label();
            this.labelQRZLoading = new System.Windows.Forms.Label();
            this.labelNoQRZdata = new System.Windows.Forms.Label();
            this.xTextEmail = new XText();
            this.textBoxQRZName = new XText();
            this.textBoxTComments = new XText();
            this.textBoxQRZCountry = new XText();
            this.labelEmail = new System.Windows.Forms.Label();
            this.labelTheirComments = new System.Windows.Forms.Label();
            this.labelCountry = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.labelUTC = new System.Windows.Forms.Label();
            this.panelQRZflag = new System.Windows.Forms.Panel();
            this.panelQRZNowFlag = new System.Windows.Forms.Panel();
            this.labelLogBookName = new System.Windows.Forms.Label();
            this.labelTheirCallsign = new System.Windows.Forms.Label();
            this.buttonQueryQRZ1 = new XButton();
            this.buttonDist = new XButton();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c6 = new System.Windows.Forms.DataGridViewImageColumn();
            this.c7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripQRZ = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripQueryQRZ = new System.Windows.Forms.ToolStripMenuItem();
            this.getDataFromQRZWebPageforFreeAccountsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMoreQrzInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripAutoQRZ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.configureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openCallSignInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.shareASpotOnTelnetClusterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shareASpotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPrzerwa = new System.Windows.Forms.ToolStripSeparator();
            this.copyCallSignToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyFrequencyToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendEmailsWithQSLToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCopyPaste = new System.Windows.Forms.ToolStripSeparator();
            this.copyCellcurrentValueToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyRowToClipboardcsvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyAllRowsToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyAllRowsToClipboardcsvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.workingBeforeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showInQRZcomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.printLogBookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerStart = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorkerPOTA = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerQRZ = new System.ComponentModel.BackgroundWorker();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.timerHideSavedLabel = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStripMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.importDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.cWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.shareASpotOnTelnetClusterToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.shareASpotToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.sendEmailsWithQSLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadQSOFromQRZToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripSeparator();
            this.sendLogBookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.showDistanceOnMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showOnMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showPSKToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propagationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showBandTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openHamClockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.automaticRefreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetBackgroundTasksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showPictureInNewWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showQRZDataInNewWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runNTPTimeSyncNowToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.statisticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showCountriesStatisticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showStatisticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem24 = new System.Windows.Forms.ToolStripSeparator();
            this.showPreviousQSOInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configureToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cascadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tileVerticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tileHorizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.centerAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreLastLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.alwaysOnTopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showHideRigAndLogBookTogetherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.suggestedWindowsPositionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OnlineHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerQRZLOTW = new System.Windows.Forms.Timer(this.components);
            this.timerAutoRefresh = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorkerSendToQRZ = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerCheckUpdates = new System.ComponentModel.BackgroundWorker();
            this.timerUpdates = new System.Windows.Forms.Timer(this.components);
            this.toolTipBIG = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStripListHeader = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editColumnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.hideColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showAllCloumnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.orderColumnsByDefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetColumnWidthsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setDefaultSortsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripRST = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemR0 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemR1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemR2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemR3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemR4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemR5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemR6 = new System.Windows.Forms.ToolStripMenuItem();
            this.timerClock = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStripTelnet = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.refreshStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearBufferToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getDXListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shareATelnetSpotToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.shareASpotToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripSeparator();
            this.stopAllClustersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startAllClustersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configureClusterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.clustersListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerTelnetHelper = new System.Windows.Forms.Timer(this.components);
            this.timercoffe = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStripContest = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.changeContestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripSeparator();
            this.endContestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripSeparator();
            this.showBandsStatisticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showCountriesStatisticsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshStaticticsPanelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem25 = new System.Windows.Forms.ToolStripSeparator();
            this.showPreviousQSOInfoToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripSeparator();
            this.programConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundWorkerINITParks = new System.ComponentModel.BackgroundWorker();
            this.toolTipSmall = new System.Windows.Forms.ToolTip(this.components);
            this.panelFind = new System.Windows.Forms.Panel();
            this.xButtonFindNext = new XButton();
            this.xTextFind = new XText();
            this.xButtonCloseFind = new XButton();
            this.backgroundWorkerSolarInfo = new System.ComponentModel.BackgroundWorker();
            this.timerUDP = new System.Windows.Forms.Timer(this.components);
            this.labelGridErrors = new System.Windows.Forms.Label();

            this.panelConfig.SuspendLayout();
            this.panelContest.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.contextMenuStripUDP.SuspendLayout();
            this.panelQRZ.SuspendLayout();
            this.panelA10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStripBigImage.SuspendLayout();
            this.panelSP.SuspendLayout();
            this.panelPOTA.SuspendLayout();
            this.panelA0.SuspendLayout();
            this.panelA4.SuspendLayout();
            this.panelA5.SuspendLayout();
            this.panelA3.SuspendLayout();
            this.panelA2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).BeginInit();
            this.contextMenuStripPictureInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.panelA1.SuspendLayout();
            this.contextMenuStripRecord.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStripQRZ.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.contextMenuStripMenu.SuspendLayout();
            this.contextMenuStripListHeader.SuspendLayout();
            this.contextMenuStripRST.SuspendLayout();
            this.contextMenuStripTelnet.SuspendLayout();
            this.contextMenuStripContest.SuspendLayout();
            this.panelFind.SuspendLayout();
            this.SuspendLayout();

            ////////////////////////////////////////////////////////////////
            // panelConfig
            ////////////////////////////////////////////////////////////////
            this.panelConfig.Location = new System.Drawing.Point(12, 432);
            this.panelConfig.Name = "panelConfig";
            this.panelConfig.Size = new System.Drawing.Size(475, 125);
            this.panelConfig.TabIndex = 628;
            this.panelConfig.Visible = false;
            this.panelConfig.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelConfig.Padding = new System.Windows.Forms.Padding(6);
            this.panelConfig.Controls.Add(this.labelConfigure);

            // labelConfigure
            this.labelConfigure.BackColor = System.Drawing.Color.Maroon;
            this.labelConfigure.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelConfigure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelConfigure.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Bold,
                                                               System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelConfigure.ForeColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.labelConfigure.Location = new System.Drawing.Point(6, 6);
            this.labelConfigure.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelConfigure.Name = "labelConfigure";
            this.labelConfigure.Size = new System.Drawing.Size(461, 111);
            this.labelConfigure.TabIndex = 628;
            this.labelConfigure.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelConfigure.Text = "Running config ...";

            ////////////////////////////////////////////////////////////////
            // panelContest (CONTEST SUMMARY)
            ////////////////////////////////////////////////////////////////
            this.panelContest.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.panelContest.Controls.Add(this.linkLabelContestMenu);
            this.panelContest.Controls.Add(this.label19);
            this.panelContest.Controls.Add(this.label18);
            this.panelContest.Controls.Add(this.label17);
            this.panelContest.Controls.Add(this.label16);
            this.panelContest.Controls.Add(this.label15);
            this.panelContest.Controls.Add(this.label14);
            this.panelContest.Controls.Add(this.label13);
            this.panelContest.Controls.Add(this.label12);
            this.panelContest.Controls.Add(this.label11);
            this.panelContest.Controls.Add(this.label10);
            this.panelContest.Controls.Add(this.label9);
            this.panelContest.Controls.Add(this.label8);
            this.panelContest.Controls.Add(this.label7);
            this.panelContest.Controls.Add(this.label6);
            this.panelContest.Controls.Add(this.phU);
            this.panelContest.Controls.Add(this.digU);
            this.panelContest.Controls.Add(this.cwU);
            this.panelContest.Controls.Add(this.phV);
            this.panelContest.Controls.Add(this.digV);
            this.panelContest.Controls.Add(this.cwV);
            this.panelContest.Controls.Add(this.ph4);
            this.panelContest.Controls.Add(this.dig4);
            this.panelContest.Controls.Add(this.ph6);
            this.panelContest.Controls.Add(this.cw4);
            this.panelContest.Controls.Add(this.dig6);
            this.panelContest.Controls.Add(this.ph10);
            this.panelContest.Controls.Add(this.cw6);
            this.panelContest.Controls.Add(this.dig10);
            this.panelContest.Controls.Add(this.ph12);
            this.panelContest.Controls.Add(this.cw10);
            this.panelContest.Controls.Add(this.dig12);
            this.panelContest.Controls.Add(this.ph15);
            this.panelContest.Controls.Add(this.cw12);
            this.panelContest.Controls.Add(this.dig15);
            this.panelContest.Controls.Add(this.ph17);
            this.panelContest.Controls.Add(this.cw15);
            this.panelContest.Controls.Add(this.dig17);
            this.panelContest.Controls.Add(this.ph20);
            this.panelContest.Controls.Add(this.cw17);
            this.panelContest.Controls.Add(this.dig20);
            this.panelContest.Controls.Add(this.ph30);
            this.panelContest.Controls.Add(this.cw20);
            this.panelContest.Controls.Add(this.dig30);
            this.panelContest.Controls.Add(this.ph40);
            this.panelContest.Controls.Add(this.cw30);
            this.panelContest.Controls.Add(this.dig40);
            this.panelContest.Controls.Add(this.ph60);
            this.panelContest.Controls.Add(this.cw40);
            this.panelContest.Controls.Add(this.dig60);
            this.panelContest.Controls.Add(this.ph80);
            this.panelContest.Controls.Add(this.cw60);
            this.panelContest.Controls.Add(this.dig80);
            this.panelContest.Controls.Add(this.label5);
            this.panelContest.Controls.Add(this.cw80);
            this.panelContest.Controls.Add(this.label4);
            this.panelContest.Controls.Add(this.label3);
            this.panelContest.Controls.Add(this.ph160);
            this.panelContest.Controls.Add(this.dig160);
            this.panelContest.Controls.Add(this.cw160);
            this.panelContest.Controls.Add(this.labelContestOutOfDate);
            this.panelContest.Controls.Add(this.labelNewCountry);
            this.panelContest.Controls.Add(this.labelNewMode);
            this.panelContest.Controls.Add(this.labelNewBand);
            this.panelContest.Controls.Add(this.labelNewCallsign);
            this.panelContest.Controls.Add(this.labelContestDates);
            this.panelContest.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular,
                                                            System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.panelContest.Location = new System.Drawing.Point(532, 380);
            this.panelContest.Name = "panelContest";
            this.panelContest.Size = new System.Drawing.Size(325, 157);
            this.panelContest.TabIndex = 627;
            this.panelContest.Visible = false;

            // linkLabelContestMenu
            this.linkLabelContestMenu.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.linkLabelContestMenu.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.linkLabelContestMenu.LinkColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.linkLabelContestMenu.Location = new System.Drawing.Point(248, 4);
            this.linkLabelContestMenu.Name = "linkLabelContestMenu";
            this.linkLabelContestMenu.Size = new System.Drawing.Size(71, 16);
            this.linkLabelContestMenu.TabIndex = 661;
            this.linkLabelContestMenu.TabStop = true;
            this.linkLabelContestMenu.Tag = "FontSize-1";
            this.linkLabelContestMenu.Text = "Menu";
            this.linkLabelContestMenu.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkLabelContestMenu.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked_1);

            // label19
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 7f, System.Drawing.FontStyle.Regular,
                                                       System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label19.Location = new System.Drawing.Point(303, 76);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(16, 15);
            this.label19.TabIndex = 660;
            this.label19.Tag = "IgnoreFontSize";
            this.label19.Text = "U";

            // label18
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 7f, System.Drawing.FontStyle.Regular,
                                                       System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label18.Location = new System.Drawing.Point(283, 76);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(14, 15);
            this.label18.TabIndex = 659;
            this.label18.Tag = "IgnoreFontSize";
            this.label18.Text = "V";

            // label17
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 7f, System.Drawing.FontStyle.Regular,
                                                       System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label17.Location = new System.Drawing.Point(264, 76);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(14, 15);
            this.label17.TabIndex = 658;
            this.label17.Tag = "IgnoreFontSize";
            this.label17.Text = "4";

            // label16
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 7f, System.Drawing.FontStyle.Regular,
                                                       System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label16.Location = new System.Drawing.Point(244, 76);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(14, 15);
            this.label16.TabIndex = 657;
            this.label16.Tag = "IgnoreFontSize";
            this.label16.Text = "6";

            // label15
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 7f, System.Drawing.FontStyle.Regular,
                                                       System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label15.Location = new System.Drawing.Point(220, 76);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(21, 15);
            this.label15.TabIndex = 656;
            this.label15.Tag = "IgnoreFontSize";
            this.label15.Text = "10";

            // label14
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 7f, System.Drawing.FontStyle.Regular,
                                                       System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label14.Location = new System.Drawing.Point(200, 76);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(21, 15);
            this.label14.TabIndex = 655;
            this.label14.Tag = "IgnoreFontSize";
            this.label14.Text = "12";

            // label13
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 7f, System.Drawing.FontStyle.Regular,
                                                       System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label13.Location = new System.Drawing.Point(180, 76);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(21, 15);
            this.label13.TabIndex = 654;
            this.label13.Tag = "IgnoreFontSize";
            this.label13.Text = "15";

            // label12
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 7f, System.Drawing.FontStyle.Regular,
                                                       System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label12.Location = new System.Drawing.Point(160, 76);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(21, 15);
            this.label12.TabIndex = 653;
            this.label12.Tag = "IgnoreFontSize";
            this.label12.Text = "17";

            // label11
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 7f, System.Drawing.FontStyle.Regular,
                                                       System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label11.Location = new System.Drawing.Point(140, 76);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(21, 15);
            this.label11.TabIndex = 652;
            this.label11.Tag = "IgnoreFontSize";
            this.label11.Text = "20";

            // label10
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 7f, System.Drawing.FontStyle.Regular,
                                                       System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label10.Location = new System.Drawing.Point(120, 76);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(21, 15);
            this.label10.TabIndex = 651;
            this.label10.Tag = "IgnoreFontSize";
            this.label10.Text = "30";

            // label9
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 7f, System.Drawing.FontStyle.Regular,
                                                      System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label9.Location = new System.Drawing.Point(100, 76);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(21, 15);
            this.label9.TabIndex = 650;
            this.label9.Tag = "IgnoreFontSize";
            this.label9.Text = "40";

            // label8
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 7f, System.Drawing.FontStyle.Regular,
                                                      System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label8.Location = new System.Drawing.Point(80, 76);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(21, 15);
            this.label8.TabIndex = 649;
            this.label8.Tag = "IgnoreFontSize";
            this.label8.Text = "60";

            // label7
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 7f, System.Drawing.FontStyle.Regular,
                                                      System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.Location = new System.Drawing.Point(60, 76);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(21, 15);
            this.label7.TabIndex = 648;
            this.label7.Tag = "IgnoreFontSize";
            this.label7.Text = "80";

            // label6
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 7f, System.Drawing.FontStyle.Regular,
                                                      System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new System.Drawing.Point(35, 76);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(28, 15);
            this.label6.TabIndex = 647;
            this.label6.Tag = "IgnoreFontSize";
            this.label6.Text = "160";

            // phU
            this.phU.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.phU.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.phU.Location = new System.Drawing.Point(303, 94);
            this.phU.Name = "phU";
            this.phU.Size = new System.Drawing.Size(16, 16);
            this.phU.TabIndex = 646;

            // digU
            this.digU.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.digU.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.digU.Location = new System.Drawing.Point(303, 136);
            this.digU.Name = "digU";
            this.digU.Size = new System.Drawing.Size(16, 16);
            this.digU.TabIndex = 645;

            // cwU
            this.cwU.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cwU.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cwU.Location = new System.Drawing.Point(303, 115);
            this.cwU.Name = "cwU";
            this.cwU.Size = new System.Drawing.Size(16, 16);
            this.cwU.TabIndex = 644;

            // phV
            this.phV.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.phV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.phV.Location = new System.Drawing.Point(283, 94);
            this.phV.Name = "phV";
            this.phV.Size = new System.Drawing.Size(16, 16);
            this.phV.TabIndex = 643;

            // digV
            this.digV.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.digV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.digV.Location = new System.Drawing.Point(283, 136);
            this.digV.Name = "digV";
            this.digV.Size = new System.Drawing.Size(16, 16);
            this.digV.TabIndex = 642;

            // cwV
            this.cwV.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cwV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cwV.Location = new System.Drawing.Point(283, 115);
            this.cwV.Name = "cwV";
            this.cwV.Size = new System.Drawing.Size(16, 16);
            this.cwV.TabIndex = 641;

            // ph4
            this.ph4.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ph4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ph4.Location = new System.Drawing.Point(263, 94);
            this.ph4.Name = "ph4";
            this.ph4.Size = new System.Drawing.Size(16, 16);
            this.ph4.TabIndex = 640;

            // dig4
            this.dig4.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dig4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dig4.Location = new System.Drawing.Point(263, 136);
            this.dig4.Name = "dig4";
            this.dig4.Size = new System.Drawing.Size(16, 16);
            this.dig4.TabIndex = 639;

            // ph6
            this.ph6.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ph6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ph6.Location = new System.Drawing.Point(243, 94);
            this.ph6.Name = "ph6";
            this.ph6.Size = new System.Drawing.Size(16, 16);
            this.ph6.TabIndex = 640;

            // cw4
            this.cw4.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cw4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cw4.Location = new System.Drawing.Point(263, 115);
            this.cw4.Name = "cw4";
            this.cw4.Size = new System.Drawing.Size(16, 16);
            this.cw4.TabIndex = 638;

            // dig6
            this.dig6.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dig6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dig6.Location = new System.Drawing.Point(243, 136);
            this.dig6.Name = "dig6";
            this.dig6.Size = new System.Drawing.Size(16, 16);
            this.dig6.TabIndex = 639;

            // ph10
            this.ph10.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ph10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ph10.Location = new System.Drawing.Point(223, 94);
            this.ph10.Name = "ph10";
            this.ph10.Size = new System.Drawing.Size(16, 16);
            this.ph10.TabIndex = 640;

            // cw6
            this.cw6.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cw6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cw6.Location = new System.Drawing.Point(243, 115);
            this.cw6.Name = "cw6";
            this.cw6.Size = new System.Drawing.Size(16, 16);
            this.cw6.TabIndex = 638;

            // dig10
            this.dig10.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dig10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dig10.Location = new System.Drawing.Point(223, 136);
            this.dig10.Name = "dig10";
            this.dig10.Size = new System.Drawing.Size(16, 16);
            this.dig10.TabIndex = 639;

            // ph12
            this.ph12.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ph12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ph12.Location = new System.Drawing.Point(203, 94);
            this.ph12.Name = "ph12";
            this.ph12.Size = new System.Drawing.Size(16, 16);
            this.ph12.TabIndex = 640;

            // cw10
            this.cw10.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cw10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cw10.Location = new System.Drawing.Point(223, 115);
            this.cw10.Name = "cw10";
            this.cw10.Size = new System.Drawing.Size(16, 16);
            this.cw10.TabIndex = 638;

            // dig12
            this.dig12.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dig12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dig12.Location = new System.Drawing.Point(203, 136);
            this.dig12.Name = "dig12";
            this.dig12.Size = new System.Drawing.Size(16, 16);
            this.dig12.TabIndex = 639;

            // ph15
            this.ph15.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ph15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ph15.Location = new System.Drawing.Point(183, 94);
            this.ph15.Name = "ph15";
            this.ph15.Size = new System.Drawing.Size(16, 16);
            this.ph15.TabIndex = 640;

            // cw12
            this.cw12.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cw12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cw12.Location = new System.Drawing.Point(203, 115);
            this.cw12.Name = "cw12";
            this.cw12.Size = new System.Drawing.Size(16, 16);
            this.cw12.TabIndex = 638;

            // dig15
            this.dig15.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dig15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dig15.Location = new System.Drawing.Point(183, 136);
            this.dig15.Name = "dig15";
            this.dig15.Size = new System.Drawing.Size(16, 16);
            this.dig15.TabIndex = 639;

            // ph17
            this.ph17.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ph17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ph17.Location = new System.Drawing.Point(163, 94);
            this.ph17.Name = "ph17";
            this.ph17.Size = new System.Drawing.Size(16, 16);
            this.ph17.TabIndex = 640;

            // cw15
            this.cw15.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cw15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cw15.Location = new System.Drawing.Point(183, 115);
            this.cw15.Name = "cw15";
            this.cw15.Size = new System.Drawing.Size(16, 16);
            this.cw15.TabIndex = 638;

            // dig17
            this.dig17.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dig17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dig17.Location = new System.Drawing.Point(163, 136);
            this.dig17.Name = "dig17";
            this.dig17.Size = new System.Drawing.Size(16, 16);
            this.dig17.TabIndex = 639;

            // ph20
            this.ph20.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ph20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ph20.Location = new System.Drawing.Point(143, 94);
            this.ph20.Name = "ph20";
            this.ph20.Size = new System.Drawing.Size(16, 16);
            this.ph20.TabIndex = 640;

            // cw17
            this.cw17.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cw17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cw17.Location = new System.Drawing.Point(163, 115);
            this.cw17.Name = "cw17";
            this.cw17.Size = new System.Drawing.Size(16, 16);
            this.cw17.TabIndex = 638;

            // dig20
            this.dig20.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dig20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dig20.Location = new System.Drawing.Point(143, 136);
            this.dig20.Name = "dig20";
            this.dig20.Size = new System.Drawing.Size(16, 16);
            this.dig20.TabIndex = 639;

            // ph30
            this.ph30.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ph30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ph30.Location = new System.Drawing.Point(123, 94);
            this.ph30.Name = "ph30";
            this.ph30.Size = new System.Drawing.Size(16, 16);
            this.ph30.TabIndex = 640;

            // cw20
            this.cw20.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cw20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cw20.Location = new System.Drawing.Point(143, 115);
            this.cw20.Name = "cw20";
            this.cw20.Size = new System.Drawing.Size(16, 16);
            this.cw20.TabIndex = 638;

            // dig30
            this.dig30.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dig30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dig30.Location = new System.Drawing.Point(123, 136);
            this.dig30.Name = "dig30";
            this.dig30.Size = new System.Drawing.Size(16, 16);
            this.dig30.TabIndex = 639;

            // ph40
            this.ph40.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ph40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ph40.Location = new System.Drawing.Point(103, 94);
            this.ph40.Name = "ph40";
            this.ph40.Size = new System.Drawing.Size(16, 16);
            this.ph40.TabIndex = 640;

            // cw30
            this.cw30.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cw30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cw30.Location = new System.Drawing.Point(123, 115);
            this.cw30.Name = "cw30";
            this.cw30.Size = new System.Drawing.Size(16, 16);
            this.cw30.TabIndex = 638;

            // dig40
            this.dig40.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dig40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dig40.Location = new System.Drawing.Point(103, 136);
            this.dig40.Name = "dig40";
            this.dig40.Size = new System.Drawing.Size(16, 16);
            this.dig40.TabIndex = 639;

            // ph60
            this.ph60.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ph60.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ph60.Location = new System.Drawing.Point(83, 94);
            this.ph60.Name = "ph60";
            this.ph60.Size = new System.Drawing.Size(16, 16);
            this.ph60.TabIndex = 640;

            // cw40
            this.cw40.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cw40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cw40.Location = new System.Drawing.Point(103, 115);
            this.cw40.Name = "cw40";
            this.cw40.Size = new System.Drawing.Size(16, 16);
            this.cw40.TabIndex = 638;

            // dig60
            this.dig60.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dig60.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dig60.Location = new System.Drawing.Point(83, 136);
            this.dig60.Name = "dig60";
            this.dig60.Size = new System.Drawing.Size(16, 16);
            this.dig60.TabIndex = 639;

            // ph80
            this.ph80.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ph80.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ph80.Location = new System.Drawing.Point(63, 94);
            this.ph80.Name = "ph80";
            this.ph80.Size = new System.Drawing.Size(16, 16);
            this.ph80.TabIndex = 640;

            // cw60
            this.cw60.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cw60.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cw60.Location = new System.Drawing.Point(83, 115);
            this.cw60.Name = "cw60";
            this.cw60.Size = new System.Drawing.Size(16, 16);
            this.cw60.TabIndex = 638;

            // dig80
            this.dig80.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dig80.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dig80.Location = new System.Drawing.Point(63, 136);
            this.dig80.Name = "dig80";
            this.dig80.Size = new System.Drawing.Size(16, 16);
            this.dig80.TabIndex = 639;

            // label5
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular,
                                                      System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(4, 134);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 17);
            this.label5.TabIndex = 640;
            this.label5.Tag = "IgnoreFontSize";
            this.label5.Text = "DIG:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // cw80
            this.cw80.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cw80.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cw80.Location = new System.Drawing.Point(63, 115);
            this.cw80.Name = "cw80";
            this.cw80.Size = new System.Drawing.Size(16, 16);
            this.cw80.TabIndex = 638;

            // label4
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular,
                                                      System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(4, 114);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 17);
            this.label4.TabIndex = 639;
            this.label4.Tag = "IgnoreFontSize";
            this.label4.Text = "CW:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // label3
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular,
                                                      System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(4, 94);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 17);
            this.label3.TabIndex = 638;
            this.label3.Tag = "IgnoreFontSize";
            this.label3.Text = "PH:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // ph160
            this.ph160.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ph160.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ph160.Location = new System.Drawing.Point(43, 94);
            this.ph160.Name = "ph160";
            this.ph160.Size = new System.Drawing.Size(16, 16);
            this.ph160.TabIndex = 637;

            // dig160
            this.dig160.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dig160.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dig160.Location = new System.Drawing.Point(43, 136);
            this.dig160.Name = "dig160";
            this.dig160.Size = new System.Drawing.Size(16, 16);
            this.dig160.TabIndex = 636;

            // cw160
            this.cw160.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cw160.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cw160.Location = new System.Drawing.Point(43, 115);
            this.cw160.Name = "cw160";
            this.cw160.Size = new System.Drawing.Size(16, 16);
            this.cw160.TabIndex = 635;

            // labelContestOutOfDate
            this.labelContestOutOfDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelContestOutOfDate.BackColor = System.Drawing.Color.Maroon;
            this.labelContestOutOfDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Bold,
                                                                     System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelContestOutOfDate.Location = new System.Drawing.Point(31, 29);
            this.labelContestOutOfDate.Margin = new System.Windows.Forms.Padding(0);
            this.labelContestOutOfDate.Name = "labelContestOutOfDate";
            this.labelContestOutOfDate.Size = new System.Drawing.Size(266, 37);
            this.labelContestOutOfDate.TabIndex = 630;
            this.labelContestOutOfDate.Tag = "IgnoreFontSize";
            this.labelContestOutOfDate.Text = "Contest is out of date";
            this.labelContestOutOfDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelContestOutOfDate.Visible = false;

            // labelNewCountry
            this.labelNewCountry.BackColor = System.Drawing.Color.Gray;
            this.labelNewCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Bold,
                                                               System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelNewCountry.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelNewCountry.Location = new System.Drawing.Point(18, 50);
            this.labelNewCountry.Margin = new System.Windows.Forms.Padding(0);
            this.labelNewCountry.Name = "labelNewCountry";
            this.labelNewCountry.Size = new System.Drawing.Size(130, 20);
            this.labelNewCountry.TabIndex = 634;
            this.labelNewCountry.Tag = "IgnoreFontSize";
            this.labelNewCountry.Text = "NEW COUNTRY";
            this.labelNewCountry.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // labelNewMode
            this.labelNewMode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.labelNewMode.BackColor = System.Drawing.Color.Gray;
            this.labelNewMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Bold,
                                                            System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelNewMode.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelNewMode.Location = new System.Drawing.Point(184, 50);
            this.labelNewMode.Margin = new System.Windows.Forms.Padding(0);
            this.labelNewMode.Name = "labelNewMode";
            this.labelNewMode.Size = new System.Drawing.Size(130, 20);
            this.labelNewMode.TabIndex = 633;
            this.labelNewMode.Tag = "IgnoreFontSize";
            this.labelNewMode.Text = "NEW MODE";
            this.labelNewMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // labelNewBand
            this.labelNewBand.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.labelNewBand.BackColor = System.Drawing.Color.Gray;
            this.labelNewBand.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Bold,
                                                            System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelNewBand.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);

            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
