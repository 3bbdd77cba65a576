// The controls of the logbook window, declared for the designer code of FormLOGS.Designer.cs,
// FormLOGS.BottomPanels.Designer.cs, FormLOGS.EntryPanels.cs, FormLOGS.GridAndMenus.Designer.cs
// and FormLOGS.TimersAndFindPanel.cs.
namespace LOGBOOK
{
    public partial class FormLOGS : BaseForm
    {
        /// <summary>
        /// Components added to this container are disposed together with it, so disposing it also
        /// releases timers and tooltips that were created with it.
        /// </summary>
        private System.ComponentModel.Container components;
        private System.Windows.Forms.Panel panelConfig;
        private System.Windows.Forms.Label labelConfigure;
        private System.Windows.Forms.Panel panelContest;
        private System.Windows.Forms.LinkLabel linkLabelContestMenu;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel phU;
        private System.Windows.Forms.Panel digU;
        private System.Windows.Forms.Panel cwU;
        private System.Windows.Forms.Panel phV;
        private System.Windows.Forms.Panel digV;
        private System.Windows.Forms.Panel cwV;
        private System.Windows.Forms.Panel ph4;
        private System.Windows.Forms.Panel dig4;
        private System.Windows.Forms.Panel ph6;
        private System.Windows.Forms.Panel cw4;
        private System.Windows.Forms.Panel dig6;
        private System.Windows.Forms.Panel ph10;
        private System.Windows.Forms.Panel cw6;
        private System.Windows.Forms.Panel dig10;
        private System.Windows.Forms.Panel ph12;
        private System.Windows.Forms.Panel cw10;
        private System.Windows.Forms.Panel dig12;
        private System.Windows.Forms.Panel ph15;
        private System.Windows.Forms.Panel cw12;
        private System.Windows.Forms.Panel dig15;
        private System.Windows.Forms.Panel ph17;
        private System.Windows.Forms.Panel cw15;
        private System.Windows.Forms.Panel dig17;
        private System.Windows.Forms.Panel ph20;
        private System.Windows.Forms.Panel cw17;
        private System.Windows.Forms.Panel dig20;
        private System.Windows.Forms.Panel ph30;
        private System.Windows.Forms.Panel cw20;
        private System.Windows.Forms.Panel dig30;
        private System.Windows.Forms.Panel ph40;
        private System.Windows.Forms.Panel cw30;
        private System.Windows.Forms.Panel dig40;
        private System.Windows.Forms.Panel ph60;
        private System.Windows.Forms.Panel cw40;
        private System.Windows.Forms.Panel dig60;
        private System.Windows.Forms.Panel ph80;
        private System.Windows.Forms.Panel cw60;
        private System.Windows.Forms.Panel dig80;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel cw80;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel ph160;
        private System.Windows.Forms.Panel dig160;
        private System.Windows.Forms.Panel cw160;
        private System.Windows.Forms.Label labelContestOutOfDate;
        private System.Windows.Forms.Label labelNewCountry;
        private System.Windows.Forms.Label labelNewMode;
        private System.Windows.Forms.Label labelNewBand;
        private System.Windows.Forms.Label labelNewCallsign;
        private System.Windows.Forms.Label labelContestDates;
        private System.Windows.Forms.ListBox listBoxAutoComplete;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.LinkLabel linkLabelUpdateAvailable;
        private System.Windows.Forms.Label labelUdpStats;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripUDP;
        private System.Windows.Forms.ToolStripMenuItem configureWSJTXJTDXUDPClientToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configureOpenHamClockParametersToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem23;
        private System.Windows.Forms.ToolStripMenuItem openUDPHubToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openOpenHamClockWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moreInfoAboutUDPHubwebPageToolStripMenuItem;
        private System.Windows.Forms.Label labelBackgroundError;
        private System.Windows.Forms.Panel panelQRZ;
        private XButton xButtonStopBackground;
        private System.Windows.Forms.Label labelBackgroundProcessName;
        private XProgressBar progressBarQRZ;
        private System.Windows.Forms.Label labelFillError;
        private System.Windows.Forms.Label labelGridCounter;
        private System.Windows.Forms.LinkLabel linkLabelAbout;
        private System.Windows.Forms.Label labelLoading;
        private System.Windows.Forms.Panel panelA10;
        private System.Windows.Forms.Label labelTime;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripBigImage;
        private System.Windows.Forms.ToolStripMenuItem showPictureInNewWindowToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem showQRZDataInNewWindowToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem savePictureToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem callSignOnImage;
        private System.Windows.Forms.ToolStripMenuItem dateTimeOnImage;
        private System.Windows.Forms.ToolStripMenuItem dateTimeOverImage;
        private System.Windows.Forms.ToolStripMenuItem drawBackgroundOnImage;
        private System.Windows.Forms.Panel panelSP;
        private System.Windows.Forms.Panel panelCluster;
        private System.Windows.Forms.Label labelWorkingBefore;
        private XButton xButtonWorkedBefore;
        private XButton xButtonUnlockClusters;
        private XButton xButtonMyLogbook;
        private DarkComboBox clusterList;
        private XButton buttonRefresh;
        private XButton buttonClearFilter;
        private XButton buttonFilter;
        private System.Windows.Forms.Panel panelPOTA;
        private XRadioButton radioButtonSpots;
        private XRadioButton radioButtonActivations;
        private System.Windows.Forms.Label labelNotLoaded;
        private System.Windows.Forms.Panel panelA0;
        private System.Windows.Forms.Panel panelA4;
        private XText textBoxMyComments;
        private XText textBoxMySect;
        private XText textBoxMyPark;
        private XText textBoxMyRef;
        private XText textBoxMySummit;
        private System.Windows.Forms.Label labelMyPark;
        private System.Windows.Forms.Label labelMySummit;
        private System.Windows.Forms.Label labelMyReference;
        private System.Windows.Forms.Label labelMySection;
        private System.Windows.Forms.Label labelMyComments;
        private System.Windows.Forms.Panel panelA5;
        private System.Windows.Forms.LinkLabel linkLabelUpdateFromTRX;
        private XButton xButtonSaveDefs;
        private XButton xButtonMenu;
        private XButton xButtonClearDefaults;
        private XButton xButtonExport;
        private System.Windows.Forms.Label labelLogBookEmpty;
        private XButton xButtonUpdateNow;
        private System.Windows.Forms.Panel panelA3;
        private System.Windows.Forms.Label labelSaveErr;
        private System.Windows.Forms.Label labelDuplicated;
        private System.Windows.Forms.Label labelM1;
        private System.Windows.Forms.Label labelSaveOk;
        private System.Windows.Forms.Label labelB1;
        private System.Windows.Forms.Label labelF1;
        private XText textBoxPower;
        private XText textBoxMyCallSign;
        private DarkComboBox comboBoxBand;
        private XText textBoxFrequency;
        private DarkComboBox comboBoxMode;
        private XText xTextMyGrid;
        private System.Windows.Forms.Label labelMyCallsign;
        private System.Windows.Forms.Label labelBand;
        private System.Windows.Forms.Label labelMode;
        private System.Windows.Forms.Label labelFrequency;
        private XButton xButtonSave;
        private System.Windows.Forms.Label labelPower;
        private System.Windows.Forms.Label labelW;
        private System.Windows.Forms.Label labelMyGrid;
        private XButton xButtonClearFreq;
        private System.Windows.Forms.Label labelTkHz;
        private XButton xButtonClearAll;
        private System.Windows.Forms.Panel panelA2;
        private System.Windows.Forms.PictureBox pictureBoxInfo;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripPictureInfo;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setSolarActivityToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem22;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hideToolStripMenuItem;
        private XText textBoxTRef;
        private System.Windows.Forms.Label labelTheirReference;
        private System.Windows.Forms.Label labelUDPError;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private XText xTextTQTH;
        private System.Windows.Forms.Button buttonCfg;
        private XText textBoxTPark;
        private XText textBoxRstSend;
        private XText textBoxTSummit;
        private XText textBoxRstRec;
        private System.Windows.Forms.Label labelTemplate;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripProgram;
        private XText xTextTGrid;
        private System.Windows.Forms.Label labelRstS;
        private System.Windows.Forms.Label labelRstR;
        private System.Windows.Forms.Label labelTheirGrid;
        private System.Windows.Forms.Label labelRstSend;
        private System.Windows.Forms.Label labelTheirPark;
        private System.Windows.Forms.Label labelTheirSummit;
        private XText textBoxTSect;
        private System.Windows.Forms.Label labelTheirSection;
        private System.Windows.Forms.Panel panelA1;
        private System.Windows.Forms.Button buttonInfo;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripRecord;
        private System.Windows.Forms.ToolStripMenuItem startRecordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopRecordToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem16;
        private System.Windows.Forms.ToolStripMenuItem offRecordingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem onRecordingToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem18;
        private System.Windows.Forms.ToolStripMenuItem configureToolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem17;
        private System.Windows.Forms.ToolStripMenuItem offRecordLoopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showErrorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem turnOffRecToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statusToolStripMenuItem;
        private System.Windows.Forms.Button buttonWineRefresh;
        private System.Windows.Forms.Button buttonDateNow;
        private XButton xButtonQRZ;
        private System.Windows.Forms.Button buttonDateNowAndTicks;
        private System.Windows.Forms.Button buttonRec;
        private XText textBoxCallSign;
        private XText textBoxDateTime;
        private System.Windows.Forms.Label labelDateTime;
        private System.Windows.Forms.Label labelQRZLoading;
        private System.Windows.Forms.Label labelNoQRZdata;
        private XText xTextEmail;
        private XText textBoxQRZName;
        private XText textBoxTComments;
        private XText textBoxQRZCountry;
        private System.Windows.Forms.Label labelEmail;
        private System.Windows.Forms.Label labelTheirComments;
        private System.Windows.Forms.Label labelCountry;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelUTC;
        private System.Windows.Forms.Panel panelQRZflag;
        private System.Windows.Forms.Panel panelQRZNowFlag;
        private System.Windows.Forms.Label labelLogBookName;
        private System.Windows.Forms.Label labelTheirCallsign;
        private XButton buttonQueryQRZ1;
        private XButton buttonDist;
        /// <summary>
        /// Internal rather than private, so other classes in the assembly can reach the grid
        /// directly.
        /// </summary>
        internal System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn c0;
        private System.Windows.Forms.DataGridViewTextBoxColumn c1;
        private System.Windows.Forms.DataGridViewTextBoxColumn c2;
        private System.Windows.Forms.DataGridViewTextBoxColumn c3;
        private System.Windows.Forms.DataGridViewTextBoxColumn c4;
        private System.Windows.Forms.DataGridViewTextBoxColumn c5;
        /// <summary>
        /// This is the only image column in the grid, and its cells take Image values rather than
        /// text.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn c6;
        private System.Windows.Forms.DataGridViewTextBoxColumn c7;
        private System.Windows.Forms.DataGridViewTextBoxColumn c8;
        private System.Windows.Forms.DataGridViewTextBoxColumn c9;
        private System.Windows.Forms.DataGridViewTextBoxColumn c10;
        private System.Windows.Forms.DataGridViewTextBoxColumn c11;
        /// <summary>
        /// C12 is capitalised, unlike c0 to c11. C# names are case-sensitive, so code referring to
        /// this column must use C12 as written.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn C12;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripQRZ;
        private System.Windows.Forms.ToolStripMenuItem toolStripQueryQRZ;
        private System.Windows.Forms.ToolStripMenuItem getDataFromQRZWebPageforFreeAccountsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMoreQrzInfo;
        private System.Windows.Forms.ToolStripMenuItem toolStripAutoQRZ;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem configureToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openCallSignInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem shareASpotOnTelnetClusterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shareASpotToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItemPrzerwa;
        private System.Windows.Forms.ToolStripMenuItem copyCallSignToClipboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyFrequencyToClipboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendEmailsWithQSLToolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItemCopyPaste;
        private System.Windows.Forms.ToolStripMenuItem copyCellcurrentValueToClipboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyRowToClipboardcsvToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyAllRowsToClipboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyAllRowsToClipboardcsvToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem workingBeforeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showInQRZcomToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem printLogBookToolStripMenuItem;
        /// <summary>
        /// System.Windows.Forms timers raise Tick on the UI thread, so their handlers can touch
        /// controls directly. A long-running handler also blocks the window for as long as it runs.
        /// </summary>
        private System.Windows.Forms.Timer timerStart;
        /// <summary>
        /// DoWork of a BackgroundWorker runs on a thread-pool thread, where controls must not be
        /// touched. ProgressChanged and RunWorkerCompleted come back on the thread that called
        /// RunWorkerAsync.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorkerPOTA;
        private System.ComponentModel.BackgroundWorker backgroundWorkerQRZ;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Timer timerHideSavedLabel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripMenu;
        private System.Windows.Forms.ToolStripMenuItem importDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem cWToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem shareASpotOnTelnetClusterToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem shareASpotToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem sendEmailsWithQSLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadQSOFromQRZToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem15;
        private System.Windows.Forms.ToolStripMenuItem sendLogBookToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem showDistanceOnMapToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showOnMapToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showPSKToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem propagationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showBandTableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openHamClockToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem automaticRefreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetBackgroundTasksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showPictureInNewWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showQRZDataInNewWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem runNTPTimeSyncNowToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem statisticsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showCountriesStatisticsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showStatisticsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem24;
        private System.Windows.Forms.ToolStripMenuItem showPreviousQSOInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configureToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem windowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cascadeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tileVerticalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tileHorizontalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem centerAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreLastLocationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem alwaysOnTopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showHideRigAndLogBookTogetherToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem suggestedWindowsPositionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OnlineHelpToolStripMenuItem;
        private System.Windows.Forms.Timer timerQRZLOTW;
        private System.Windows.Forms.Timer timerAutoRefresh;
        private System.ComponentModel.BackgroundWorker backgroundWorkerSendToQRZ;
        private System.ComponentModel.BackgroundWorker backgroundWorkerCheckUpdates;
        private System.Windows.Forms.Timer timerUpdates;
        private System.Windows.Forms.ToolTip toolTipBIG;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripListHeader;
        private System.Windows.Forms.ToolStripMenuItem editColumnsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem hideColumnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showAllCloumnsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem orderColumnsByDefaultToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetColumnWidthsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setDefaultSortsToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripRST;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemR0;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemR1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemR2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemR3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemR4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemR5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemR6;
        private System.Windows.Forms.Timer timerClock;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTelnet;
        private System.Windows.Forms.ToolStripMenuItem refreshStatusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearBufferToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getDXListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shareATelnetSpotToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem shareASpotToolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem stopAllClustersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startAllClustersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configureClusterToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem clustersListToolStripMenuItem;
        private System.Windows.Forms.Timer timerTelnetHelper;
        private System.Windows.Forms.Timer timercoffe;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripContest;
        private System.Windows.Forms.ToolStripMenuItem changeContestToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem19;
        private System.Windows.Forms.ToolStripMenuItem endContestToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem20;
        private System.Windows.Forms.ToolStripMenuItem showBandsStatisticsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showCountriesStatisticsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem refreshStaticticsPanelToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem25;
        private System.Windows.Forms.ToolStripMenuItem showPreviousQSOInfoToolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem21;
        private System.Windows.Forms.ToolStripMenuItem programConfigurationToolStripMenuItem;
        private System.ComponentModel.BackgroundWorker backgroundWorkerINITParks;
        private System.Windows.Forms.ToolTip toolTipSmall;
        private System.Windows.Forms.Panel panelFind;
        private XButton xButtonFindNext;
        private XText xTextFind;
        private XButton xButtonCloseFind;
        private System.ComponentModel.BackgroundWorker backgroundWorkerSolarInfo;
        private System.Windows.Forms.Timer timerUDP;
        private System.Windows.Forms.Label labelGridErrors;
    }
}

namespace LOGBOOK
{
    // The logbook window's state, its options and the Windows calls it makes.
    public partial class FormLOGS
    {
        /// <summary>
        /// The members take the default values 0 through 10 in declared order. Inserting or
        /// reordering members changes the numbers of those that follow, so any integer that is
        /// stored and later cast back would then map to a different member.
        /// </summary>
        public enum currentGridType { LogBook, printLogbook, potaSpot, potaAct, sotaSpot, sotaAct, WWFF, dxsummit, dxIz3mez, DXCluster, dxHeat }

        /// <summary>
        /// At most this many autocomplete suggestions.
        /// </summary>
        private const int MAX_RESULTS = 100;
        /// <summary>
        /// The scheduled uploads are counted in minutes.
        /// </summary>
        private const int BaseIntervalMs = 60000;
        /// <summary>
        /// Time limit of one spot list download.
        /// </summary>
        private const int TIMEOUT_MSEC = 15000;

        /// <summary>
        /// Window message that turns repainting of a window off (wParam false) or back on (wParam
        /// true). Every "off" needs a matching "on", or the window stops painting.
        /// </summary>
        private const int WM_SETREDRAW = 0x000B;
        /// <summary>
        /// When passed as hWndInsertAfter to SetWindowPos, a zero handle places the window at the
        /// top of the Z order.
        /// </summary>
        public static readonly System.IntPtr HWND_TOP = System.IntPtr.Zero;
        /// <summary>
        /// Values of the uiFlags argument of GetGuiResources. 0 counts the GDI objects a process
        /// holds and 1 counts its USER objects.
        /// </summary>
        private const int GR_GDIOBJECTS = 0, GR_USEROBJECTS = 1;

        /// <summary>
        /// The bool wParam is marshalled as a 4-byte integer, 0 or 1, which is what WM_SETREDRAW
        /// expects. The meaning of the return value depends on the message sent.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int SendMessage(System.IntPtr hWnd, int wMsg, bool wParam, int lParam);
        /// <summary>
        /// hWndInsertAfter takes either a window handle or a special value such as HWND_TOP. The
        /// position and size arguments are in pixels.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool SetWindowPos(System.IntPtr hWnd, System.IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
        /// <summary>
        /// Returns the count of GUI objects that the given process holds, and 0 if the call fails,
        /// so a 0 here does not prove the process holds no objects.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int GetGuiResources(System.IntPtr hProcess, int uiFlags);

        public DorneTo.LOGBOOK.LogBook book;
        internal DorneTo.Form1_RIG f;
        internal DorneTo.LOGBOOK.filtered fil;
        internal DorneTo.LOGBOOK.gridHelper dgh = new DorneTo.LOGBOOK.gridHelper(8);

        /// <summary>
        /// Static, so one value is shared by every FormLOGS instance. Before any window has been
        /// shown, the starting values read as closed and hidden.
        /// </summary>
        public static bool isClosed = true;
        public static bool isVisible = false;
        public System.Windows.Forms.FormWindowState oldState = System.Windows.Forms.FormWindowState.Normal;
        public bool showCFG = false;

        /// <summary>
        /// Starts true, so any check of this flag treats the form as still loading until something
        /// sets it to false.
        /// </summary>
        private bool loading = true;
        private bool haveChildern = false;

        // QRZ lookup queue and its state
        private System.Collections.Generic.List<DorneTo.LOGBOOK.queue> kolejka = new System.Collections.Generic.List<DorneTo.LOGBOOK.queue>();
        /// <summary>
        /// Readonly, so every lock statement on it always locks the same instance.
        /// </summary>
        private readonly object _lock = new object();
        /// <summary>
        /// An empty string means no query has been made yet.
        /// </summary>
        private string lastCallSignQuery = "";
        private bool backgroundQRZEnabled = false, qrzInProgress = false, inProgresQRZ = false, queryCompleted = false;
        // free QRZ web page lookups (FormEditLogRow)
        public bool autoFetchEnabled = true;
        /// <summary>
        /// DateTime.MinValue stands for "not set". Subtracting it from the current time gives a
        /// span of about two thousand years, so any elapsed-time test against it passes.
        /// </summary>
        public System.DateTime autoFetchDisabledAt = System.DateTime.MinValue;
        public bool warnedThisSession = false;
        /// <summary>
        /// Holds one time stamp per entry. It starts empty.
        /// </summary>
        private System.Collections.Generic.List<System.DateTime> qrzWebRequests = new System.Collections.Generic.List<System.DateTime>();

        // spot lists
        private readonly object dxLock = new object();
        private string html = "";
        private int workingIndex = 0;
        private System.Collections.Generic.List<int> workingIndexex = new System.Collections.Generic.List<int>();
        /// <summary>
        /// Null until a source is created. A CancellationTokenSource is IDisposable, so a replaced
        /// one should be disposed.
        /// </summary>
        private System.Threading.CancellationTokenSource ctsPota;
        private string lastExceptionPota = "";
        private int telnetHelperCntr = 0;
        private string updateString = "";

        // grid
        private currentGridType gridType = currentGridType.LogBook, lastGridType = currentGridType.LogBook, layoutType = currentGridType.LogBook;
        private bool layoutLoaded = false;
        /// <summary>
        /// -1 is also the SelectedIndex a ComboBox reports when nothing is selected, so the first
        /// real selection always differs from this value.
        /// </summary>
        private int prevComboBoxSelectListTypeIndex = -1;
        /// <summary>
        /// OrdinalIgnoreCase makes keys that differ only in letter case, such as "abc" and "ABC",
        /// share one entry. It compares without culture rules, so results do not change with the
        /// user's locale.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, int> czyDuplikat = new System.Collections.Generic.Dictionary<string, int>(System.StringComparer.OrdinalIgnoreCase);
        private bool findFlagByCall = false, inCell = false, inChange = false, filterWorkingBefore = false, rowsErrors = false;
        private string rowsErrorText = "";
        private System.Exception fillGridErr;
        /// <summary>
        /// -1 stands for "none". It is not a valid Rows or Columns index, so each of these must be
        /// checked before it is used to index the grid.
        /// </summary>
        private int rowIndex = -1, colIndex = -1, headerColumIndex = -1, findIndex = -1;
        private string copyPasteText = "";
        /// <summary>
        /// Starts at -1, which C# allows as a cast even when no member has that value. A first
        /// comparison against any LedType member whose value is not -1 therefore always reports a
        /// change.
        /// </summary>
        private DorneTo.LOGBOOK.LedType lastBGid = (DorneTo.LOGBOOK.LedType)(-1);

        // worked before and contest counts
        private System.Collections.Generic.Dictionary<string, string> workingBefore = new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// These three use the default comparer, so their keys are case-sensitive, unlike
        /// workingBefore and czyDuplikat. "20m" and "20M" would count as two separate bands.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, int> bandsPH = new System.Collections.Generic.Dictionary<string, int>(),
            bandsCW = new System.Collections.Generic.Dictionary<string, int>(), bandsDIG = new System.Collections.Generic.Dictionary<string, int>();
        /// <summary>
        /// The name endings of the contest panel's band squares, in the order of template.bands.
        /// </summary>
        private readonly string[] contextBandsPanels = { "160", "80", "60", "40", "30", "20", "17", "15", "12", "10", "6", "4", "V", "U" };

        // form
        private bool inRes = false, inAct = false, inIMG = false, loadedPICTURE = false, loadingProgramsData_isInit = false;
        private bool gdiWarnLogged = false, gdiAlertShown = false;
        /// <summary>
        /// All three start empty rather than null, so string methods can be called on them before
        /// the first assignment.
        /// </summary>
        private string pictureCallsign = "", otherRegion = "", udperr = "";
        private XText txtCurrent, rstToControl;
        private int myX, myY;
        private int pA0W, pA1W, pA2L, pA2W, pA3L, pA3W, pA4L, pA4W;
        private bool pictureBoxInfoVisible = false, pictureBoxInfoSolar = false;
        /// <summary>
        /// GraphicsPath, Brush, Pen and Font all implement IDisposable. Each one kept in these
        /// fields holds unmanaged GDI+ resources until Dispose is called, and replacing a field
        /// without disposing the old object leaves those resources to the finalizer.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath _pathTime, _pathCallsign;
        private System.Drawing.Brush _brushTime, _brushCallsign, _brushLabelBg, toolTipTextBrush;
        private System.Drawing.Pen _penOutline, toolTipBorderPen;
        private System.Drawing.Font toolTipFont;

        // options (loadSettings/saveSettings, section FormLOGS)
        private bool colorizeDuplicates = true, useFlags = true, fieldMode = false, hidePrograms = false, helpSpelling = false, useEmails = true;
        private bool buttonExportAdif = true, showButtonInfo = true, showButtonInfoAuto = false;
        private int getExtendedQRZAtPictureClick = 0;
        private bool updateFreqFromTRX = true, updateAlsoModeFromTRX = true, checkLastQSODateAndTime = true, advancedWSJTXLogs = false;
        private bool alwaysFocus = true, updateTextBoxDateFromTimer = true;
        public bool mapEnable = false, mapOnGridClick = true, autoShowMap = false, autoShowMapQSODetail = false;
        private bool mapSync = false, mapAlwaysOnTop = false;
        /// <summary>
        /// Assigning a System.Windows.Forms.Timer an Interval below 1 throws, so any interval
        /// derived from this value must stay positive.
        /// </summary>
        private int timerAutorefreshValue = 90;
        private bool useSchedule = false;
        /// <summary>
        /// Measured in minutes at the BaseIntervalMs scale: 15 × 60000 = 900000 ms, which is 15
        /// minutes. The int product overflows once the value passes 35791 minutes, because 35792 ×
        /// 60000 is greater than int.MaxValue.
        /// </summary>
        private int scheduleMinutes = 15;
        private bool useUDP = false, udpAutoSave = true;
        /// <summary>
        /// The loopback address only reaches programs running on the same machine.
        /// </summary>
        private string udpIP = "127.0.0.1";
        /// <summary>
        /// 2237 is the default UDP server port of WSJT-X. The port must lie within 0 to 65535.
        /// </summary>
        private int udpPort = 2237;
    }
}
