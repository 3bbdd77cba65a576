/*
 * Brings the rig controller up and down and handles the form's start and close work. initializeRIG
 * stops the polling timers, clears the old error state and branches on the chosen controller: NONE
 * shows an offline display and drops both engines, HAMLIB drops OmniRig and runs HAMLIB_INIT, and
 * any other value drops Hamlib and runs OMINRIG_INIT. currentRig is the state they share, and each
 * dispose method clears it only when it belongs to that engine. A failed OmniRig start can raise a
 * big error dialog whose Retry starts timerRetry, which calls initializeRIG again. The file also
 * covers first-run setup, the about-box exit path, global-key transmit, blind-mode text, saving
 * settings on close and a UDP listener that moves the frequency in 1000 Hz steps.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using SelvaRa;
using DorneTo.LOGBOOK;
using DorneTo.LOGBOOK.Filter;
using DorneTo.LOGBOOK.IMPORT_EXPORT;
using System.Drawing;
using LOGBOOK;
using DorneTo.TRX_CONFIG;
using DorneTo.RIG_CONTROLLERS;
using DorneTo.RIG_CONTROLLERS.HAMLIB;
using DorneTo.TRX_CONFIG.HAMLIB;
using OmniRig;
using System.Diagnostics;
using hooks;
using DorneTo.KEYBOARD;
using System.Threading.Tasks;
using CyneRel;



namespace DorneTo
{
    public partial class Form1_RIG : BaseForm
    {

        /// <summary>
        /// Builds a fresh Hamlib config and checks it before touching the rig. A bad config only
        /// sets the label and returns, with no rig created. Otherwise it can ask the starter to run
        /// rigctld, replaces any previous Hamlib rig, and starts frequency polling and a 1.5 s
        /// status timer. Any exception stops the new client through DISPOSE_HAMLIBENGINE.
        /// </summary>
        private void HAMLIB_INIT()
        {
            try
            {
                // OmniRig status polling must stay off while a Hamlib rig is current.
                timerOmnirigStatus.Stop();
                xButtonErr.Visible = false;
                cfg = new HamLibCLientConfig();
                labelRig.ForeColor = Color.FromArgb(0xFF, 0xC0, 0xC0);
                // Both fields must be non-empty and both must parse. For example, clientIP
                // "localhost" fails IPAddress.TryParse and port "4532x" fails Int32.TryParse, so
                // only numeric addresses and ports pass.
                if ((String.IsNullOrEmpty(cfg.clientIP) || String.IsNullOrEmpty(cfg.clientPort)) ||
                    (!System.Net.IPAddress.TryParse(cfg.clientIP, out _)) ||
                    (!Int32.TryParse(cfg.clientPort, out _)))
                {
                    labelRig.Text = LANG.Lang.getText(this, "labelRigBadConfig", "Bad Hamlib configuration ...");
                    return;
                }
                labelRig.Text = LANG.Lang.getText(this, labelRig.Name, "Initialize ...");
                // Pumps the message queue so the "Initialize" text paints before the starter and
                // connection steps below.
                Application.DoEvents();
                if (cfg.runHamlibStarter)
                {
                    // FAST_INIT is sent only when no process named rigctld is running, so a daemon
                    // that is already running is left as it is.
                    if (!sprawdzProces("rigctld")) HamlibStarterWndProcs.SendStringCommand("FAST_INIT", true);
                }
                // The previous Hamlib client is stopped before a new one takes its place in
                // currentRig. An OmniRig rig in currentRig is not touched here.
                DISPOSE_HAMLIBENGINE();
                currentRig = new HamlibRigX(cfg);
                labelRig.Text = LANG.Lang.formatText(this, "labelRigConnecting", "Connectting to {0}", String.IsNullOrEmpty(cfg.Alias) ? cfg.clientIP : cfg.Alias);
                skipTimer = 2;
                timerGetFrequency.Start();
                // Any of the three VFO B values selects VFO B. Every other value, including an
                // unknown one, counts as VFO A.
                if ((currentRig.Vfo == RigParamX.PM_VFOB) || (currentRig.Vfo == RigParamX.PM_VFOBB) || (currentRig.Vfo == RigParamX.PM_VFOBA))
                {
                    VFO_A = false;
                }
                else
                {
                    VFO_A = true;
                }
                // The first status check comes 1.5 s after start. After that, statusHamlib sets
                // the interval to 1 s while disconnected and to 10 s once connected with no
                // recorded error.
                timerHamlibStatus.Interval = 1500;
                timerHamlibStatus.Start();
                panelBands.Enabled = true;
            }
            catch 
            {
                // On failure the half-built Hamlib client is stopped, and the label keeps the text
                // it last showed.
                DISPOSE_HAMLIBENGINE();
            }
        }

        /// <summary>
        /// Polls the Hamlib rig, and does nothing when currentRig is not a HamlibRigX. While the
        /// client is neither connected nor connecting, it polls every second and shows the error
        /// button only for a new LastError. It rewrites the label only when the status text
        /// changes.
        /// </summary>
        private void statusHamlib()
        {
            if (currentRig is HamlibRigX)
            {
                HamlibRigX hamlibRigX = (HamlibRigX)currentRig;
                if ((hamlibRigX.Client.ConnectionStatus != HamlibConnectionStatus.CONNECTED) && (hamlibRigX.Client.ConnectionStatus != HamlibConnectionStatus.CONNECTING))
                {
                    timerHamlibStatus.Interval = 1_000;
                    // Shows and logs an error only when LastError differs from the value last seen
                    // and the translated error text differs from lastErrText, so a repeated error
                    // is not logged again.
                    if (lastRigErrorStatus != hamlibRigX.LastError)
                    {
                        lastRigErrorStatus = hamlibRigX.LastError;
                        string Hamlib_Error = LANG.Lang.getText(this, "hamlibError", "Hamlib Err");
                        if (lastErrText != Hamlib_Error)
                        {
                            Log.Add("Hamlib ERR: " + lastRigErrorStatus);
                            lastErrText = Hamlib_Error;
                            labelRig.ForeColor = Color.FromArgb(0xFF, 0xC0, 0xC0);
                            xButtonErr.Text = Hamlib_Error;
                            xButtonErr.Visible = true;
                        }
                    }
                }
                else
                {
                    // A connected state hides the error button and slows polling to 10 s only
                    // while lastRigErrorStatus is empty. initializeRIG clears that field.
                    if (String.IsNullOrEmpty(lastRigErrorStatus))
                    {
                        xButtonErr.Visible = false;
                        // The label turns silver only while badFrequency is below 0x66.
                        if (badFrequency < 0x66) labelRig.ForeColor = Color.Silver;
                        timerHamlibStatus.Interval=10_000;
                    }

                }

                // The label is rebuilt only on a status change, as the alias (or the IP when there
                // is no alias), a space, then the text from hamlibStatus.
                string curStatus = hamlibStatus();
                if (curStatus != lastHamlibStat)
                {
                    lastHamlibStat = curStatus;
                    labelRig.Text =
                        (String.IsNullOrEmpty(cfg.Alias) ? cfg.clientIP : cfg.Alias)
                        + " "
                        + curStatus;
                }
            }

    
        }


        /// <summary>
        /// Runs at whatever interval statusHamlib last set.
        /// </summary>
        private void timerHamlibStatus_Tick(object sender, EventArgs e)
        {
            statusHamlib();
        }

        /// <summary>
        /// Started by Retry in the big error dialog: one more attempt to open the rig.
        /// </summary>
        private void timerRetry_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first, so one Retry click gives exactly one new attempt.
            timerRetry.Stop();
            // first=false makes initializeRIG enable the rig options again before it branches.
            initializeRIG(false);
        }

        /// <summary>
        /// Returns true when at least one running process has this name. GetProcessesByName expects
        /// the name without the .exe extension.
        /// </summary>
        private bool sprawdzProces(string v)
        {
            Process[] procList = Process.GetProcessesByName(v);
            return procList.Length > 0;
        }

        
        /// <summary>
        /// Creates the controller the first time it is needed. It stops all three polling timers so
        /// none fires against the old rig, then starts the selected controller. At the end it
        /// closes the splash screen, holding it open until the stopwatch sw has run for at least 2
        /// s.
        /// </summary>
        private void initializeRIG(bool first = true)
        {
            if (rigController == null) rigController = new RIGsController();
            timerGetFrequency.Stop();
            timerOmnirigStatus.Stop();
            timerHamlibStatus.Stop();

            // Clearing the last error lets statusHamlib report the first error of the new attempt
            // again.
            lastRigErrorStatus = "";
            // A new attempt (e.g. Retry after a failed OmniRig start) starts without the old error.
            rigController.initializeError = false;
            if (!first) showHideOptions(true);
            
            // Resets the label to the frequency panel's position and width. The branches below
            // then move it as each controller needs.
            labelRig.Left = panelFrequency.Left;
            labelRig.Width = panelFrequency.Width;


            switch (rigController.currentRigController)
            {
                // Offline mode spells "OFFLINE" across digits s7 to s1, with s8 and s0 blank. It
                // disables the panels, hides every rig menu item, closes the SWR window and drops
                // both engines.
                case RIG_CONTROLLER.NONE:
                    labelRig.ForeColor = Color.FromArgb(0xFF, 0xC0, 0xC0);
                    s8.Value = " ";
                    s0.Value = " ";
                    s7.Value = "O";
                    s6.Value = "F";
                    s5.Value = "F";
                    s4.Value = "L";
                    s3.Value = "I";
                    s2.Value = "N";
                    s1.Value = "E";


                    sDot.Visible = false;
                    labelRig.Text = LANG.Lang.getText(this, "Offline", "Offline ...");
                    showHideOptions(false);
                    xButtonErr.Visible = false;
                    panelBands.Enabled = false;
                    panelFrequency.Enabled = false;
                    timerOmnirigStatus.Stop();
                    timerHamlibStatus.Stop();

                    ShowTRXPanelToolStripMenuItem.Visible = false;
                    groupBoxIcom.Visible = false;
                    groupBoxYaesu.Visible = false;
                    
                    timerSWR.Enabled = false;
                    selectRig1ToolStripMenuItem.Visible = false;
                    selectRig2ToolStripMenuItem.Visible = false;
                    ShowTRXPanelToolStripMenuItem.Visible = false;
                    showOmnirigDialogToolStripMenuItem.Visible = false;
                    toolStripMenuItem1.Visible = false;
                    // Any exception from closing the SWR window is swallowed, so both engines are
                    // still disposed after it.
                    try
                    {
                        if (SWR != null && !SWR.IsDisposed && SWR.Visible) SWR.Close();
                    }
                    catch
                    { }
                    DISPOSE_OMNIRIGENGINE();
                    DISPOSE_HAMLIBENGINE();

                    break;
                // Hamlib mode hides the OmniRig-only buttons, menus and Icom/Yaesu boxes, drops
                // the OmniRig engine, and then starts the client.
                case RIG_CONTROLLER.HAMLIB:
                    labelRig.ForeColor = Color.FromArgb(0xFF, 0xC0, 0xC0);
                    groupBoxYaesu.Visible = false;
                    groupBoxIcom.Visible = false;
                    setHeight(panelBands);
                    selectRig1ToolStripMenuItem.Visible = false;
                    selectRig2ToolStripMenuItem.Visible = false;
                    showOmnirigDialogToolStripMenuItem.Visible = false;
                    toolStripMenuItem1.Visible = false;
                    xButtonRig1.Visible = false;
                    xButtonRig2.Visible = false;
                    labelRig.Left = xButtonRig1.Left;
                    
                    ShowTRXPanelToolStripMenuItem.Visible = false;
                    showFreq(true);
                    groupBoxIcom.Visible = false;
                    groupBoxYaesu.Visible = false;
                    timerSWR.Enabled = false;
                    // Frequency polling starts here, before HAMLIB_INIT, so it is already running
                    // even when HAMLIB_INIT returns early on a bad configuration.
                    timerGetFrequency.Start();
                    try
                    {
                        if (SWR != null && !SWR.IsDisposed && SWR.Visible) SWR.Close();
                    }
                    catch
                    { }
                    DISPOSE_OMNIRIGENGINE();
                    HAMLIB_INIT();
                    break;
                // Any other controller value uses OmniRig. OMINRIG_INIT is async void, so this
                // method carries on to the splash handling once the first await is reached, before
                // the rig is set up.
                default:
                    DISPOSE_HAMLIBENGINE();
                    OMINRIG_INIT();
                    break;
            }

            // For example, if sw reads 1500 ms, timerSplashClose fires 500 ms later. At 2000 ms or
            // more, or when sw is not running, the splash closes at once.
            if(sw.IsRunning)
            {
                long valueInMiliSec=sw.ElapsedMilliseconds;
                sw.Stop();
                if (valueInMiliSec < 2000)
                {
                    // The difference is between 1 and 2000, so the cast to int cannot overflow.
                    int intValueInMiliSec = (int)(2000L - valueInMiliSec);
                    timerSplashClose.Interval = intValueInMiliSec;
                    timerSplashClose.Start();

                }
                else
                {
                    closeSplashScreen();
                }
            }
            else
            {
                closeSplashScreen();
            }

        }

        /// <summary>
        /// Starts the OmniRig engine. It waits 200 ms for the UI, loads the saved OmniRig settings,
        /// creates the Icom and Yaesu helpers, builds the engine and chooses Rig1 or Rig2, then
        /// starts polling. If any step throws, it sets initializeError, drops the rig, shows
        /// "Error" on the digits and disables the controls. Unless ignoreBigError is stored, it
        /// then shows the big error dialog.
        /// </summary>
        private async void OMINRIG_INIT()
        {
            try
            {
                showHideOptions(true);
                // After the await, the method resumes on the UI thread through the WinForms
                // synchronization context, so the control updates below stay on that thread.
                await Task.Delay(200);
                labelRig.ForeColor = Color.FromArgb(0xFF, 0xC0, 0xC0);
                labelRig.Left = xButtonRig2.Left + xButtonRig2.Width + 5;
                labelRig.Text = LANG.Lang.getText(this, labelRig.Name, "Initialize ...");
                TRX_OMNIRIG.LOAD();

                icom = new ICOM_OMNIRIG();
                yaesu = new YAESU_OMNIRIG();
                ShowTRXPanelToolStripMenuItem.Checked = Config.ReadBoolValue(sect, "showTRXBox");
                // Places the label 10 px right of the Rig2 button and stretches it to the right
                // edge of the frequency panel. For example, a Rig2 right edge of 200 with a panel
                // left of 150 and width of 400 gives left 210 and width 340.
                labelRig.Left = xButtonRig2.Right + 10;
                labelRig.Width = panelFrequency.Left + panelFrequency.Width - labelRig.Left;
                
                
                Application.DoEvents();
                INIT_Omnirig_Engine();
                // When no rig was stored, RIG1 is used and written back to TRX_OMNIRIG.
                if (TRX_OMNIRIG.currentRig == TRXRig.NONE)
                {
                    TRX_OMNIRIG.currentRig = TRXRig.RIG1;
                }

                if (TRX_OMNIRIG.currentRig == TRXRig.RIG1)
                {
                    currentRig = omniRigEngine.Rig1;
                    selectRig1ToolStripMenuItem.Checked = true;
                    selectRig2ToolStripMenuItem.Checked = false;


                    // The selected rig's button gets a warm colour and an outline, and the other
                    // button is drawn grey without one.
                    xButtonRig1.ForeColor = Color.FromArgb(0xFF, 0xE0, 0xC0);
                    xButtonRig2.ForeColor = Color.FromArgb(0xA8, 0xA8, 0xA8);
                    xButtonRig1.AlwaysDrawOutline = true;
                    xButtonRig2.AlwaysDrawOutline = false;
                }
                else
                {
                    currentRig = omniRigEngine.Rig2;
                    selectRig1ToolStripMenuItem.Checked = false;
                    selectRig2ToolStripMenuItem.Checked = true;

                    xButtonRig1.ForeColor = Color.FromArgb(0xA8, 0xA8, 0xA8);
                    xButtonRig2.ForeColor = Color.FromArgb(0xFF, 0xC0, 0xC0);
                    xButtonRig1.AlwaysDrawOutline = false;
                    xButtonRig2.AlwaysDrawOutline = true;
                }

                if ((currentRig.Vfo == RigParamX.PM_VFOB) || (currentRig.Vfo == RigParamX.PM_VFOBB) || (currentRig.Vfo == RigParamX.PM_VFOBA))
                {
                    VFO_A = false;
                }
                else
                {
                    VFO_A = true;
                }
                setVfo();
                showFreq(true);
                runSWRTimer();
                timerGetFrequency.Start();
                timerOmnirigStatus.Start();
                // Once the rig is running, the label shows the rig type reported by OmniRig in
                // place of the "Initialize" text.
                labelRig.Text = currentRig.RigType;
                labelRig.ForeColor = Color.Silver;
                showTRXBox(ShowTRXPanelToolStripMenuItem.Checked);
                Application.DoEvents();
            }
            catch (Exception e)
            {
                // This flag stays set until initializeRIG clears it at the start of the next
                // attempt.
                rigController.initializeError = true;
                Log.AddException(e);
                currentRig = null;
                DISPOSE_OMNIRIGENGINE();
                // The digits read "Error" from s7 down to s3, and the others are blank.
                s8.Value = " ";
                s0.Value = " ";
                s1.Value = " ";
                s2.Value = " ";
                s7.Value = "E";
                s6.Value = "r";
                s5.Value = "r";
                s4.Value = "o";
                s3.Value = "r";
                sDot.Visible = false;
                showHideOptions(false);
                xButtonErr.TextLarge = LANG.Lang.getText(this, "Install Omnirig");
                xButtonErr.Visible = true;
                labelRig.Text = LANG.Lang.getText(this, "LabelRigERROR","ERROR: Omnirig is not installed");
                labelRig.ForeColor = Color.FromArgb(0xFF, 0xC0, 0xC0);
                xButtonErr.Visible = true;
                panelBands.Enabled = false;
                panelFrequency.Enabled = false;
                timerOmnirigStatus.Stop();
                panelFrequency.Enabled = false;
                timerGetFrequency.Enabled = false;
                
                // ignoreBigError is written when the user picks Ignore in the big error dialog.
                // From then on, only the inline error button and label are shown.
                bool showBig = !Config.ReadBoolValue(sect, "ignoreBigError");
                if (showBig)
                {
                    // The splash screen is closed before the modal dialog opens.
                    closeSplashScreen();
                    showBigError(e.Message);
                }
            }
        }

        /// <summary>
        /// Creates the OmniRig engine (here the stand-in of stubs/OmniRig) and hooks its events; a
        /// custom reply reaches the panel parser through OminRigDel on the UI thread.
        /// </summary>
        private void INIT_Omnirig_Engine()
        {
            // Any previous engine is unhooked first, so its events no longer reach this form.
            DISPOSE_OMNIRIGENGINE();
            omniRigEngine = new OmniRigX();
            OminRigDel = new OmnirigDelegate(OmnirigTRXGetCommand);
            omniRigEngine.ParamsChange += OmniRigEngine_ParamsChange;
            omniRigEngine.CustomReply += OmniRigEngine_CustomReply;
        }

        /// <summary>
        /// Unhooks the OmniRig engine; a rig of it that is still current is dropped too.
        /// </summary>
        private void DISPOSE_OMNIRIGENGINE()
        {
            if (omniRigEngine == null) return;
            omniRigEngine.ParamsChange -= OmniRigEngine_ParamsChange;
            omniRigEngine.CustomReply -= OmniRigEngine_CustomReply;
            // A rig that belongs to the engine being dropped is cleared, so currentRig never
            // refers to a discarded engine.
            if (currentRig == omniRigEngine.Rig1 || currentRig == omniRigEngine.Rig2) currentRig = null;
            omniRigEngine = null;
        }

        /// <summary>
        /// The Hamlib connection state as the rig label shows it.
        /// </summary>
        private string hamlibStatus()
        {
            // The cast throws if currentRig is not a HamlibRigX. statusHamlib checks the type
            // before it calls this method.
            HamlibConnectionStatus status = ((HamlibRigX)currentRig).Client.ConnectionStatus;
            // The translation key is "hamlib" plus the enum name, for example "hamlibCONNECTED",
            // with the bare enum name as the default text.
            return LANG.Lang.getText(this, "hamlib" + status, status.ToString());
        }

        /// <summary>
        /// Stops the rigctld client and clears the reference only when the current rig is a Hamlib
        /// rig, so an OmniRig rig is left alone.
        /// </summary>
        private void DISPOSE_HAMLIBENGINE()
        {
            try
            {
                if (currentRig != null && currentRig is HamlibRigX)
                {
                    // StopAsync is not awaited, so currentRig is cleared right away while the stop
                    // finishes on its own. Only exceptions thrown before the call returns reach
                    // the empty catch.
                    _ = ((HamlibRigX)currentRig).Client.StopAsync();
                    currentRig = null;

                }
            }
            catch
            {
                
            }
        }


        /// <summary>
        /// Engine events can arrive off the UI thread. In that case the handler posts itself back
        /// with BeginInvoke, so updateTRXValues only runs on the UI thread.
        /// </summary>
        private void OmniRigEngine_ParamsChange(int RigNumber, int Params)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => OmniRigEngine_ParamsChange(RigNumber, Params)));
            }
            else //normal code 
            {
                // skipTimer is set to 2 here, as it is in HAMLIB_INIT, before the rig values are
                // read again.
                skipTimer = 2;
                updateTRXValues(true);
            }
        }

        /// <summary>
        /// One flag enables or shows every rig control together. The Icom and Yaesu boxes are only
        /// ever hidden here, never shown.
        /// </summary>
        private void showHideOptions(bool status = false)
        {
            panelBands.Enabled = status;
            button000.Enabled = status;
            button500.Enabled = status;
            toolStripMenuItem1.Visible=status;
            cWToolStripMenuItem.Visible=status;
            if(!status)
            {
                groupBoxYaesu.Visible = status;
                groupBoxIcom.Visible = status;
            }
            buttonTRX_LOAD_VALUES.Visible = status;
            selectRig1ToolStripMenuItem.Visible = status;
            selectRig2ToolStripMenuItem.Visible = status;
            showOmnirigDialogToolStripMenuItem.Visible = status;
            ShowTRXPanelToolStripMenuItem.Visible = status;
            toolStripMenuItem1.Visible = status;
            xButtonRig1.Visible = status;
            xButtonRig2.Visible = status;
            labelRig.Left = xButtonRig1.Left;
            ShowTRXPanelToolStripMenuItem.Visible = status;
            keyboardAndMouseToolStripMenuItem.Enabled = status;
            transponderModeToolStripMenuItem.Enabled = status;
            ShowTRXPanelToolStripMenuItem.Enabled=status;
            ShowTRXPanelToolStripMenuItem.Enabled = status;
            buttonTX.Enabled = status;
            setHeight(panelBands);
            selectRig1ToolStripMenuItem.Enabled=status;
            selectRig2ToolStripMenuItem.Enabled=status;
            showOmnirigDialogToolStripMenuItem.Enabled=status;
            cameraModuleToolStripMenuItem.Enabled=status;
            buttonVFO_A.Led_Checked = status;
            panelBands.Enabled = status;
            panelFrequency.Enabled = status;
            if(status)
            {
                // When enabled, the load-values button spans from button500's left edge to
                // buttonMenu's right edge. For example, 100 and 300 give a width of 200 at left
                // 100.
                buttonTRX_LOAD_VALUES.Width = buttonMenu.Right - button500.Left;
                buttonTRX_LOAD_VALUES.Left = buttonMenu.Right - buttonTRX_LOAD_VALUES.Width;
            }
        }

        /// <summary>
        /// Saves the logbook when a log window with a loaded book exists. Any exception from
        /// saveBook is swallowed.
        /// </summary>
        private void trySaveLog()
        {
            try
            {
                if ((formLogs != null) && (formLogs.book != null))
                {
                    formLogs.book.saveBook(true);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Exactly one NTP menu item ends up checked. Option 1 is open-sync-close, option 2 is the
        /// hourly background sync, and any other value, such as 0, is open window.
        /// </summary>
        public void setNTPOpitons()
        {
            // The chained assignment clears all three items before the switch checks one of them.
            openWindowToolStripMenuItem.Checked = openWindowsyncAndCloseToolStripMenuItem.Checked = runInBackgroundSyncEvereyHourToolStripMenuItem.Checked = false;
            switch (NTPOption)
            {
                case 1:
                    openWindowsyncAndCloseToolStripMenuItem.Checked = true;
                    break;
                case 2:
                    runInBackgroundSyncEvereyHourToolStripMenuItem.Checked = true;
                    break;
                default:
                    openWindowToolStripMenuItem.Checked = true;
                    break;
            }
        }

        

        /// <summary>
        /// On every start, records the program folder under the current user's registry. On a
        /// version change it clears old firstRun entries, stores the current version, creates the
        /// QSL folder and copies QSL files over from the second data folder. The two try blocks are
        /// separate, so a registry failure does not stop the first-run steps.
        /// </summary>
        private void FirstRun()
        {
            try
            {
                const string regPath = @"SOFTWARE\KESTRELSOFT\DorneTo";
                const string key = "installationFolder";
                string value = PROCKI.exePath;

                using (RegistryKey keyReg = Registry.CurrentUser.CreateSubKey(regPath))
                {
                    // CreateSubKey opens the key when it already exists. The null check covers a
                    // null return.
                    keyReg?.SetValue(key, value);
                }
            }
            catch (Exception e)
            {
                Log.AddException(e);
            }

            if (checkFirstRun())
            {
                isFirstRun = true;
                string keForRemove = "firstRun";
                // frequencyFilter.newVersion is set only when at least one value matching
                // "firstRun0" was removed.
                if (Config.RemoveSimilarValues(sect, keForRemove + "0") > 0)
                {
                    frequencyFilter.newVersion = true;
                }
                // Storing the current version makes checkFirstRun return false on the next start
                // of the same version.
                Config.WriteValue(sect, keForRemove, Program.appVersion);
                try
                {
                    if (!Directory.Exists(QSL.getQSLfolder)) Directory.CreateDirectory(QSL.getQSLfolder);
                    string folderB = LogBook.dataFolderB;
                    string qslSubFolder = QSL.qslSubFolder;
                    // The source folder is dataFolderB plus qslSubFolder plus "_". Each file is
                    // copied under the same name into getQSLfolderB and skipped when the
                    // destination already exists, so files already there are never overwritten.
                    string qslFolderB = folderB + qslSubFolder + "_";
                    if (Directory.Exists(qslFolderB))
                    {
                        string [] wszystkieQSL = Directory.GetFiles(qslFolderB);
                        foreach (string singleSourceQsl in wszystkieQSL)
                        {
                            string onlyFname = Path.GetFileName(singleSourceQsl);
                            string destinationQslFilePath = QSL.getQSLfolderB + onlyFname;
                            if (!File.Exists(destinationQslFilePath)) File.Copy(singleSourceQsl, destinationQslFilePath);
                        }                       
                    }
                }
                catch (Exception e)
                {
                    Log.AddException(e);
                }
            }
        }

        /// <summary>
        /// Compares the stored version with the running one, ignoring case. A missing value makes
        /// String.Equals return false, so a first install counts as a first run.
        /// </summary>
        private bool checkFirstRun()
        {
            string maybeFirstRun = Config.ReadValue(sect, "firstRun");
            bool differentVersion = !String.Equals(maybeFirstRun, Program.appVersion, StringComparison.OrdinalIgnoreCase);
            return differentVersion;
        }

        #region bigError
        /// <summary>
        /// Acts on the big error dialog's answer. OK exits the application, and Yes marks the log
        /// window as the main window and starts the restart timer. Ignore stores ignoreBigError so
        /// later failures skip this dialog, and Retry starts timerRetry. Any other result does
        /// nothing.
        /// </summary>
        private void showBigError(string msg)
        {
            try
            {
                DialogResult gResult = new FormBIG_ERROR(this, msg).ShowDialog(this);
                switch (gResult)
                {
                    case DialogResult.OK:
                        Application.Exit();
                        break;
                    case DialogResult.Yes:
                        formLOGisMainWindow = true;
                        startRestartTimer();
                        break;
                    case DialogResult.Ignore:
                        Config.WriteValue(sect, "ignoreBigError", true);
                        break;
                    case DialogResult.Retry: 
                        // The retry goes through a timer, so initializeRIG runs after this dialog
                        // handling has returned, not inside it.
                        timerRetry.Start();
                        break;
                }
            }
            catch (Exception e)
            {
                Log.AddException(e);
            }
        }
        #endregion

        #region OMNIRIG
        #endregion
        #region MENU
        /// <summary>
        /// Shows the about box and returns true only when it is answered Yes. In that case, with a
        /// non-null parent, it closes the log windows, runs this form's closing steps and ends the
        /// process. With a null parent it returns true without exiting. Any other answer closes the
        /// splash screen and returns false.
        /// </summary>
        public bool showAboutBox(Form parent, bool showInTaskBar = false, bool centerToScreen=false)
        {

            try
            {
                AboutBox2 aboutBox = new AboutBox2(parent, true, centerToScreen);
                aboutBox.Text = LANG.Lang.globalText("About", "O programie");
                aboutBox.ShowInTaskbar = showInTaskBar;
                DialogResult aboutResult = aboutBox.ShowDialog(parent);
                if (aboutResult == DialogResult.Yes)
                {
                    fastCloseForUpdate = true;
                    try
                    {
                        if (parent != null)
                        {
                            if (parent is Form1_RIG)
                            {
                                ((Form1_RIG)parent).hideLogBook();
                            }
                            FormLOGS logs = parent as FormLOGS;
                            if(logs!=null)
                            {
                                logs.addsClose();
                                logs.Close();
                            }
                            FormLogsCFG logCFG = parent as FormLogsCFG;
                            if (logCFG != null)
                            {
                                logCFG.addsClose();
                                logCFG.Close();
                            }
                            try
                            {
                                fastCloseForUpdate = true;
                                // The closing handler is called directly with null arguments,
                                // which it never reads, so settings are saved and helpers stopped
                                // before the process exits.
                                Form1_FormClosing(null, null);
                            }
                            catch
                            {

                            }
                            System.Threading.Thread.Sleep(100);
                            // Environment.Exit ends the process at once, without the normal
                            // form-closing sequence.
                            System.Environment.Exit(0);
                        }
                    }
                    catch (Exception e)
                    {
                        Log.AddException(e);
                        AboutBox2.ERR();
                    }
                    return true;
                }
                else
                {
                    closeSplashScreen();
                }
            }
            catch (Exception e)
            {
                Log.AddException(e);
            }
            return false;
        }

        /// <summary>
        /// Creates updateDir if needed, or logs the error and returns. It reads the named file from
        /// the program folder, deletes it and writes the same bytes back, then writes them to
        /// updateDir, replacing any file of that name. A missing source file returns without any
        /// change.
        /// </summary>
        public static void copyFileAndInternetClean(string sourceFn, string updateDir)
        {
            try
            {
                if (!Directory.Exists(updateDir)) Directory.CreateDirectory(updateDir);
            }
            catch (Exception exc)
            {
                Log.AddException(exc);
                return;
            }
            string sourcePath = PROCKI.exePathB + sourceFn;
            string destPath = PROCKI.addFolderSeparator(updateDir) + sourceFn;

            try
            {

                if (!File.Exists(sourcePath))
                {
                    return;
                }
                byte[] rawData;
                rawData = File.ReadAllBytes(sourcePath);

                // Deleting and rewriting makes a new file with only the byte content, so NTFS
                // alternate data streams attached to the old file are not carried over.
                if (File.Exists(sourcePath)) File.Delete(sourcePath);
                File.WriteAllBytes(sourcePath, rawData);
                if (File.Exists(destPath)) File.Delete(destPath);

                File.WriteAllBytes(destPath, rawData);
            }
            catch (Exception e)
            {
                Log.AddException(e);
                return;
            }
        }

        /// <summary>
        /// Does the same delete-and-rewrite in place for one file. A missing file is ignored, and
        /// any I/O error is logged.
        /// </summary>
        public static void fileInternetClean(string sourcePath)
        {
            try
            {

                if (!File.Exists(sourcePath))
                {
                    return;
                }
                byte[] rawData =File.ReadAllBytes(sourcePath);
                if (File.Exists(sourcePath)) File.Delete(sourcePath);

                File.WriteAllBytes(sourcePath, rawData);
            }
            catch (Exception e)
            {
                Log.AddException(e);
                return;
            }
        }

        /// <summary>
        /// Runs on the UI thread through BeginInvoke from the keyboard hook. True starts transmit,
        /// and when transmit is not hold-to-send it also shows the FormHookTX window, creating it
        /// if it is absent or disposed. False stops transmit and closes and disposes that window.
        /// </summary>
        private void _keyDel(bool TX)
        {
            tx = TX;
            if (tx)
            {
                canUpdateButton = false;
                startTX();
                if (!KeyboardShortCut.txOnPressed)
                {
                    if (fht == null || fht.IsDisposed) fht = new FormHookTX(this);
                    Program.ShowForm(fht, 11, false, null);
                }
            }
            else
            {
                canUpdateButton = false;
                stopTX(false);
                if (fht != null && !fht.IsDisposed)
                {
                    fht.Close();
                    fht.Dispose();
                }
            }
        }

        /// <summary>
        /// Key release matters only in hold-to-send mode, where it stops transmit.
        /// </summary>
        private void khUp(int wParam, KeyboardHookData lParam, KeyEventArgs kea)
        {
            if (KeyboardShortCut.proccedGlobalKeyboardShortcut(kea))
            {
                if (KeyboardShortCut.txOnPressed)
                    BeginInvoke(keyDel, false);
            }


        }

        /// <summary>
        /// In hold mode a key press starts transmit. In toggle mode the press flips tx here and
        /// posts the new value, so false becomes true and starts transmit, and the next press
        /// becomes false and stops it.
        /// </summary>
        private void khDown(int wParam, KeyboardHookData lParam, KeyEventArgs kea)
        {
            if (KeyboardShortCut.proccedGlobalKeyboardShortcut(kea))
            {
                if (KeyboardShortCut.txOnPressed)
                {
                    BeginInvoke(keyDel, true);
                }
                else
                {
                    tx = !tx;
                    BeginInvoke(keyDel, tx);
                }
            }
        }



        /// <summary>
        /// Runs only in blind mode with a positive frequency. Below 1000 the text is Hz, below 100
        /// 000 000 it is kHz, and above that it is MHz, using the current culture's decimal mark.
        /// For example, 500 gives "500 Hz", 7074500 gives "7074.5 kHz" and 144300000 gives "144.3
        /// MHz". The window title always shows the VFO and frequency.
        /// </summary>
        private void updateBlindInfo()
        {
            if (blindMode && frequency > 0)
            {
                string oldValue = BlindInfo.TextLarge;
                if (VFO_A) buttonVFO_A.TextLarge = "VFO A"; else buttonVFO_A.TextLarge = "VFO B";
                BlindInfo.TextLarge = "";
                string frq;
                if (frequency < 1000) frq = frequency.ToString() + " Hz";
                else
                    if (frequency < 100000000) frq = (frequency / 1000d).ToString("#.###") + " kHz";
                else
                    frq = (frequency / 1000000d).ToString("#.######") + " MHz";
                BlindInfo.TextLarge += frq;
                this.Text = "Radio Controller, " + buttonVFO_A.TextLarge + ", " + frq;
                // The text is copied to BlindInfo2 and the focus switched only when the frequency
                // text actually changed.
                if (BlindInfo.TextLarge != oldValue)
                {
                    BlindInfo2.TextLarge = BlindInfo.TextLarge;
                    activeBlind();
                }
            }
        }

        /// <summary>
        /// When the text differs from vOldV, moves focus to whichever blind label is not focused.
        /// It shows that label and hides the other, so each new value lands on a freshly focused
        /// control.
        /// </summary>
        private void activeBlind()
        {
            if (vOldV != BlindInfo.TextLarge)
            {
                vOldV = BlindInfo.TextLarge;
                if (blindMode)
                {
                    if (ActiveControl == BlindInfo)
                    {
                        BlindInfo2.Visible = true;
                        ActiveControl = BlindInfo2;
                        BlindInfo.Visible = false;
                    }
                    else
                    {
                        BlindInfo.Visible = true;
                        ActiveControl = BlindInfo;
                        BlindInfo2.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Without checkChange, it simply focuses whichever blind label is visible. With
        /// checkChange, it switches only when a blind label already has focus, and otherwise
        /// focuses the visible one.
        /// </summary>
        private void selectBlind(bool checkChange = false)
        {
            if (!checkChange)
            {
                if (BlindInfo.Visible)
                    ActiveControl = BlindInfo;
                else if (BlindInfo2.Visible)
                    ActiveControl = BlindInfo2;
            }
            else
            if (ActiveControl == BlindInfo || ActiveControl == BlindInfo2)
                activeBlind();
            else
            {
                if (BlindInfo.Visible)
                    ActiveControl = BlindInfo;
                else if (BlindInfo2.Visible)
                    ActiveControl = BlindInfo2;
            }

        }

        /// <summary>
        /// Deletes the folder named after the executable plus ".WebView2" next to it, for example
        /// app.exe.WebView2. A missing folder returns early, and a failed delete is ignored.
        /// </summary>
        private static void deleteCache()
        {
            string folderExe= PROCKI.addFolderSeparator(Path.GetDirectoryName(Application.ExecutablePath));
            string fileExe = Path.GetFileName(Application.ExecutablePath);

            string ff =folderExe + fileExe + ".WebView2";

            if (!Directory.Exists(ff)) return;
            try
            {
                Directory.Delete(ff, true);
            }
            catch
            {

            }
        }
        #endregion

        #region CLOSING_STUFF


        /// <summary>
        /// Closes down in a fixed order. It closes the splash, stops the camera processes when that
        /// module is enabled, stops the timers and transmit, closes SWR, saves the settings, closes
        /// the log window unless it is the main window, tells the Hamlib starter to close when
        /// configured, stops UDP and finally marks the form closed.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            closeSplashScreen();
            this.xButtonErr.Visible = false;
            Application.DoEvents();
            try
            {
                if (runCameraModuleToolStripMenuItem.Checked)
                {
                    // Iterate through all processes that are running the camera module.
                    Process[] proc = Process.GetProcessesByName("CAT_CAMERA");

                    // Each camera process is asked to close its main window, given 3 s to exit,
                    // and then killed. A failure on one process is reported and the loop goes on
                    // to the next.
                    foreach (var item in proc)
                    {
                        try
                        {

                            // Shut down the process with a call to CloseMainWindow.
                            if (!item.CloseMainWindow()) { }

                            // The process may still be around, give it 3 seconds to shut down.

                            if (!item.WaitForExit(3000))
                            {
                                // Time ran out, forcefully destroy the process.

                                item.Kill();
                            }
                        }
                        catch (Exception ex)
                        {
                            setError("Camera Closing ERR (single proc)", ex);
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                setError("Camera Closing ERR", ex);
            }
            try
            {
                timerGetFrequency.Stop();
                timer2.Stop();
                Application.DoEvents();
                stopTX(false);
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                setError("TX Closing ERR", ex);
            }
            try
            {
                if (SWR != null && !SWR.IsDisposed) SWR.Close();
            }
            catch
            {
            }
            // SAVE must run before closed is set, because SAVE returns at once when closed is
            // true.
            SAVE();
            if (!logIsMainWindow)
            {
                try
                {
                    if ((formLogs != null) && (!formLogs.IsDisposed))
                    {
                        formLogs.Close();
                    }
                }
                catch (Exception x)
                {
                    Log.AddException(x);
                }
            }
            if (rigController != null)
            {
                try
                {
                    if (rigController.currentRigController == RIG_CONTROLLER.HAMLIB && cfg != null)
                    {
                        // CLOSE is sent only for the Hamlib controller, with a loaded config, when
                        // closeHamlibStarter is set.
                        if (cfg.closeHamlibStarter) HamlibStarterWndProcs.SendStringCommand("CLOSE");
                    }
                }
                catch (Exception x)
                {
                    Log.AddException(x);
                }

            }
            StopUdpSafe();
            closed = true;
        }
        
        /// <summary>
        /// Does nothing while loading or after closing. Otherwise it writes every setting and then
        /// flushes them once with WriteConfig. If any write throws, the catch skips the rest,
        /// including the flush.
        /// </summary>
        public void SAVE()
        {
            try
            {
                if (loading || closed) return;
                Config.WriteValue(sect, "runUDPhub", runUDPhub);
                Config.WriteValue(sect, "disableSplashScreen", disableSplashScreen);
                Config.WriteValue(sect, "showHideTogether", showHideTogether);
                Config.WriteValue(sect, "forceWin7Wine", forceWin7Wine);
                Config.WriteValue(sect, "NTPModuleRun", runNTPTimeSyncOnStartToolStripMenuItem.Checked);
                Config.WriteValue(sect, "NTPOption", NTPOption);
                // Stored as true when either the menu option is checked or the log window is the
                // main window.
                Config.WriteValue(sect, "logWithMyWindow", (RunLogBookWithMain.Checked | logIsMainWindow));
                Config.WriteValue(sect, "showTRXBox", ShowTRXPanelToolStripMenuItem.Checked);
                Config.WriteValue(sect, "mem", (fm != null && !fm.IsDisposed));
                Config.WriteValue(sect, "onTop", alwaysOnTopToolStripMenuItem.Checked);
                Config.WriteValue(sect, "txWhenPressed", tXOnlyWhenPressedToolStripMenuItem.Checked);
                Config.WriteValue(sect, "chngModeOnBandChng", onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Checked);
                Config.WriteValue(sect, "runCameraModule", runCameraModuleToolStripMenuItem.Checked);
                Config.WriteValue(sect, "UDP_PORT", UDP_PORT);
                Config.WriteValue(sect, "display12Digit", displayToolStripMenuItem.Checked);
                Config.WriteValue(sect, "workWithTransponder", workWithTransponderToolStripMenuItem.Checked);
                Config.WriteValue(sect, "transponderOffset", transponderOffset);
                Config.WriteValue(sect, "blindMode", _blindMode);
                Config.WriteValue(sect, "leftMousePlusMinus", leftMouseButtoToolStripMenuItem.Checked);
                bool logShow = true;
                // The log counts as shown unless formLogs is null or FormLOGS reports it closed.
                if (((formLogs == null) || (FormLOGS.isClosed))) logShow = false;
                Config.WriteValue(sect, "logShow", logShow);
                Config.WriteValue(sect, "VFOA", VFO_A);
                Config.WriteValue(sect, "FormLOGisMainWindow", formLOGisMainWindow);
                Config.WriteValue(sect, "isMinimized",(this.WindowState == FormWindowState.Minimized));
                Config.WriteConfig();
            }
            catch
            {

            }
        }
        #endregion

    
        #region UDP
        /// <summary>
        /// The first call creates the server on all interfaces at UDP_PORT, hooks OnUdpData and
        /// starts it. Later calls restart the existing server with the current port. Errors are
        /// logged.
        /// </summary>
        private void startUDP_SERVER()
        {
            try
            {
                if (udp == null)
                {
                    udp = new UDPServer();
                    udp.Initialize(System.Net.IPAddress.Any, UDP_PORT);
                    udp.DataReceived += OnUdpData;
                    udp.Start();
                }
                else
                {
                    udp.Restart(System.Net.IPAddress.Any, UDP_PORT);
                }
            }
            catch(Exception r)
            {
                Log.AddException(r);
            }
        }

        /// <summary>
        /// UI-thread entry that passes a packet to receiveUDP_Camera.
        /// </summary>
        private void OnUdpDataUi(byte[] data)
        {
            receiveUDP_Camera(data);
        }

        /// <summary>
        /// Called from the server's receive side. Packets that arrive once the form is disposing
        /// are dropped, and the rest are passed to the UI thread through the _onUdpData delegate.
        /// </summary>
        private void OnUdpData(byte[] data)
        {
            if (this.IsDisposed || this.Disposing) return;
            if (InvokeRequired)
                BeginInvoke(_onUdpData,data);          
            else
                receiveUDP_Camera(data);
        }



        /// <summary>
        /// The handler is unhooked before stopping, so no packet reaches the form while it shuts
        /// down. Even on failure the field is cleared, so the next start builds a new server.
        /// </summary>
        private void StopUdpSafe()
        {
            try
            {
                if (udp != null)
                {
                    udp.DataReceived -= OnUdpData;
                    udp.Stop();
                    udp.Dispose();
                    udp = null;
                }
            }
            catch (Exception r)
            {
                Log.AddException(r);
                udp = null;
            }
        }



        /// <summary>
        /// Exactly "UP" adds 1000 Hz and exactly "DOWN" subtracts 1000 Hz, with case counted. Any
        /// other text still calls writeFrequency with the frequency unchanged. inClicked stays true
        /// only for the duration of that write.
        /// </summary>
        private void receiveUDP_Camera(byte[] b)
        {
            string st = PROCKI.bytesToString(b);
            inClicked = true;
            if (st == "UP")
            {
                frequency += 1000;
            }
            if (st == "DOWN")
            {
                frequency -= 1000;
            }
            writeFrequency();
            inClicked = false;
        }
        #endregion
    }
}
