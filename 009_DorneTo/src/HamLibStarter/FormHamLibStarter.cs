using DorneTo.TRX_CONFIG.HAMLIB;
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace HamLibStarter
{
    /// <summary>
    /// The main window, titled "HamlibStarter" so that a second instance finds it. At start it
    /// runs the jobs of Program.parameter: none starts the Hamlib server with the saved settings,
    /// FAST_INIT does the same at once without the delay, CONFIG opens the settings. Later
    /// commands (SHOW, CONFIG, NULL, FAST_INIT, CLOSE) come as WM_COPYDATA strings from a second
    /// instance or from the rig program.
    /// </summary>
    public partial class FormHamLibStarter : MyFormBase
    {
        HamLibServerConfig cfg;
        readonly string dataFolder = PROCKI.exePathB + "DATA";
        // A window that the settings keep hidden is hidden at once after its first showing.
        bool allowShow;
        bool errors = false;
        bool configMode = false;
        int countdown;

        public FormHamLibStarter()
        {
            InitializeComponent();
            LANG.Lang.setLanguage(this, components);
            Text = Program.WINDOW_TITLE;
            labelInfo.Text = labelDelay.Text = "";
            cfg = new HamLibServerConfig(dataFolder);
            allowShow = Program.parameter == "CONFIG" || (Program.parameter != "FAST_INIT" && cfg.winRunShowRunningWindow);
            timerStart.Start();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            this.Icon = Program.Icon;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Hidden after the first showing, the window keeps its handle for the commands.
            if (!allowShow)
                BeginInvoke(new Action(() => { if (!allowShow) Hide(); }));
        }

        private void showMe()
        {
            allowShow = true;
            Show();
            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Normal;
            Activate();
        }

        private void timerStart_Tick(object sender, EventArgs e)
        {
            timerStart.Stop();
            runCommand(Program.parameter ?? "");
        }

        /// <summary>
        /// NULL, sent by a second instance started with FAST_INIT, does nothing. An empty command
        /// is the start without a switch.
        /// </summary>
        internal void runCommand(string command)
        {
            Log.Add("HAMLIBSTARTER COMMAND: " + command);
            switch (command)
            {
                case "":
                    runJobs(false);
                    break;
                case "FAST_INIT":
                    runJobs(true);
                    break;
                case "SHOW":
                    showMe();
                    break;
                case "CONFIG":
                    configMode = true;
                    showMe();
                    openConfig();
                    break;
                case "CLOSE":
                    new HamLibServerConfig(dataFolder).killServer();
                    Close();
                    break;
            }
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == Program.WM_COPYDATA)
            {
                var cds = (Program.COPYDATASTRUCT)Marshal.PtrToStructure(m.LParam, typeof(Program.COPYDATASTRUCT));
                // The data is valid only during this call: copy it, and run the command after the
                // sender's SendMessage has returned.
                string command = Marshal.PtrToStringUni(cds.lpData, cds.cbData / 2).TrimEnd('\0').Trim().ToUpper();
                BeginInvoke(new Action(() => runCommand(command)));
                m.Result = (IntPtr)1;
                return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Reads the settings again, shows the window if they ask for it and waits the set delay
        /// (not with fast) before startJobs.
        /// </summary>
        private void runJobs(bool fast)
        {
            errors = false;
            labelInfo.Text = labelDelay.Text = "";
            cfg = new HamLibServerConfig(dataFolder);
            if (cfg.winRunShowRunningWindow && !fast)
                showMe();
            if (cfg.winRunDelayBeforeRun && !fast)
            {
                countdown = cfg.winRunDelay;
                showCountdown();
                timerDelay.Start();
                return;
            }
            startJobs();
        }

        private void showCountdown()
        {
            if (cfg.winRunShowDelayTime)
                labelDelay.Text = LANG.Lang.formatText(this, "delay", "Hamlib server starts in {0} s", countdown.ToString());
        }

        private void timerDelay_Tick(object sender, EventArgs e)
        {
            countdown--;
            showCountdown();
            if (countdown > 0)
                return;
            timerDelay.Stop();
            labelDelay.Text = "";
            startJobs();
        }

        private void showInfo(string text)
        {
            Log.Add("HAMLIBSTARTER: " + text);
            if (cfg.winRunShowRunningInfo)
                labelInfo.Text += text + Environment.NewLine;
            Application.DoEvents();
        }

        private void showError(string text)
        {
            errors = true;
            Log.Add("HAMLIBSTARTER ERROR: " + text);
            if (cfg.winRunShowErrors)
                labelInfo.Text += LANG.Lang.ERROR + ": " + text + Environment.NewLine;
        }

        /// <summary>
        /// Kills or keeps a running server, starts the server, then the program set to run after
        /// Hamlib, and closes when there was no error and the settings ask for it.
        /// </summary>
        private void startJobs()
        {
            bool start = true;
            if (string.IsNullOrEmpty(cfg.parameters))
            {
                showError(LANG.Lang.getText(this, "noParameters", "Hamlib server is not configured. Open the configuration."));
                start = false;
            }
            else if (cfg.isServerRunning())
            {
                if (cfg.winRunKillProcessIfExists)
                {
                    showInfo(LANG.Lang.getText(this, "killing", "Hamlib server is running: closing it."));
                    cfg.killServer();
                }
                else
                {
                    showInfo(LANG.Lang.getText(this, "running", "Hamlib server is running already."));
                    start = false;
                }
            }
            if (start)
            {
                showInfo(LANG.Lang.getText(this, "starting", "Starting Hamlib server:") + " " + cfg.libraryFile + " " + cfg.parameters);
                if (cfg.startServer())
                    showInfo(LANG.Lang.getText(this, "started", "Hamlib server is running."));
                else
                    showError(cfg.lastError);
            }
            if (cfg.winRunSoftwareAfterHamlib)
            {
                try
                {
                    if (!File.Exists(cfg.winRunSoftwareAfterHamlibFile))
                        throw new FileNotFoundException(LANG.Lang.getText(this, "noSoftware", "Program to run after Hamlib not found:") + " " + cfg.winRunSoftwareAfterHamlibFile);
                    Process.Start(new ProcessStartInfo(cfg.winRunSoftwareAfterHamlibFile)
                    {
                        UseShellExecute = false,
                        WorkingDirectory = Path.GetDirectoryName(cfg.winRunSoftwareAfterHamlibFile)
                    });
                    showInfo(LANG.Lang.getText(this, "softwareStarted", "Started:") + " " + cfg.winRunSoftwareAfterHamlibFile);
                }
                catch (Exception e)
                {
                    Log.AddException(e);
                    showError(e.Message);
                }
            }
            if (!errors && cfg.winRunCloseAfterJobsDone && !configMode)
                Close();
        }

        private void openConfig()
        {
            using (var f = new FormHamLibServerConfig(dataFolder, -1, this))
                f.ShowDialog(this);
        }

        private void xButtonConfig_Click(object sender, EventArgs e)
        {
            configMode = true;
            openConfig();
        }

        private void xButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
