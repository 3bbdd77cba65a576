using InternetTimeAsyncNet472;
using LANG;
using System;
using System.Windows.Forms;

namespace SET_NTP_TIME
{
    /// <summary>
    /// The main window. Sync asks the server in the config for the time, sets the clock when
    /// "Set the system clock" is checked, and shows the answer and the offset. Program's switches
    /// do the rest: autoSync syncs at start and then closes, unless background is set too;
    /// background keeps the window hidden in the tray and syncs every hour; autoClick presses Sync
    /// at start.
    /// </summary>
    public partial class Form1 : BaseForm
    {
        private const string sect = "NTP";
        // NtpSync.SyncAsync's default server.
        private const string defaultServer = "pool.ntp.org";

        private NtpSync ntp;

        public Form1()
        {
            // Only exceptions raised in the message loop reach the handler: this constructor runs
            // before Application.Run, so what it raises while the window is built is not caught there.
            System.Windows.Forms.Application.ThreadException += Program.Application_ThreadException;
            initProgram();
            InitializeComponent();
            AfterInit(components);

            ntp = new NtpSync(Lang.getText(this, "noReply", "No reply from the NTP server"),
                              Lang.getText(this, "setTimeError", "The system clock could not be set, error: "),
                              Lang.getText(this, "syncOk", "The clock is synchronised"));
            ntp.OnEnd += Ntp_OnEnd;

            xTextServer.Text = Config.ReadValue(sect, "server", defaultServer);
            xCheckBoxSetTime.Checked = Config.ReadBoolValue(sect, "setSystemTime", true);
            notifyIcon1.Icon = Icon;
            notifyIcon1.Visible = Program.background;
        }

        /// <summary>
        /// INIT, Config, Log and Lang, set up as the other programs of the suite do.
        /// </summary>
        private static void initProgram()
        {
            INIT.AllowSaveFormSize = true;
            INIT.USELogs = true;
            INIT.USEConfig = true;
            INIT.IsConfigEncrypted = false;
            INIT.AllowConfigNotEncrypted = true;
            INIT.preventMultiRuns = false;

            Log.logSubFolder = "LOGS\\LOG_SET_NTP_TIME";

            Config.FileName = "CONFIGS\\Config_SET_NTP_TIME.ini";
            Config.ifBadFileName1 = "Config_SET_NTP_TIME.ini";
            Config.ifBadFileName2 = "";

            Log.Add("\r\n");
            INIT.INITIALIZE();

            Lang.subFolder = "LANGUAGES\\SET_NTP_TIME\\";
            Lang.LOAD(internalLangConvertType.EN);
            if (!Lang.isBuildInLanguage && "pl-PL".Equals(Lang.currentLanguage, StringComparison.OrdinalIgnoreCase))
                Lang.langConvertType = internalLangConvertType.LangTranslateFromPL;
            else if (!string.IsNullOrEmpty(Lang.currentLanguage))
                Lang.langConvertType = internalLangConvertType.LangTranslateFromEN;

            MessageBox.AddMessagesToLog = true;
            MessageBox.CustomBoxesEnable = true;
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            if (Program.background)
            {
                Hide();
                timerHourly.Start();
                Log.Add("BACKGROUND: SYNC EVERY " + (timerHourly.Interval / 60000) + " MIN");
            }
            // Called directly, as a hidden button does not take PerformClick.
            if (Program.autoSync || Program.autoClick)
                xButtonSync_Click(this, EventArgs.Empty);
        }

        private async void xButtonSync_Click(object sender, EventArgs e)
        {
            xButtonSync.Enabled = false;
            xLabelInfo.Text = Lang.getText(this, "syncing", "Asking the server...");
            xLabelOffset.Text = "";
            Config.WriteValue(sect, "server", xTextServer.Text.Trim());
            await ntp.SyncAsync(xTextServer.Text.Trim(), 2000, xCheckBoxSetTime.Checked);
            xButtonSync.Enabled = true;
        }

        private void Ntp_OnEnd(object sender, NtpResultEventArgs e)
        {
            string offset = e.Offset.HasValue ? e.Offset.Value.TotalSeconds.ToString("+0.000;-0.000") + " s" : "-";
            xLabelInfo.Text = e.Info;
            // The engine gives the same text whether or not it set the clock.
            if (e.Success && !xCheckBoxSetTime.Checked)
                xLabelInfo.Text = Lang.getText(this, "offsetOnly", "Time read, the system clock is left as it is");
            xLabelOffset.Text = Lang.getText(this, "offset", "Offset:") + " " + offset;
            Log.Add("NTP " + xTextServer.Text + ": " + xLabelInfo.Text + " OFFSET: " + offset);

            if (Program.autoSync && !Program.background)
                Close();
        }

        private void xCheckBoxSetTime_CheckedChanged(object sender, EventArgs e)
        {
            Config.WriteValue(sect, "setSystemTime", xCheckBoxSetTime.Checked);
        }

        private void timerHourly_Tick(object sender, EventArgs e)
        {
            xButtonSync_Click(this, EventArgs.Empty);
        }

        private void showToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
            BringToFront();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            notifyIcon1.Visible = false;
            INIT.UNLOAD();
        }
    }
}
