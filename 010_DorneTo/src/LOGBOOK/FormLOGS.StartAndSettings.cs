using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using SelvaRa;
using DorneTo;
using DorneTo.LOGBOOK;
using DorneTo.LOGBOOK.MAP;
using DorneTo.LOGBOOK.MAP.CLASSES;

namespace LOGBOOK
{
    /// <summary>
    /// The logbook window's start, close, settings, grid layout and sort, search, window menu,
    /// picture overlays, WSJT-X logging and printing.
    /// </summary>
    public partial class FormLOGS : BaseForm
    {
        public FormLOGS(Form1_RIG f)
        {
            this.f = f;
            isClosed = false;
            loading = true;
            InitializeComponent();
            // The designer lists sources 0-6; the Telnet clusters are the eighth.
            clusterList.Items.Add("Telnet clusters");
            // The panels' designer widths and positions are kept before any resize changes them.
            pA0W = panelA0.Width; pA1W = panelA1.Width;
            pA2L = panelA2.Left; pA2W = panelA2.Width;
            pA3L = panelA3.Left; pA3W = panelA3.Width;
            pA4L = panelA4.Left; pA4W = panelA4.Width;
            book = new LogBook();
            fil = new filtered();
            // The template menu of labelTemplate: the log types.
            foreach (LogBook.logType t in Enum.GetValues(typeof(LogBook.logType)))
                contextMenuStripProgram.Items.Add(t.ToString(), null, (s, e) => setLogType(t));
            // AfterInit runs last, after all controls and menus exist.
            AfterInit(components, true, DarkStyle.defaultStyleNoTextBoxes);
        }

        #region start and close
        private void FormLog_Load(object sender, EventArgs e)
        {
            try
            {
                // The grid takes the scheme's colours, which its duplicate marking pairs with.
                VisualStyles.SetDarkDataGridMode(dataGridView1);
                // Settings come first, because the steps below read them.
                loadSettings();
                myFields.LOAD();
                loadModes();
                Flags.LOAD();
                // The countries must be loaded before fillLogData adds the logbook's countries to
                // them.
                Countries.Load();
                initRecorder();
                // loading stays true through Load; timerStart_Tick clears it.
                fillLogData();
                setRequredTexts();
                panelContest.Visible = book.isContestMode;
                toolStripAutoQRZ.Checked = book.autoQRZ;
                labelUTC.Visible = book.timeInUTC;
                updateVisibleAutoFromTRX();
                clusterList.SelectedIndex = 0;
                clusterList.Enabled = !Form1_RIG.lockClusters;
                xButtonUnlockClusters.Visible = Form1_RIG.lockClusters;
                menusVisibility();
                startUDP();
                timerClock.Start();
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }

        private void FormLOGS_Shown(object sender, EventArgs e)
        {
            resize();
            timerStart.Start();
        }

        /// <summary>
        /// Runs once, right after the window shows: fills the grid and starts the jobs that need
        /// the window.
        /// </summary>
        private void timerStart_Tick(object sender, EventArgs e)
        {
            // Stopped at once, so it runs once.
            timerStart.Stop();
            // Cleared before the steps below, because F2 and other handlers do nothing while
            // loading is true.
            loading = false;
            try
            {
                // The entry and picture panels show once the window is laid out.
                panelA0.Visible = panelA10.Visible = true;
                resize();
                updateValuesFromTRX(true);
                fillGrid(true);
                checkContestValues();
                initProgramsInfo();
                F2();
                // "Use Telnet clusters" connects the clusters in use (not in no-internet mode).
                if (klastry.useTelnetClusters && !Form1_RIG.lockClusters) klastry.RUN_ALL(book.callSign);
                // The settings' "Check for updates" (FormLOGS/checkUpdates) runs the check once.
                if (Config.ReadBoolValue(sect, "checkUpdates", true)) timerUpdates.Start();
                // The configuration window opens once over the logbook when showCFG asks for it,
                // and the panel is hidden again afterwards.
                if (showCFG)
                {
                    panelConfig.Visible = true;
                    panelConfig.BringToFront();
                    cfg(CFG_TABS.LOG_BOOK);
                    panelConfig.Visible = false;
                }
                // An ADIF file given on the command line opens the import.
                if (Program.haveAdif) xButtonImport_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Forced, because saveGridWidthsAndVisiblility would skip the save while loading
                // is still set.
                saveGridWidthsAndVisiblility(true);
                // The "my" fields are saved as the save-defaults button does, so the next start
                // shows them again.
                xButtonSaveDefs_Click(null, null);
                saveSettings();
                closeTasks(true);
                recorder?.Dispose();
                addsClose();
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
            // Set after the try, so the window counts as closed even when a closing step threw.
            isClosed = true;
            isVisible = false;
        }

        /// <summary>
        /// Stops the timers, the background workers and the WSJT-X port; with closing also the
        /// cluster connections.
        /// </summary>
        private void closeTasks(bool closing)
        {
            timerAutoRefresh.Stop();
            timerTelnetHelper.Stop();
            ctsPota?.Cancel();
            // Only workers that support cancellation are asked; CancelAsync throws on one that
            // does not.
            foreach (System.ComponentModel.BackgroundWorker bw in new[] { backgroundWorkerPOTA, backgroundWorkerQRZ, backgroundWorkerSendToQRZ, backgroundWorkerINITParks, backgroundWorkerSolarInfo, backgroundWorkerCheckUpdates })
                if (bw.IsBusy && bw.WorkerSupportsCancellation) bw.CancelAsync();
            // The lookup queue is shared with other threads, so it is cleared under the same lock
            // as the other uses.
            lock (_lock) kolejka.Clear();
            workingIndexex.Clear();
            labelLoading.Visible = false;
            if (closing)
            {
                timerClock.Stop();
                timerQRZLOTW.Stop();
                stopUDP();
                klastry.STOP_ALL();
            }
            else startTimerAutoRefresh();
        }

        /// <summary>
        /// Closes the windows that belong to the logbook (map, info, propagation, picture).
        /// </summary>
        public void addsClose()
        {
            try
            {
                // The map and the three windows are closed only when they exist and are not
                // disposed.
                mapa?.closeFmap(0);
                foreach (Form w in new Form[] { fi, fp, bigImage })
                    if (w != null && !w.IsDisposed) w.Close();
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }

        /// <summary>
        /// The rig went to transmit: an empty QSO time is taken now, when the clock does not fill
        /// it, and the recording starts when it is set to start on PTT.
        /// </summary>
        public void StartTX()
        {
            // Only when the clock does not fill the time, a call is typed and the time is still
            // empty.
            if (!updateTextBoxDateFromTimer && !textBoxCallSign.isTextEmpty && textBoxDateTime.isTextEmpty)
                xButtonDateNow_Click(null, null);
            // With "PTT key pressed" chosen, TX starts the QSO's recording as Enter does.
            if (recordByPTT && checkQSORecorder() && !recordingOpen)
                startRecording(textBoxCallSign.Text);
        }

        public void cfg(CFG_TABS tab)
        {
            // Auto refresh stays off and haveChildern stays set while the modal dialog is open.
            timerAutoRefresh.Stop();
            haveChildern = true;
            try
            {
                new FormLogsCFG(this, tab).ShowDialog(this);
                // After the dialog the logbook and all settings are read again, because the dialog
                // may have changed any of them.
                book.LOAD();
                loadSettings();
                fillLogData();
                setRequredTexts();
                panelContest.Visible = book.isContestMode;
                labelUTC.Visible = book.timeInUTC;
                updateVisibleAutoFromTRX();
                menusVisibility();
                // Called again so that a changed WSJT-X address or port takes effect; startUDP
                // closes the old port first.
                startUDP();
                resize();
                if (clusterList.SelectedIndex == 0) fillGrid(false);
                checkContestValues();
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
            // Reset outside the try, so a failed reload does not leave haveChildern set.
            haveChildern = false;
            startTimerAutoRefresh();
            F2();
        }

        private void config_Click(object sender, EventArgs e)
        {
            cfg(CFG_TABS.LOG_BOOK);
        }

        private void changeContestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cfg(CFG_TABS.LOG_BOOK);
        }

        private void linkLabel1_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Program.ShowContextSafe(contextMenuStripContest);
        }

        /// <summary>
        /// Ends the contest: exports its QSOs to ADIF, then the logbook goes back to the standard
        /// logs.
        /// </summary>
        private void endContestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!book.isContestMode) return;
            if (MessageBox.ShowQuestion(LANG.Lang.getText(this, "endContest", "End the contest and export its QSOs?")) != DialogResult.Yes) return;
            // The export comes before contest mode ends, while book.log still holds the contest's
            // QSOs; an empty contest exports nothing.
            if (book.log.Count > 0) EXPORT();
            book.isContestMode = false;
            // Saved and then loaded, so the logbook switches back to the standard logs.
            book.SAVE();
            book.LOAD();
            panelContest.Visible = false;
            fillLogData();
            setRequredTexts();
            resize();
            fillGrid(false);
        }

        private void FormPOTA_KeyDown(object sender, KeyEventArgs e)
        {
            // The rig window's TX keys come first; a key it takes goes no further.
            if (f != null && f.localKeyboardTXKeyDown(e, true)) return;
            if (e.KeyCode == Keys.F2) F2();
            else if (e.KeyCode == Keys.F3) xButtonFindNext_Click(null, null);
            else if (e.Control && e.KeyCode == Keys.F) searchToolStripMenuItem_Click(null, null);
            else if (e.KeyCode == Keys.F5) buttonRefresh_Click(null, null);
            else if (e.KeyCode == Keys.Escape && panelFind.Visible) xButtonCloseFind_Click(null, null);
            else if (e.KeyCode == Keys.Delete && dataGridView1.Focused) dataGridView1_KeyDown(dataGridView1, e);
            else if (!menuShortcut(contextMenuStripMenu, e.KeyData)) return;
            e.Handled = true;
        }

        /// <summary>
        /// The Menu's shortcuts (Ctrl+M, Ctrl+E, F11...): the menu belongs to no control, so
        /// WinForms hands them no key; the shown, enabled item with the key is clicked.
        /// </summary>
        private bool menuShortcut(ContextMenuStrip menu, Keys keys)
        {
            // Only the menu's top-level items are searched; items in submenus are not found.
            foreach (ToolStripItem i in menu.Items)
                if (i is ToolStripMenuItem m && m.ShortcutKeys == keys && m.Available && m.Enabled) { m.PerformClick(); return true; }
            return false;
        }

        private void FormPOTA_KeyUp(object sender, KeyEventArgs e)
        {
            f?.localKeyboardTXKeyUp(e, true);
        }

        private void FormLOGS_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Marked as input keys so that KeyDown gets them even when a control would otherwise
            // take them.
            if (e.KeyCode == Keys.F2 || e.KeyCode == Keys.F3 || e.KeyCode == Keys.F5) e.IsInputKey = true;
        }

        /// <summary>
        /// Back to the call sign box for the next QSO.
        /// </summary>
        private void F2()
        {
            // Does nothing while the window is hidden or still loading.
            if (!Visible || loading) return;
            ActiveControl = textBoxCallSign;
            textBoxCallSign.SelectAll();
        }

        private void timercoffe_Tick(object sender, EventArgs e)
        {
            timercoffe.Stop();
        }
        #endregion

        #region settings
        const string sect = "FormLOGS";

        private void loadSettings()
        {
            colorizeDuplicates = Config.ReadBoolValue(sect, "colorizeDuplicates", true);
            useFlags = Config.ReadBoolValue(sect, "useFlags", true);
            fieldMode = Config.ReadBoolValue(sect, "fieldMode", false);
            hidePrograms = Config.ReadBoolValue(sect, "hidePrograms", false);
            helpSpelling = Config.ReadBoolValue(sect, "helpSpelling", false);
            useEmails = Config.ReadBoolValue(sect, "useEmails", true);
            buttonExportAdif = Config.ReadBoolValue(sect, "buttonExportAdif", true);
            showButtonInfo = Config.ReadBoolValue(sect, "showButtonInfo", true);
            showButtonInfoAuto = Config.ReadBoolValue(sect, "showButtonInfoAuto", false);
            getExtendedQRZAtPictureClick = Config.ReadIntValue(sect, "getExtendedQRZAtPictureClick", 0);
            updateFreqFromTRX = Config.ReadBoolValue(sect, "updateFreqFromTRX", true);
            updateAlsoModeFromTRX = Config.ReadBoolValue(sect, "updateAlsoModeFromTRX", true);
            // Without a rig window the frequency and mode are typed.
            if (f == null || f.logIsMainWindow) updateFreqFromTRX = updateAlsoModeFromTRX = false;
            checkLastQSODateAndTime = Config.ReadBoolValue(sect, "checkLastQSODateAndTime", true);
            advancedWSJTXLogs = Config.ReadBoolValue(sect, "advancedWSJTXLogs", false);
            alwaysFocus = Config.ReadBoolValue(sect, "alwaysFocus", true);
            updateTextBoxDateFromTimer = Config.ReadBoolValue(sect, "updateTextBoxDateFromTimer", true);
            mapEnable = Config.ReadBoolValue(sect, "mapEnable", false);
            mapOnGridClick = Config.ReadBoolValue(sect, "mapOnGridClick", true);
            mapSync = Config.ReadBoolValue(sect, "mapSync", false);
            mapAlwaysOnTop = Config.ReadBoolValue(sect, "mapAlwaysOnTop", false);
            autoShowMap = Config.ReadBoolValue(sect, "autoShowMap", false);
            autoShowMapQSODetail = Config.ReadBoolValue(sect, "autoShowMapQSODetail", false);
            timerAutorefreshValue = Config.ReadIntValue(sect, "timerAutorefreshValue", 90);
            useSchedule = Config.ReadBoolValue(sect, "useSchedule", false);
            scheduleMinutes = Config.ReadIntValue(sect, "scheduleMinutes", 15);
            useUDP = Config.ReadBoolValue(sect, "useUDP", false);
            udpIP = Config.ReadValue(sect, "udpIP", "127.0.0.1");
            udpPort = Config.ReadIntValue(sect, "udpPort", 2237);
            udpAutoSave = Config.ReadBoolValue(sect, "udpAutoSave", true);
            callSignOnImage.Checked = Config.ReadBoolValue(sect, "callSignOnImage", true);
            dateTimeOnImage.Checked = Config.ReadBoolValue(sect, "dateTimeOnImage", true);
            // Not stored: "over the image" is always the opposite of "on the image".
            dateTimeOverImage.Checked = !dateTimeOnImage.Checked;
            drawBackgroundOnImage.Checked = Config.ReadBoolValue(sect, "drawBackgroundOnImage", true);
            // The menu check and TopMost are set from the same value, so they start out matching.
            alwaysOnTopToolStripMenuItem.Checked = TopMost = Config.ReadBoolValue(sect, "alwaysOnTop", false);
            if (f != null) showHideRigAndLogBookTogetherToolStripMenuItem.Checked = f.showHideTogether;
            automaticRefreshToolStripMenuItem.Checked = Config.ReadBoolValue(sect, "automaticRefresh", true);
        }

        /// <summary>
        /// Writes the window's options (one key a field, section FormLOGS); the settings dialog
        /// sets the fields and calls this.
        /// </summary>
        public void saveSettings()
        {
            Config.WriteValue(sect, "colorizeDuplicates", colorizeDuplicates);
            Config.WriteValue(sect, "useFlags", useFlags);
            Config.WriteValue(sect, "fieldMode", fieldMode);
            Config.WriteValue(sect, "hidePrograms", hidePrograms);
            Config.WriteValue(sect, "helpSpelling", helpSpelling);
            Config.WriteValue(sect, "useEmails", useEmails);
            Config.WriteValue(sect, "buttonExportAdif", buttonExportAdif);
            Config.WriteValue(sect, "showButtonInfo", showButtonInfo);
            Config.WriteValue(sect, "showButtonInfoAuto", showButtonInfoAuto);
            Config.WriteValue(sect, "getExtendedQRZAtPictureClick", getExtendedQRZAtPictureClick);
            // Written only with a rig window, so the forced false of loadSettings does not replace
            // the saved choice.
            if (f != null && !f.logIsMainWindow)
            {
                Config.WriteValue(sect, "updateFreqFromTRX", updateFreqFromTRX);
                Config.WriteValue(sect, "updateAlsoModeFromTRX", updateAlsoModeFromTRX);
            }
            Config.WriteValue(sect, "checkLastQSODateAndTime", checkLastQSODateAndTime);
            Config.WriteValue(sect, "advancedWSJTXLogs", advancedWSJTXLogs);
            Config.WriteValue(sect, "alwaysFocus", alwaysFocus);
            Config.WriteValue(sect, "updateTextBoxDateFromTimer", updateTextBoxDateFromTimer);
            Config.WriteValue(sect, "mapEnable", mapEnable);
            Config.WriteValue(sect, "mapOnGridClick", mapOnGridClick);
            Config.WriteValue(sect, "mapSync", mapSync);
            Config.WriteValue(sect, "mapAlwaysOnTop", mapAlwaysOnTop);
            Config.WriteValue(sect, "autoShowMap", autoShowMap);
            Config.WriteValue(sect, "autoShowMapQSODetail", autoShowMapQSODetail);
            Config.WriteValue(sect, "timerAutorefreshValue", timerAutorefreshValue);
            Config.WriteValue(sect, "useSchedule", useSchedule);
            Config.WriteValue(sect, "scheduleMinutes", scheduleMinutes);
            Config.WriteValue(sect, "useUDP", useUDP);
            Config.WriteValue(sect, "udpIP", udpIP);
            Config.WriteValue(sect, "udpPort", udpPort);
            Config.WriteValue(sect, "udpAutoSave", udpAutoSave);
            Config.WriteValue(sect, "callSignOnImage", callSignOnImage.Checked);
            Config.WriteValue(sect, "dateTimeOnImage", dateTimeOnImage.Checked);
            Config.WriteValue(sect, "drawBackgroundOnImage", drawBackgroundOnImage.Checked);
            Config.WriteValue(sect, "alwaysOnTop", alwaysOnTopToolStripMenuItem.Checked);
            Config.WriteValue(sect, "automaticRefresh", automaticRefreshToolStripMenuItem.Checked);
        }

        private string checkLastQSODateAndTimeString
        {
            // The empty text stands for the check being off.
            get { return checkLastQSODateAndTime ? "Last QSO" : ""; }
        }

        /// <summary>
        /// The modes of the mode box, one a line in the DATA folder's modes.txt.
        /// </summary>
        private void loadModes()
        {
            comboBoxMode.Items.Clear();
            try
            {
                string fn = LogBook.dataFolderB + "modes.txt";
                // A missing file leaves the mode box empty. Blank lines and repeated modes are
                // skipped, and each mode is trimmed.
                if (File.Exists(fn))
                    foreach (string m in File.ReadAllLines(fn))
                        if (!string.IsNullOrWhiteSpace(m) && !comboBoxMode.Items.Contains(m.Trim())) comboBoxMode.Items.Add(m.Trim());
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }

        /// <summary>
        /// Fills the "my" fields from the logbook and its saved defaults, and the worked-before
        /// and country lists from its QSOs.
        /// </summary>
        private void fillLogData()
        {
            // The caller's loading value is restored at the end, so a call during Load keeps it
            // true.
            bool l = loading;
            loading = true;
            textBoxMyCallSign.Text = book.callSign;
            xTextMyGrid.Text = book.myGrid;
            textBoxPower.Text = book.power;
            textBoxMyPark.Text = Config.ReadValue(LogBook.sect, "myPark", "");
            textBoxMySummit.Text = Config.ReadValue(LogBook.sect, "mySummit", "");
            textBoxMyRef.Text = Config.ReadValue(LogBook.sect, "myRef", "");
            textBoxMySect.Text = Config.ReadValue(LogBook.sect, "mySection", "");
            labelTemplate.Text = book.isContestMode ? "CONTEST " + book.getContestID() : book.currentLogType.ToString();
            // The contest dates are written even outside contest mode.
            labelContestDates.Text = "Start:" + book.contest.contestData.dateFrom + "-" + book.contest.contestData.dateTo;
            numericUpDown1.Visible = book.isContestMode;
            calculateNumbers();
            Text = "LogBook: " + book.logBookName;
            workingBefore.Clear();
            // Both lists are rebuilt from the QSOs, so they match the loaded logbook.
            Countries.countriesInBook.Clear();
            foreach (LogBook.logElement el in book.log)
                if (!string.IsNullOrEmpty(el.theirCountry)) Countries.addToCountry(el.theirCountry);
            loading = l;
        }

        private void setLogType(LogBook.logType t)
        {
            // Saved at once, then the fields and the programme info are set up for the new type.
            book.currentLogType = t;
            book.SAVE();
            fillLogData();
            setRequredTexts();
            initProgramsInfo();
            if (clusterList.SelectedIndex == 0) fillGrid(false);
        }

        /// <summary>
        /// Marks the fields a save needs: the calls, and the reference of the log type.
        /// </summary>
        private void setRequredTexts()
        {
            textBoxCallSign.isRequired = textBoxMyCallSign.isRequired = true;
            // The programme references are required only outside contest mode; in contest mode the
            // received exchange is required.
            bool prog = !book.isContestMode;
            textBoxMyPark.isRequired = prog && book.currentLogType == LogBook.logType.POTA;
            textBoxMySummit.isRequired = prog && book.currentLogType == LogBook.logType.SOTA;
            textBoxMyRef.isRequired = prog && (book.currentLogType == LogBook.logType.WWFF || book.currentLogType == LogBook.logType.FIELD_DAY);
            textBoxMySect.isRequired = prog && book.currentLogType == LogBook.logType.FIELD_DAY;
            textBoxTSummit.isRequired = textBoxTRef.isRequired = book.isContestMode;
        }

        private void xButtonSaveDefs_Click(object sender, EventArgs e)
        {
            // Bad field characters are removed before the values are stored in the logbook.
            book.callSign = book.removeBadFieldChars(textBoxMyCallSign.Text);
            book.myGrid = book.removeBadFieldChars(xTextMyGrid.Text);
            book.power = book.removeBadFieldChars(textBoxPower.Text);
            book.SAVE();
            Config.WriteValue(LogBook.sect, "myPark", textBoxMyPark.Text);
            Config.WriteValue(LogBook.sect, "mySummit", textBoxMySummit.Text);
            Config.WriteValue(LogBook.sect, "myRef", textBoxMyRef.Text);
            Config.WriteValue(LogBook.sect, "mySection", textBoxMySect.Text);
        }

        private void xButtonClearDefaults_Click(object sender, EventArgs e)
        {
            textBoxMyPark.Text = textBoxMySummit.Text = textBoxMyRef.Text = textBoxMySect.Text = textBoxMyComments.Text = "";
            xButtonSaveDefs_Click(null, null);
        }

        /// <summary>
        /// Starts the scheduled uploads after a new QSO, when the schedule is on.
        /// </summary>
        private void checkHarmonogram()
        {
            // Does nothing when the schedule is off or a run is already waiting, so QSOs in a row
            // do not move the start later.
            if (!useSchedule || timerQRZLOTW.Enabled) return;
            // scheduleMinutes of 0 or less counts as 1.
            timerQRZLOTW.Interval = Math.Max(1, scheduleMinutes) * BaseIntervalMs;
            timerQRZLOTW.Start();
        }
        #endregion

        #region contest
        /// <summary>
        /// Outside contest mode always; in it, now (in the logbook's time) must lie in the
        /// contest's period.
        /// </summary>
        private bool isContestDatesOK()
        {
            bool ok = true;
            if (book.isContestMode)
            {
                // d starts as now, so a date that does not parse leaves that bound unchecked.
                DateTime now = book.timeInUTC ? DateTime.UtcNow : DateTime.Now, d = now;
                if (PROCKI.setDateTime(book.contest.contestData.dateFrom, ref d) && now < d) ok = false;
                // Reset, because setDateTime may have changed d while parsing the start date.
                d = now;
                if (PROCKI.setDateTime(book.contest.contestData.dateTo, ref d) && now > d) ok = false;
            }
            // The out-of-date label follows the result on every call.
            labelContestOutOfDate.Visible = !ok;
            return ok;
        }

        /// <summary>
        /// The received exchange goes in upper case without spaces around it.
        /// </summary>
        private void fixContestReceivedData()
        {
            if (!book.isContestMode) return;
            textBoxTSummit.Text = textBoxTSummit.Text.Trim().ToUpper();
            textBoxTRef.Text = textBoxTRef.Text.Trim().ToUpper();
        }

        /// <summary>
        /// The serial number of the next contest QSO: one more than the QSOs of the contest.
        /// </summary>
        private void calculateNumbers()
        {
            if (!book.isContestMode || !book.contest.contestData.autoGenerate) return;
            // 40 QSOs give 41 next.
            decimal next = book.log.Count + 1;
            // When the maximum is below the next number it becomes next + 100, e.g. 141.
            if (numericUpDown1.Maximum < next) numericUpDown1.Maximum = next + 100;
            // The value is only raised, never lowered, so a higher number typed by hand stays.
            if (numericUpDown1.Value < next) numericUpDown1.Value = next;
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            textBoxTSect.Text = numericUpDown1.Value.ToString();
        }
        #endregion

        #region call sign duplicates and worked before
        private void addCallSignDuplikat(string callSign)
        {
            if (string.IsNullOrEmpty(callSign)) return;
            // A missing call reads as 0, so the first add stores 1.
            czyDuplikat.TryGetValue(callSign, out int n);
            czyDuplikat[callSign] = n + 1;
        }

        /// <summary>
        /// True when the call shows more than once in the grid.
        /// </summary>
        private bool checkCallSignDup(string callSign)
        {
            return !string.IsNullOrEmpty(callSign) && czyDuplikat.TryGetValue(callSign, out int n) && n > 1;
        }

        /// <summary>
        /// The call of the row the grid's menu was opened on.
        /// </summary>
        private string getCallSign()
        {
            try
            {
                // The row the menu opened on comes first, then the first selected row; with
                // neither the result is an empty call.
                int r = rowIndex >= 0 ? rowIndex : (dataGridView1.SelectedRows.Count > 0 ? dataGridView1.SelectedRows[0].Index : -1);
                if (r < 0 || r >= dataGridView1.Rows.Count) return "";
                // The logbook list (source 0) has its call in column c1; the other lists have it
                // in c0.
                return dataGridView1.Rows[r].Cells[clusterList.SelectedIndex == 0 ? "c1" : "c0"].Value?.ToString() ?? "";
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Counts the free QRZ web lookups of the last 10 minutes, this one included.
        /// </summary>
        public int ShouldWarnUser()
        {
            DateTime now = DateTime.UtcNow;
            // Lookups older than 10 minutes are dropped before this one is added, so the count
            // covers the last 10 minutes and is always at least 1.
            qrzWebRequests.RemoveAll(d => (now - d).TotalMinutes > 10);
            qrzWebRequests.Add(now);
            return qrzWebRequests.Count;
        }

        /// <summary>
        /// Shows the flag picture of a country code on a panel (none when unknown).
        /// </summary>
        private void getFlag(string code, Panel panel)
        {
            panel.BackgroundImage = !string.IsNullOrEmpty(code) && Flags.flagsIDX.TryGetValue(code, out int i) ? Flags.images[i] : null;
            // The QRZ flag panel stays visible even without a flag.
            panel.Visible = panel.BackgroundImage != null || panel == panelQRZflag;
        }

        private void setToolTip(XText textBox, string text)
        {
            // Empty text removes the tooltip instead of showing an empty one.
            toolTipBIG.SetToolTip(textBox, string.IsNullOrEmpty(text) ? null : text);
        }

        /// <summary>
        /// The tooltip of a clicked field spells its text.
        /// </summary>
        private void speelingFields(object sender)
        {
            if (sender is XText t) setToolTip(t, speeling.fieldToSpeling(t.Text, ""));
        }
        #endregion

        #region grid layout and sort
        private string gridKey(currentGridType t)
        {
            // Each list type has its own key, e.g. printLogbook gives
            // "printLogbookLOGBOOK_FormLOGS_dataGridView1".
            return t.ToString() + "LOGBOOK_FormLOGS_dataGridView1";
        }

        /// <summary>
        /// Applies the saved hidden columns of the current list ("index=width;", a negative width
        /// is a hidden column), and its widths when forced or when the list type changed.
        /// </summary>
        private void loadGridWidthsAndVisiblility(bool force)
        {
            // Widths are applied only when forced, on the first load or when the list type
            // changed; hidden columns are always applied.
            bool widths = force || !layoutLoaded || layoutType != gridType;
            applyWidths(Config.ReadValue(Config.machine("GRIDS"), gridKey(gridType), getDefWidths(gridType)), widths);
            // The type whose layout was loaded is kept, so the save writes under that key.
            layoutType = gridType;
            layoutLoaded = true;
        }

        private void applyWidths(string widths, bool withWidths = true)
        {
            foreach (string item in widths.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] p = item.Split('=');
                // Entries that do not parse or name no existing column are skipped.
                if (p.Length != 2 || !int.TryParse(p[0], out int i) || !int.TryParse(p[1], out int w) || i < 0 || i >= dataGridView1.Columns.Count) continue;
                // "3=-80;" hides column 3 and gives it width 80. A non-negative width does not
                // show a hidden column again.
                if (w < 0) dataGridView1.Columns[i].Visible = false;
                // Widths of 5 or less are ignored.
                if (withWidths && Math.Abs(w) > 5) dataGridView1.Columns[i].Width = Math.Abs(w);
            }
            // Column 0 is always hidden, whatever was stored.
            dataGridView1.Columns[0].Visible = false;
        }

        private string currentWidths()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
                sb.Append(i).Append('=').Append(dataGridView1.Columns[i].Visible || i == 0 ? "" : "-").Append(dataGridView1.Columns[i].Width).Append(';');
            return sb.ToString();
        }

        /// <summary>
        /// Keeps the grid's column widths and hidden columns under the list they were loaded for;
        /// without force not while the window loads.
        /// </summary>
        private void saveGridWidthsAndVisiblility(bool force)
        {
            // Nothing is written before a layout was loaded, so the defaults are not replaced by
            // the designer's widths.
            if (!layoutLoaded || (loading && !force)) return;
            // Saved under layoutType, the list these columns were loaded for, not gridType, which
            // may already point at another list.
            Config.WriteValue(Config.machine("GRIDS"), gridKey(layoutType), currentWidths());
        }

        private void clearRows()
        {
            dataGridView1.RowCount = 0;
            dataGridView1.Refresh();
        }

        private void dataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                headerColumIndex = e.ColumnIndex;
                Program.ShowContextSafe(contextMenuStripListHeader);
                return;
            }
            // A left click moves this list and column to the next sort order, then the grid is
            // filled again.
            dgh.nextSort(clusterList.SelectedIndex, e.ColumnIndex);
            fillGrid(false);
        }

        /// <summary>
        /// The column editor: a list of the columns to show.
        /// </summary>
        private void editColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (Form d = new Form())
            {
                CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
                Button ok = new Button { Text = LANG.Lang.OK, Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                // Column 0 and columns without a header are left out of the editor.
                for (int i = 1; i < dataGridView1.Columns.Count; i++)
                    if (!string.IsNullOrEmpty(dataGridView1.Columns[i].HeaderText))
                        list.Items.Add(new KeyValuePair<int, string>(i, dataGridView1.Columns[i].HeaderText), dataGridView1.Columns[i].Visible);
                list.DisplayMember = "Value";
                d.Text = editColumnsToolStripMenuItem.Text;
                d.Controls.Add(list);
                d.Controls.Add(ok);
                d.AcceptButton = ok;
                d.StartPosition = FormStartPosition.CenterParent;
                if (d.ShowDialog(this) != DialogResult.OK) return;
                for (int j = 0; j < list.Items.Count; j++)
                    dataGridView1.Columns[((KeyValuePair<int, string>)list.Items[j]).Key].Visible = list.GetItemChecked(j);
            }
            // The choice is saved at once with force, under the current list's key.
            saveGridWidthsAndVisiblility(true);
        }
        #endregion

        #region search
        private void searchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            panelFind.Visible = true;
            panelFind.BringToFront();
            ActiveControl = xTextFind;
            // -1 makes the next search start at the first row.
            findIndex = -1;
        }

        private void xButtonCloseFind_Click(object sender, EventArgs e)
        {
            panelFind.Visible = false;
            findIndex = -1;
            F2();
        }

        private void xTextFind_TextChanged(object sender, EventArgs e)
        {
            // Changed text starts the search again from the first row.
            findIndex = -1;
            xTextFind.isError = false;
        }

        private void xTextFind_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.F3) { xButtonFindNext_Click(null, null); e.Handled = e.SuppressKeyPress = true; }
            else if (e.KeyCode == Keys.Escape) { xButtonCloseFind_Click(null, null); e.Handled = e.SuppressKeyPress = true; }
        }

        /// <summary>
        /// Selects the next row, after the last found one, with the text in any of its cells.
        /// </summary>
        private void xButtonFindNext_Click(object sender, EventArgs e)
        {
            string txt = xTextFind.Text.Trim();
            if (string.IsNullOrEmpty(txt) || dgh.rows.Count == 0) return;
            int n = dgh.rows.Count;
            // The search wraps round once. With 5 rows and findIndex 3 it checks rows 4, 0, 1, 2,
            // 3; with -1 it starts at row 0.
            for (int k = 1; k <= n; k++)
            {
                int r = (findIndex + k) % n;
                foreach (string s in dgh.rows[r].s)
                {
                    if (s == null || s.IndexOf(txt, StringComparison.OrdinalIgnoreCase) < 0) continue;
                    findIndex = r;
                    dataGridView1.ClearSelection();
                    dataGridView1.Rows[r].Selected = true;
                    dataGridView1.FirstDisplayedScrollingRowIndex = r;
                    xTextFind.isError = false;
                    return;
                }
            }
            // No row holds the text, so the search box is marked as an error.
            xTextFind.isError = true;
        }
        #endregion

        #region form fields
        private void xButtonDateNow_Click(object sender, EventArgs e)
        {
            textBoxDateTime.Text = PROCKI.DateTimeToStr(book.timeInUTC ? DateTime.UtcNow : DateTime.Now);
            textBoxDateTime.isError = false;
        }

        /// <summary>
        /// Takes the time now and stops the clock filling it, so the QSO keeps its start time.
        /// </summary>
        private void xButtonDateNowAndTicks_Click(object sender, EventArgs e)
        {
            // The flag flips, so a second click lets the clock fill the time again.
            updateTextBoxDateFromTimer = !updateTextBoxDateFromTimer;
            xButtonDateNow_Click(null, null);
        }

        private void textBoxDateTime_Enter(object sender, EventArgs e)
        {
            // Typing in the time box stops the clock overwriting it.
            updateTextBoxDateFromTimer = false;
        }

        private void textBoxDateTime_Leave(object sender, EventArgs e)
        {
            DateTime d = DateTime.Now;
            // An empty box is not an error; only text that does not parse as a date and time is.
            textBoxDateTime.isError = !textBoxDateTime.isTextEmpty && !PROCKI.setDateTime(textBoxDateTime.Text, ref d);
        }

        private void textBoxDateTime_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape gives the time back to the clock and takes now.
            if (e.KeyCode == Keys.Escape) { updateTextBoxDateFromTimer = true; xButtonDateNow_Click(null, null); }
            else goToNextTabControlOnEnter(sender, e);
        }

        private void textBoxCallSign_Enter(object sender, EventArgs e)
        {
            textBoxCallSign.SelectAll();
        }

        private void textBoxFrequency_Leave(object sender, EventArgs e)
        {
            // The typed value is read with the local decimal separator and without spaces.
            if (double.TryParse(PROCKI.ConvDotToDecimalSep(textBoxFrequency.Text).Replace(" ", ""), out double khz))
            {
                // Values under 1000 are taken as MHz: 14.074 becomes 14074 kHz.
                if (khz < 1000) khz *= 1000;
                labelF1.Text = textBoxFrequency.Text = frequencyToNiceString(khz);
                bandFromFrequency(khz);
            }
            checkFreqBandMode();
            checkContestValues();
        }

        private void comboBoxBand_SelectedIndexChanged(object sender, EventArgs e)
        {
            labelB1.Text = comboBoxBand.Text;
            checkFreqBandMode();
            checkContestValues();
        }

        private void textBoxMyCallSign_TextChanged(object sender, EventArgs e)
        {
            textBoxMyCallSign.isError = !textBoxMyCallSign.isTextEmpty && !LogBook.checkCallSign(textBoxMyCallSign.Text);
        }

        private void textBoxFields_KeyDown_GLOBAL(object sender, KeyEventArgs e)
        {
            goToNextTabControlOnEnter(sender, e);
        }

        private void textBoxFields_Leave_GLOBAL(object sender, EventArgs e)
        {
            if (sender is XText t) t.Text = book.removeBadFieldChars(t.Text);
        }

        private void textBoxAll_PreviewKeyDown_GLOBAL(object sender, PreviewKeyDownEventArgs e)
        {
            // Return and Tab become input keys so the fields' KeyDown handler can move to the next
            // field.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) e.IsInputKey = true;
        }

        private void textBoxRefferences_TextChanged(object sender, EventArgs e)
        {
            textBoxSummits_TextChanged(sender, e);
        }

        private void textBoxSections_TextChanged(object sender, EventArgs e)
        {
            textBoxSummits_TextChanged(sender, e);
        }

        private void textBoxSections_MouseDown(object sender, MouseEventArgs e)
        {
            textBoxSummits_MouseDown(sender, e);
        }

        /// <summary>
        /// A right click on a summit box shows the SOTA info, as textBoxParks_MouseDown does for
        /// the parks: both summits together when both are found, else the clicked one.
        /// </summary>
        private void textBoxSummits_MouseDown(object sender, MouseEventArgs e)
        {
            if (helpSpelling) speelingFields(sender);
            // The info shows only on a right click on one of the two summit boxes, with SOTA in
            // use, outside contest mode and not while the lists load.
            if (loadingProgramsData_isInit || book.isContestMode || hidePrograms || e.Button != MouseButtons.Right
                || (sender != textBoxMySummit && sender != textBoxTSummit) || !myFields.fields[(int)ProgramFieldName.SOTA].useDefOrCustom) return;
            try
            {
                programField fld = myFields.fields[(int)ProgramFieldName.SOTA];
                // The built-in summit list is used when SOTA is the default field type and is set
                // for the map; a custom SOTA field uses its own list.
                if (fld.fieldType == ProgramFieldType.DEFAULT && fld.useDefaultForMap && myFields.sSummits != null)
                {
                    sotaSummit s1 = new sotaSummit(), s2 = new sotaSummit();
                    bool my = book.checkSotaIdentifier(textBoxMySummit.Text) && myFields.sSummits.TryFindSummit(textBoxMySummit.Text.Trim().ToUpper(), out s1);
                    bool th = book.checkSotaIdentifier(textBoxTSummit.Text) && myFields.sSummits.TryFindSummit(textBoxTSummit.Text.Trim().ToUpper(), out s2);
                    if (my && th) showShortSotaInfo(showPotaSotaInfo.showShortSotaString(s1, true), showPotaSotaInfo.showShortSotaString(s2, false), s1, s2);
                    else if (my && sender == textBoxMySummit) showShortSotaInfo(s1, true);
                    else if (th && sender == textBoxTSummit) showShortSotaInfo(s2, false);
                }
                else if (fld.fieldType == ProgramFieldType.CUSTOM && fld.useCustomForMap && myFields.sCustomLoaded())
                    customFieldsInfo(sender, ProgramFieldName.SOTA, myFields.customSota, textBoxMySummit, textBoxTSummit);
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
            // Cleared after the info, also when showing it failed.
            haveChildern = false;
        }

        private void linkLabelUpdateFromTRX_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Both options follow the frequency option's old value, flipped, so they are always on
            // or off together.
            updateFreqFromTRX = updateAlsoModeFromTRX = !updateFreqFromTRX;
            saveSettings();
            checkBoxUpdateFrequencyFromTRX_CheckedChanged(null, null);
            updateVisibleAutoFromTRX();
        }

        private void clusterList_Enter(object sender, EventArgs e)
        {
            // Index 7 is the Telnet clusters source added in the constructor; the helper timer
            // runs only while it is chosen.
            timerTelnetHelper.Enabled = clusterList.SelectedIndex == 7;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            RESIZE();
            Refresh();
        }
        #endregion

        #region window menu
        private List<Form> programWindows()
        {
            List<Form> l = new List<Form>();
            // Only shown, not minimized windows with a border are arranged.
            foreach (Form w in Application.OpenForms)
                if (w.Visible && w.WindowState != FormWindowState.Minimized && w.FormBorderStyle != FormBorderStyle.None) l.Add(w);
            return l;
        }

        private void cascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Rectangle a = Screen.FromControl(this).WorkingArea;
            int n = 0;
            foreach (Form w in programWindows())
            {
                // Each window moves 30 px right and down from the previous one; the third sits at
                // +60, +60.
                w.Location = new Point(a.Left + n * 30, a.Top + n * 30);
                n++;
            }
        }

        private void tileVerticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tile(true);
        }

        private void tileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tile(false);
        }

        private void tile(bool vertical)
        {
            List<Form> l = programWindows();
            if (l.Count == 0) return;
            Rectangle a = Screen.FromControl(this).WorkingArea;
            for (int i = 0; i < l.Count; i++)
            {
                // With 3 windows and a 1920 px wide area each gets 640 px, at 0, 640 and 1280.
                if (vertical) l[i].Bounds = new Rectangle(a.Left + i * a.Width / l.Count, a.Top, a.Width / l.Count, a.Height);
                else l[i].Bounds = new Rectangle(a.Left, a.Top + i * a.Height / l.Count, a.Width, a.Height / l.Count);
            }
        }

        private void centerAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Rectangle a = Screen.FromControl(this).WorkingArea;
            foreach (Form w in programWindows())
                w.Location = new Point(a.Left + (a.Width - w.Width) / 2, a.Top + (a.Height - w.Height) / 2);
        }

        private void restoreLastLocationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PROCKI.loadFormSize(this);
            // The rig window's place is restored too, unless the logbook is the main window.
            if (f != null && !f.logIsMainWindow) PROCKI.loadFormSize(f);
        }

        private void findWindowToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            bool many = programWindows().Count > 1;
            // Arranging is offered only with more than one window.
            cascadeToolStripMenuItem.Enabled = tileVerticalToolStripMenuItem.Enabled = tileHorizontalToolStripMenuItem.Enabled = many;
            alwaysOnTopToolStripMenuItem.Checked = TopMost;
            if (f != null) showHideRigAndLogBookTogetherToolStripMenuItem.Checked = f.showHideTogether;
        }

        private void alwaysOnTopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TopMost = alwaysOnTopToolStripMenuItem.Checked;
            saveSettings();
        }

        private void showHideRigAndLogBookTogetherToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (f != null) f.showHideTogether = showHideRigAndLogBookTogetherToolStripMenuItem.Checked;
        }

        private void OnlineHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WineHelper.showInWebBrowser(LANG.Lang.getText(this, "helpUrl", "https://hamsuite.example/en/logbook-2/"));
        }

        private void openUDPHubToolStripMenuItem_Click(object sender, EventArgs e)
        {
            f?.runUDP();
        }
        #endregion

        #region picture
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            F2();
        }

        /// <summary>
        /// Draws the call sign (top) and the clock (bottom) over the QRZ picture, on a dark strip
        /// when the background option is on.
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            if (pictureBox1.Image == null) return;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            if (callSignOnImage.Checked && !string.IsNullOrEmpty(pictureCallsign))
                drawOverlay(e.Graphics, pictureCallsign, true);
            // The clock is drawn on the picture only with the background strip; without it
            // labelTime shows the time instead.
            if (dateTimeOnImage.Checked && drawBackgroundOnImage.Checked && !string.IsNullOrEmpty(labelTime.Text))
                drawOverlay(e.Graphics, labelTime.Text, false);
        }

        private void drawOverlay(Graphics g, string text, bool top)
        {
            // The brushes and the pen are created once and reused on every paint.
            if (_brushLabelBg == null) _brushLabelBg = new SolidBrush(Color.FromArgb(140, 0, 0, 0));
            if (_brushTime == null) _brushTime = new SolidBrush(Color.White);
            if (_brushCallsign == null) _brushCallsign = new SolidBrush(Color.Yellow);
            if (_penOutline == null) _penOutline = new Pen(Color.Black, 2);
            Font font = top ? labelTime.Font : dataGridView1.DefaultCellStyle.Font;
            SizeF size = g.MeasureString(text, font);
            // The call goes 2 px from the top and the clock 2 px from the bottom.
            float y = top ? 2 : pictureBox1.ClientSize.Height - size.Height - 2;
            if (drawBackgroundOnImage.Checked) g.FillRectangle(_brushLabelBg, 0, y, pictureBox1.ClientSize.Width, size.Height);
            GraphicsPath path = new GraphicsPath();
            // AddString takes the em size in pixels: 10 pt at 96 dpi gives 96 * 10 / 72 = 13.3 px.
            path.AddString(text, font.FontFamily, (int)font.Style, g.DpiY * font.SizeInPoints / 72, new PointF((pictureBox1.ClientSize.Width - size.Width) / 2, y), StringFormat.GenericDefault);
            g.DrawPath(_penOutline, path);
            g.FillPath(top ? _brushCallsign : _brushTime, path);
            // The path is kept until the next paint of the same overlay, and the previous one is
            // disposed then.
            if (top) { _pathCallsign?.Dispose(); _pathCallsign = path; } else { _pathTime?.Dispose(); _pathTime = path; }
        }

        private void contextMenuStripBigImage_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool img = pictureBox1.Image != null;
            showPictureInNewWindowToolStripMenuItem1.Enabled = savePictureToolStripMenuItem.Enabled = img;
            showQRZDataInNewWindowToolStripMenuItem1.Enabled = qrz != null && qrz.callSignData != null;
        }


        private void showCallSignOnImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveSettings();
            pictureBox1.Invalidate();
        }

        private void showDateTimeOnImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dateTimeOnImage.Checked = true;
            dateTimeOverImage.Checked = false;
            saveSettings();
            pictureBox1.Invalidate();
        }

        private void showDateTimeOverImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dateTimeOnImage.Checked = false;
            dateTimeOverImage.Checked = true;
            // Text over the image has no background strip, so that option is turned off too.
            drawBackgroundOnImage.Checked = false;
            saveSettings();
            pictureBox1.Invalidate();
        }

        private void drawBackgroundToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The background strip needs the time on the image, so the option brings it back.
            if (drawBackgroundOnImage.Checked) { dateTimeOnImage.Checked = true; dateTimeOverImage.Checked = false; }
            labelTime.Visible = !drawBackgroundOnImage.Checked;
            saveSettings();
            pictureBox1.Invalidate();
        }

        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {
            if (toolTipFont == null) toolTipFont = new Font(Font.FontFamily, 12f, FontStyle.Bold);
            Size s = TextRenderer.MeasureText(toolTipBIG.GetToolTip(e.AssociatedControl) ?? "", toolTipFont);
            // 12 px wider and 8 px taller than the text, leaving room for the 6 px and 4 px
            // offsets of toolTip1_Draw.
            e.ToolTipSize = new Size(s.Width + 12, s.Height + 8);
        }

        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            if (toolTipFont == null) toolTipFont = new Font(Font.FontFamily, 12f, FontStyle.Bold);
            if (toolTipTextBrush == null) toolTipTextBrush = new SolidBrush(Color.FromArgb(224, 224, 224));
            if (toolTipBorderPen == null) toolTipBorderPen = new Pen(Color.Gray);
            e.Graphics.FillRectangle(Brushes.Black, e.Bounds);
            e.Graphics.DrawRectangle(toolTipBorderPen, e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);
            e.Graphics.DrawString(e.ToolTipText, toolTipFont, toolTipTextBrush, e.Bounds.X + 6, e.Bounds.Y + 4);
        }

        /// <summary>
        /// The side picture: the program's logo, or the solar conditions image.
        /// </summary>
        private void resizePictureBoxInfo()
        {
            // Never smaller than 20 px each way.
            pictureBoxInfo.Height = Math.Max(20, panelA10.Height - pictureBoxInfo.Top - 2);
            pictureBoxInfo.Width = Math.Max(20, panelA10.Width - pictureBoxInfo.Left - 2);
        }

        private void pictureBoxInfo_Click(object sender, EventArgs e)
        {
            // A click on the solar picture fetches it again; a click on the logo does nothing.
            if (pictureBoxInfoSolar) refreshToolStripMenuItem_Click(null, null);
        }

        private void contextMenuStripPictureInfo_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            logoToolStripMenuItem.Checked = !pictureBoxInfoSolar;
            setSolarActivityToolStripMenuItem.Checked = pictureBoxInfoSolar;
            refreshToolStripMenuItem.Enabled = pictureBoxInfoSolar && !Form1_RIG.lockClusters;
        }

        private void logoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pictureBoxInfoSolar = false;
            Program.DisposePictureBoxImage(pictureBoxInfo);
            // A copy of the resource is shown, so disposing the picture box image later leaves the
            // resource itself alone.
            pictureBoxInfo.Image = (Image)DorneTo.Properties.Resources.img_coffe.Clone();
            pictureBoxInfo.Visible = pictureBoxInfoVisible = true;
            Config.WriteValue(sect, "pictureBoxInfoSolar", false);
        }

        private void setSolarActivityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pictureBoxInfoSolar = true;
            Config.WriteValue(sect, "pictureBoxInfoSolar", true);
            refreshToolStripMenuItem_Click(null, null);
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing is fetched while a fetch runs or in no-internet mode.
            if (!backgroundWorkerSolarInfo.IsBusy && !Form1_RIG.lockClusters) backgroundWorkerSolarInfo.RunWorkerAsync(Config.ReadValue("URLS", "solarInfo", "https://www.hamqsl.com/solar101vhf.php"));
        }

        private void hideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pictureBoxInfo.Visible = pictureBoxInfoVisible = false;
        }

        private void backgroundWorkerSolarInfo_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Only the bytes are fetched here; the image is built in the completion handler on the
            // UI thread.
            using (WebClient w = new WebClient())
                e.Result = w.DownloadData((string)e.Argument);
        }

        private void backgroundWorkerSolarInfo_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Log.AddException(e.Error);
                return;
            }
            try
            {
                // The old image is disposed before the new one replaces it.
                Program.DisposePictureBoxImage(pictureBoxInfo);
                pictureBoxInfo.Image = PROCKI.FromArrayToImage((byte[])e.Result);
                pictureBoxInfo.Visible = pictureBoxInfoVisible = true;
                resizePictureBoxInfo();
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }
        #endregion

        #region WSJT-X
        private UdpClient udpClient;

        /// <summary>
        /// Listens on the WSJT-X port of the settings, when the option is on.
        /// </summary>
        private void startUDP()
        {
            // Closed first, so a second call (after the settings dialog) frees the port before
            // binding it again.
            stopUDP();
            labelUDPError.Visible = false;
            if (!useUDP) return;
            try
            {
                // A bad address or a port already in use throws; the error shows in labelUDPError
                // and in udperr.
                udpClient = new UdpClient(new IPEndPoint(IPAddress.Parse(udpIP), udpPort));
                timerUDP.Start();
            }
            catch (Exception ex)
            {
                udperr = ex.Message;
                labelUDPError.Visible = true;
                Log.AddException(ex);
            }
        }

        private void stopUDP()
        {
            timerUDP.Stop();
            udpClient?.Close();
            udpClient = null;
        }

        /// <summary>
        /// Takes the "QSO logged" datagrams that arrived on the WSJT-X port and saves each QSO.
        /// </summary>
        private void timerUDP_Tick(object sender, EventArgs e)
        {
            if (udpClient == null) return;
            try
            {
                // Each tick takes every datagram waiting; Receive does not wait because Available
                // is above 0.
                while (udpClient.Available > 0)
                {
                    IPEndPoint from = null;
                    byte[] d = udpClient.Receive(ref from);
                    LogBook.logElement le = wsjtxLoggedQSO(d, book.timeInUTC);
                    // Datagrams that are not "QSO logged" are skipped.
                    if (le == null) continue;
                    if (advancedWSJTXLogs) Log.Add("DEBUG/WSJTX - timerUDP_Tick: QSO logged " + le.theirCallSign + " " + le.frequency + " " + le.mode);
                    saveUDP(le);
                }
            }
            catch (Exception ex)
            {
                udperr = ex.Message;
                labelUDPError.Visible = true;
                Log.AddException(ex);
            }
        }

        /// <summary>
        /// Puts a QSO from WSJT-X in the form, cleared as for a new QSO, and, with auto-save, saves it.
        /// </summary>
        private void saveUDP(LogBook.logElement le)
        {
            // The form is cleared as for a new QSO, so nothing from the previous QSO is mixed in.
            clearRecord(true);
            textBoxCallSign.Text = le.theirCallSign;
            textBoxRstSend.Text = le.rstSend;
            textBoxRstRec.Text = le.rstRec;
            labelF1.Text = textBoxFrequency.Text = le.frequency;
            findBand(le.band);
            findMode(le.mode);
            // The clock is stopped so that it does not overwrite the WSJT-X time before the save;
            // the saved setting is read back afterwards.
            updateTextBoxDateFromTimer = false;
            textBoxDateTime.Text = le.dateString;
            if (!string.IsNullOrEmpty(le.theirGrid)) xTextTGrid.Text = le.theirGrid;
            if (!string.IsNullOrEmpty(le.theirName)) textBoxQRZName.Text = le.theirName;
            if (!string.IsNullOrEmpty(le.theirComments)) textBoxTComments.Text = le.theirComments;
            if (!string.IsNullOrEmpty(le.power)) textBoxPower.Text = le.power;
            if (!string.IsNullOrEmpty(le.myCallSign)) textBoxMyCallSign.Text = le.myCallSign;
            if (!string.IsNullOrEmpty(le.myGrid)) xTextMyGrid.Text = le.myGrid;
            if (udpAutoSave) saveToLogBook(5, true, true, le.mode);
            updateTextBoxDateFromTimer = Config.ReadBoolValue(sect, "updateTextBoxDateFromTimer", true);
        }

        /// <summary>
        /// Reads a WSJT-X/JTDX "QSO logged" datagram (message type 5 of the WSJT-X UDP
        /// protocol: big-endian Qt data stream). Other datagrams give null.
        /// </summary>
        public static LogBook.logElement wsjtxLoggedQSO(byte[] data, bool utc)
        {
            try
            {
                int p = 0;
                // The protocol's magic number comes first, then the schema number, which is not
                // checked.
                if (readU32(data, ref p) != 0xADBCCBDA) return null;
                readU32(data, ref p);
                // Message type 5 is "QSO logged".
                if (readU32(data, ref p) != 5) return null;
                // The client id and the time off are read only to get past them.
                readString(data, ref p);
                readDateTime(data, ref p);
                string call = readString(data, ref p);
                string grid = readString(data, ref p);
                // The frequency is a quint64 in Hz, in two big-endian halves; 14074000 Hz gives
                // 14074 kHz.
                ulong hz = ((ulong)readU32(data, ref p) << 32) | readU32(data, ref p);
                string mode = readString(data, ref p);
                string rstSent = readString(data, ref p);
                string rstRec = readString(data, ref p);
                string power = readString(data, ref p);
                string comments = readString(data, ref p);
                string name = readString(data, ref p);
                DateTime on = readDateTime(data, ref p);
                // The operator call comes here and is skipped. The fields after my grid are not
                // read.
                readString(data, ref p);
                string myCall = readString(data, ref p);
                string myGrid = readString(data, ref p);
                // The times come in UTC; a logbook in local time gets local time.
                if (!utc) on = on.ToLocalTime();
                double khz = hz / 1000.0;
                string[] v = new string[29];
                // Every field is empty except those set below.
                for (int i = 0; i < v.Length; i++) v[i] = "";
                v[0] = PROCKI.DateTimeToStr(on); v[1] = call.ToUpper(); v[2] = rstSent; v[3] = rstRec; v[8] = name; v[10] = comments;
                v[11] = myCall.ToUpper(); v[12] = frequencyToNiceString(khz); v[13] = DorneTo.LOGBOOK.IMPORT_EXPORT.template.frequencyToBand(khz);
                v[14] = mode; v[15] = power; v[21] = myGrid; v[22] = grid; v[24] = v[25] = v[26] = "F";
                return new LogBook.logElement(v);
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                return null;
            }
        }

        private static uint readU32(byte[] d, ref int p)
        {
            // Big-endian: bytes 00 00 01 02 give 258. A datagram that is too short throws, and the
            // caller returns null.
            uint v = (uint)(d[p] << 24 | d[p + 1] << 16 | d[p + 2] << 8 | d[p + 3]);
            p += 4;
            return v;
        }

        private static string readString(byte[] d, ref int p)
        {
            uint len = readU32(d, ref p);
            // A length of all ones is Qt's null string, which is read as empty and has no bytes
            // after it.
            if (len == 0xFFFFFFFF) return "";
            string s = Encoding.UTF8.GetString(d, p, (int)len);
            p += (int)len;
            return s;
        }

        /// <summary>
        /// QDateTime: Julian day (qint64), milliseconds of the day, time spec (1 = UTC, 2 = offset
        /// seconds follow).
        /// </summary>
        private static DateTime readDateTime(byte[] d, ref int p)
        {
            // The Julian day is a qint64 in two halves. 2440588 is the Julian day of 1970-01-01 in
            // this formula, so jd 2440589 gives 1970-01-02.
            long jd = (long)(((ulong)readU32(d, ref p) << 32) | readU32(d, ref p));
            uint ms = readU32(d, ref p);
            byte spec = d[p++];
            DateTime t = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddDays(jd - 2440588).AddMilliseconds(ms);
            // With spec 2 the offset seconds follow and are subtracted to give UTC: an offset of
            // 3600 takes off an hour.
            if (spec == 2) t = t.AddSeconds(-(int)readU32(d, ref p));
            return t;
        }
        #endregion

        #region print
        /// <summary>
        /// Prints the logbook list (preview first) with the print column widths.
        /// </summary>
        private void PrintClick(object sender, EventArgs e)
        {
            // Only the logbook list (source 0) with rows is printed.
            if (clusterList.SelectedIndex != 0 || dataGridView1.Rows.Count == 0) return;
            // The screen layout is saved first, because the print widths replace it for the print.
            saveGridWidthsAndVisiblility(true);
            timerAutoRefresh.Stop();
            haveChildern = true;
            try
            {
                // The print list has its own stored widths and hidden columns.
                applyWidths(Config.ReadValue(Config.machine("GRIDS"), gridKey(currentGridType.printLogbook), getDefWidths(currentGridType.printLogbook)));
                DataGridView grid = dataGridView1;
                QuanoTro.printer.print(true, false, "LogBook " + book.logBookName, ref grid, dataGridView1.DefaultCellStyle.Font);
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
            // Forced, so the screen widths come back even though the list type did not change.
            loadGridWidthsAndVisiblility(true);
            haveChildern = false;
            startTimerAutoRefresh();
        }
        #endregion
    }
}
