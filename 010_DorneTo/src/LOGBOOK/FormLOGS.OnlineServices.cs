using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using SelvaRa;
using DorneTo;
using DorneTo.LOGBOOK;
using DorneTo.LOGBOOK.CLASSES;
using DorneTo.LOGBOOK.IMPORT_EXPORT;
using DorneTo.LOGBOOK.MAP;
using DorneTo.LOGBOOK.TELNET;

// The tests (tests/DorneTo.Tests) reach the services' internal members.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("DorneTo.Tests")]

namespace LOGBOOK
{
    /// <summary>
    /// The logbook's online services: QRZ lookup results, uploads to QRZ, LoTW, HrdLog and ClubLog
    /// and the download from QRZ, the Telnet clusters, the programme lists' loading, and the
    /// statistics, propagation, info and picture windows.
    /// </summary>
    public partial class FormLOGS : BaseForm
    {
        /// <summary>
        /// Created with the form, so the lookup results and the API key are there before any lookup
        /// or upload starts.
        /// </summary>
        public QRZ qrz = new QRZ();
        internal DorneTo.LOGBOOK.MAP.map mapa;
        private clusters _klastry;
        /// <summary>
        /// Created on first use and then reused, so every cluster menu and console works on the
        /// same clusters object.
        /// </summary>
        internal clusters klastry => _klastry ?? (_klastry = new clusters(this));

        private FormPropagation fp;
        private FormBIGImage bigImage;
        private FormInfo fi;
        private FormCountryStats fbandStats;
        private FormCountryStats fcountryStats;
        private FormTelnet ftc;
        private FormSpotDX fwp;

        #region QRZ lookup

        /// <summary>
        /// After a lookup: the call's data fill the empty fields (unless the call has changed
        /// meanwhile). Without data QRZ's error (a refused login, an unknown call) is shown and
        /// the offline data fill what they can.
        /// </summary>
        private void endQueryQRZ()
        {
            try
            {
                // Only the waiting lookups that did not come from WSJT-X are dropped; the queue is
                // shared with other threads, hence the lock.
                lock (_lock) kolejka.RemoveAll(q => !q.udp);
                if (qrz.callSignData == null)
                {
                    // QRZ's reply may hold an <error> element even when it has no call data; an
                    // empty one gives the generic text.
                    string error = qrz.getCallSignElement("<error>");
                    labelNoQRZdata.Text = string.IsNullOrEmpty(error) ? LANG.Lang.getText(this, "labelNoQRZdata", "No QRZ data") : "QRZ: " + error;
                    labelNoQRZdata.Visible = true;
                    timerHideSavedLabel.Start();
                    // The offline country data fill in only when the logbook uses them or QRZ's
                    // data came from the logbook.
                    if (book.countryOffline || qrz.dataFromLogbook) getOfflineData();
                    return;
                }
                string call = qrz.getCallSignElement("<call>");
                // A reply for a call that is no longer in the call box leaves the form as it is.
                // The calls are cleaned and compared without case.
                if (!string.IsNullOrEmpty(call) && !LogBook.cleanCallSign(textBoxCallSign.Text).Equals(LogBook.cleanCallSign(call), StringComparison.OrdinalIgnoreCase)) return;
                // Only empty fields are filled, so text the user typed before the reply arrived is
                // kept.
                if (string.IsNullOrEmpty(textBoxQRZName.Text)) textBoxQRZName.Text = qrz.queryUserName;
                if (string.IsNullOrEmpty(textBoxQRZCountry.Text)) textBoxQRZCountry.Text = qrz.queryCountry;
                if (string.IsNullOrEmpty(xTextEmail.Text)) xTextEmail.Text = qrz.queryEmail.ToLower();
                if (string.IsNullOrEmpty(xTextTQTH.Text)) xTextTQTH.Text = qrz.queryQTH;
                if (string.IsNullOrEmpty(xTextTGrid.Text)) xTextTGrid.Text = qrz.queryGrid;
                getFlag(Countries.getFlagByCountryName(textBoxQRZCountry.Text), panelQRZflag);
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }

        private void savePictureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image == null) return;
            // The default name is the call with characters that are not allowed in a path removed,
            // plus .jpg. The second filter entry (PNG) switches the format.
            using (SaveFileDialog d = new SaveFileDialog { Filter = "JPEG|*.jpg|PNG|*.png", FileName = LogBook.removeBadPathChars(pictureCallsign, false) + ".jpg" })
            {
                if (d.ShowDialog(this) != DialogResult.OK) return;
                try
                {
                    pictureBox1.Image.Save(d.FileName, d.FilterIndex == 2 ? System.Drawing.Imaging.ImageFormat.Png : System.Drawing.Imaging.ImageFormat.Jpeg);
                }
                catch (Exception ex)
                {
                    Log.AddException(ex);
                    MessageBox.ShowError(ex.Message);
                }
            }
        }

        private void downloadFreeQRZData()
        {
            try
            {
                if (WineHelper.runInWine || !VisualStyles.BETER_THAN_7 || Form1_RIG.forceWin7Wine) return; // QRZ web needs WebView2
                if (!LogBook.testCallSign(errorProvider1, textBoxCallSign)) return;
                // The web window gets the QRZ login and the cleaned call. The fields below are
                // filled only when it closes with OK.
                FormQRZweb w = new FormQRZweb(qrz.userName, qrz.password, LogBook.cleanCallSign(textBoxCallSign.Text), false, autoFetchEnabled, qrz.freeDataWWWAutomation);
                if (w.ShowDialog(this) != DialogResult.OK) return;
                if (string.IsNullOrEmpty(textBoxQRZName.Text)) textBoxQRZName.Text = w.name;
                if (string.IsNullOrEmpty(xTextTQTH.Text)) xTextTQTH.Text = w.city;
                if (string.IsNullOrEmpty(textBoxQRZCountry.Text)) textBoxQRZCountry.Text = w.country;
                if (string.IsNullOrEmpty(xTextTGrid.Text)) xTextTGrid.Text = w.gridsquare;
                if (string.IsNullOrEmpty(xTextEmail.Text)) xTextEmail.Text = w.email;
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }

        private void xButtonQRZ_Click(object sender, EventArgs e)
        {
            Program.ShowContextSafe(contextMenuStripQRZ);
        }

        private void xButtonQRZWWW_Click(object sender, EventArgs e)
        {
            downloadFreeQRZData();
        }

        private void configQRZ_Click(object sender, EventArgs e)
        {
            cfg(CFG_TABS.QRZ);
        }

        private void showInQRZcomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The call of the shown picture comes first; without one, the call box is used.
            string call = string.IsNullOrEmpty(pictureCallsign) ? textBoxCallSign.Text : pictureCallsign;
            if (!string.IsNullOrWhiteSpace(call)) WineHelper.showInWebBrowser("https://www.qrz.com/db/" + LogBook.cleanCallSign(call));
        }

        /// <summary>
        /// All that QRZ gave about the last call, one "field: value" a line.
        /// </summary>
        private void buttonMoreQRZInfo_Click(object sender, EventArgs e)
        {
            if (qrz.callSignData == null) return;
            // Takes each flat <tag>value</tag> pair; the backreference makes the closing tag match
            // the opening one, and [^<]* skips elements that hold other elements.
            // "<grid>JO91</grid>" gives "grid: JO91".
            var lines = System.Text.RegularExpressions.Regex.Matches(qrz.callSignData, "<([A-Za-z0-9_]+)>([^<]*)</\\1>")
                .Cast<System.Text.RegularExpressions.Match>()
                .Select(m => m.Groups[1].Value + ": " + WebUtility.HtmlDecode(m.Groups[2].Value));
            MessageBox.ShowInfo(string.Join("\r\n", lines));
        }

        #endregion

        #region uploads

        /// <summary>
        /// Which services a sending run serves, and whether it reports to the user (the menu) or
        /// runs quietly over the last 48 hours (the timer).
        /// </summary>
        private class sendJob
        {
            public bool qrz, lotw, hrd, club, report, last48h;
        }

        private string sendReport = "";

        private void startSending(bool report, bool last48h, bool qrzOn, bool lotwOn, bool hrdOn, bool clubOn)
        {
            // Only one sending run at a time; a second request while the worker is busy is dropped
            // without a message.
            if (backgroundWorkerSendToQRZ.IsBusy) return;
            if (!externalServices.loaded) externalServices.LOAD();
            // The job is built here, on the UI thread, so the worker reads only these flags and
            // does not touch the settings.
            var job = new sendJob
            {
                qrz = qrzOn && !string.IsNullOrWhiteSpace(qrz.apiKey),
                lotw = lotwOn,
                hrd = hrdOn && externalServices.useHRD,
                club = clubOn && externalServices.useClub,
                report = report,
                last48h = last48h
            };
            // When no service is left, a menu run says why and a scheduled run ends quietly.
            if (!(job.qrz || job.lotw || job.hrd || job.club))
            {
                if (report) MessageBox.ShowInfo(LANG.Lang.getText(this, "noServices", "No external service is configured for sending."));
                return;
            }
            // The report is cleared before the worker starts because ProgressChanged appends to it
            // for the whole run.
            sendReport = "";
            panelQRZ.Visible = true;
            backgroundWorkerSendToQRZ.RunWorkerAsync(job);
        }

        /// <summary>
        /// The whole logbook goes to every configured service: QRZ (with an API key), LoTW, HrdLog
        /// and ClubLog.
        /// </summary>
        private void sendLogBookToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (backgroundWorkerSendToQRZ.IsBusy)
            {
                MessageBox.ShowInfo(LANG.Lang.getText(this, "backgroundWorks", "Data is currently being sent to external services in the background.\r\nPlease stop background opreations or try again later."));
                return;
            }
            // A new LOTW object is created here only to read whether LoTW is in use.
            startSending(true, false, true, new DorneTo.LOGBOOK.LoTW.LOTW().useLOTW, true, true);
        }

        /// <summary>
        /// The scheduled run: the services chosen on the settings' Schedule tab (section
        /// "SCHEDULE") get the QSOs of the last 48 hours, without messages. One run per start of
        /// the timer (checkHarmonogram starts it after a new QSO).
        /// </summary>
        private void timerQRZLOTW_Tick(object sender, EventArgs e)
        {
            // Stopped first, so one start of the timer gives at most one run; checkHarmonogram
            // starts it again only while it is stopped.
            timerQRZLOTW.Stop();
            // With the clusters locked (no-internet mode) or a run still busy, this tick is
            // skipped.
            if (Form1_RIG.lockClusters || backgroundWorkerSendToQRZ.IsBusy) return;
            startSending(false, true,
                Config.ReadBoolValue("SCHEDULE", "QRZinBackground", false),
                Config.ReadBoolValue("SCHEDULE", "LoTWinBackground", false),
                Config.ReadBoolValue("SCHEDULE", "HRDLoginBackground", false),
                Config.ReadBoolValue("SCHEDULE", "ClubLoginBackground", false));
        }

        private void backgroundWorkerSendToQRZ_DoWork(object sender, DoWorkEventArgs e)
        {
            var job = (sendJob)e.Argument;
            var w = (BackgroundWorker)sender;
            // Becomes true when any sender reports a change, which tells the completion handler to
            // save the logbook.
            bool any = false;
            // Cancellation is checked before each service, so Stop ends the run between services.
            // Each sender gets the count of QSOs that are not deleted and not yet sent there.
            if (job.qrz && !w.CancellationPending)
                any |= externalServices.sendToQRZBackground(this, w, book.log.Count(x => !x.isDeleted && !x.sendedToQRZ), job.report, job.last48h);
            if (job.lotw && !w.CancellationPending)
                any |= externalServices.sendToLoTWBackground(this, w, book.log.Count(x => !x.isDeleted && !x.sendedToLOTW), job.report, job.last48h);
            if (job.hrd && !w.CancellationPending)
                any |= externalServices.sendToHrdLogBackground(this, w, book.log.Count(x => !x.isDeleted && !x.sendedToHRD), job.report, job.last48h);
            if (job.club && !w.CancellationPending)
                any |= externalServices.sendToClubLogBackground(this, w, book.log.Count(x => !x.isDeleted && !x.sendedToClub), job.report, job.last48h);
            // The worker passes back whether anything changed and whether the run reports to the
            // user, because the job object is not kept.
            e.Result = new object[] { any, job.report };
        }

        /// <summary>
        /// The senders' codes: -10..-13 start QRZ, LoTW, HrdLog, ClubLog with their QSO count;
        /// -150 is a message, -100 a service's end, -200 the ClubLog suspension, -300 the ClubLog
        /// minute; 0 and up the QSOs done.
        /// </summary>
        private void backgroundWorkerSendToQRZ_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                int p = e.ProgressPercentage;
                if (p <= -10 && p >= -13)
                {
                    // -10 - p maps the start codes to the names: -10 gives 0 (QRZ), -13 gives 3
                    // (ClubLog).
                    labelBackgroundProcessName.Text = new[] { "QRZ", "LoTW", "HrdLog", "ClubLog" }[-10 - p];
                    // The maximum is at least 1, and a UserState that is not an int counts as 1.
                    progressBarQRZ.Maximum = Math.Max(1, e.UserState is int n ? n : 1);
                    progressBarQRZ.Value = 0;
                }
                else if (p >= 0) progressBarQRZ.Value = Math.Min(p, progressBarQRZ.Maximum);
                else if (p == -150 || p == -100) sendReport += e.UserState + "\r\n";
                else if (p == -200)
                {
                    sendReport += externalServices.clubLogErrorText() + "\r\n";
                    // Kept in the red label's Tag so that a quiet run can show the suspension
                    // after it ends.
                    labelBackgroundError.Tag = externalServices.clubLogErrorText();
                }
                else if (p == -300) sendReport += LANG.Lang.getText(this, "clubLogMinute", "ClubLog: the next upload is possible after a minute.") + "\r\n";
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }

        /// <summary>
        /// The sent flags that the run set are saved with the logbook.
        /// </summary>
        private void backgroundWorkerSendToQRZ_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            panelQRZ.Visible = false;
            // Result must not be read when the worker threw; RunWorkerCompletedEventArgs.Result
            // rethrows in that case.
            if (e.Error != null) { Log.AddException(e.Error); return; }
            var r = (object[])e.Result;
            if ((bool)r[0])
            {
                book.saveBook(false);
                // The grid is refilled only for the logbook list (source 0), the only list that
                // shows the sent flags.
                if (clusterList.SelectedIndex == 0) fillGrid(false);
            }
            if ((bool)r[1] && !string.IsNullOrWhiteSpace(sendReport)) MessageBox.ShowInfo(sendReport.Trim());
            // A quiet (scheduled) run shows its error, the ClubLog suspension, as the red label.
            labelBackgroundError.Visible = !(bool)r[1] && labelBackgroundError.Tag is string t && t.Length > 0;
        }

        private void labelBackgroundError_Click(object sender, EventArgs e)
        {
            labelBackgroundError.Visible = false;
            if (labelBackgroundError.Tag is string t && t.Length > 0) MessageBox.ShowWarning(t);
            // Cleared, so the label shows only an error that a later quiet run sets.
            labelBackgroundError.Tag = "";
        }

        private void xButtonStopBackground_Click(object sender, EventArgs e)
        {
            // Only asks the worker to stop; the senders see the request at their
            // CancellationPending checks.
            if (backgroundWorkerSendToQRZ.IsBusy) backgroundWorkerSendToQRZ.CancelAsync();
        }

        /// <summary>
        /// QRZ's logbook (ACTION=FETCH) into this logbook: QSOs it does not have yet are added,
        /// flagged as sent to QRZ.
        /// </summary>
        private void downloadQSOFromQRZToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(qrz.apiKey))
            {
                MessageBox.ShowWarning(LANG.Lang.getText(this, "noQRZApiKey", "Enter the QRZ API key in the configuration first."));
                return;
            }
            try
            {
                // The request runs on the UI thread, and the wait cursor marks that time.
                Cursor = Cursors.WaitCursor;
                string ret = FenviMex.HTTP.POST(Config.ReadValue("URLS", "qrzLogbook", "https://logbook.qrz.com/api"), "KEY=" + qrz.apiKey.Trim() + "&ACTION=FETCH&OPTION=ALL", Application.ProductName);
                Cursor = Cursors.Default;
                // The QSOs follow "ADIF=". Anything without RESULT=OK or without ADIF= counts as a
                // failure.
                int a = ret.IndexOf("ADIF=", StringComparison.OrdinalIgnoreCase);
                if (ret.IndexOf("RESULT=OK", StringComparison.OrdinalIgnoreCase) < 0 || a < 0)
                {
                    // An empty reply shows the HTTP layer's last error; otherwise QRZ's reply is
                    // shown decoded.
                    MessageBox.ShowError("QRZ: " + (string.IsNullOrEmpty(ret) ? FenviMex.HTTP.lastError : WebUtility.HtmlDecode(ret)));
                    return;
                }
                string file = LogBook.dataFolderB + "QRZ.adi";
                // a + 5 skips the five characters of "ADIF=". The decoded rest goes to QRZ.adi in
                // the data folder so that the normal file import can read it.
                File.WriteAllText(file, WebUtility.HtmlDecode(ret.Substring(a + 5)));
                // The QSOs before the import are kept as a snapshot to find the added ones
                // afterwards.
                var before = new HashSet<LogBook.logElement>(book.log);
                int n = FormImport.import(book, file, true, out int skipped, out string error);
                // A negative count means the import failed, and its error text is shown.
                if (n < 0) { MessageBox.ShowError(error); return; }
                // The import puts each QSO at its place by date, so the added ones are those not there before.
                foreach (LogBook.logElement l in book.log) if (!before.Contains(l)) l.sendedToQRZ = true;
                // The logbook is saved only when the import added QSOs.
                if (n > 0) book.saveBook(false);
                fillGrid(false);
                MessageBox.ShowInfo(LANG.Lang.formatText(this, "qrzDownloaded", "{0} QSO downloaded from QRZ, {1} already in the logbook.", n.ToString(), skipped.ToString()));
            }
            catch (Exception ex)
            {
                // The wait cursor is reset here too, because the exception may come before the
                // reset after the request.
                Cursor = Cursors.Default;
                Log.AddException(ex);
                MessageBox.ShowError(ex.Message);
            }
        }

        #endregion

        #region Telnet clusters

        private void startAllClustersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            klastry.RUN_ALL(book.callSign);
            // The cluster panel is rebuilt after starting or stopping, so it shows the new states.
            configPanelCluster();
        }

        private void stopAllClustersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            klastry.STOP_ALL();
            configPanelCluster();
        }

        /// <summary>
        /// Sends "DX freq call comment" to the default cluster (or the first in use), after a
        /// question that shows the line.
        /// </summary>
        private void shareSpotOnTelnet(string call, string freq)
        {
            int id = getClusterID();
            // The call goes in upper case, and the frequency with a dot as its decimal separator
            // and without spaces.
            call = (call ?? "").Trim().ToUpper();
            freq = PROCKI.ConvDecimalSepToDot((freq ?? "").Replace(" ", "")).Trim();
            // The check is on the chosen cluster's state, not just on having one configured.
            if (id < 0 || klastry.isConnected(id) != ClusterConnections.Connected)
            {
                MessageBox.ShowWarning(LANG.Lang.getText(this, "noClusterConnected", "No Telnet cluster is connected."));
                return;
            }
            // An empty call or frequency sends nothing, without a message.
            if (string.IsNullOrEmpty(call) || string.IsNullOrEmpty(freq)) return;
            // The mode box text fills the comment part of the line.
            string line = "DX " + freq + " " + call + " " + comboBoxMode.Text.Trim();
            if (MessageBox.ShowQuestion(line + "\r\n\r\n" + klastry.listaKlastrow[id].ClusterHost) == DialogResult.Yes)
                klastry.Send(id, line.Trim());
        }

        private void shareASpotOnTelnetClusterToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            string call = getCallSign();
            string freq = textBoxFrequency.Text;
            // With no call from the grid row, the form's call and frequency are used. A call from
            // a row of a spot list (not the logbook list) takes that row's frequency from column
            // c4.
            if (string.IsNullOrEmpty(call)) call = textBoxCallSign.Text;
            else if (clusterList.SelectedIndex > 0 && rowIndex >= 0 && rowIndex < dataGridView1.Rows.Count)
                freq = dataGridView1.Rows[rowIndex].Cells["c4"].Value?.ToString();
            shareSpotOnTelnet(call, freq);
        }

        private void shareASpotOnTelnetClusterToolStripMenuItem_GreenDOT_Click(object sender, EventArgs e)
        {
            shareSpotOnTelnet(textBoxCallSign.Text, textBoxFrequency.Text);
        }

        private void shareASpotToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            shareSpot();
        }

        /// <summary>
        /// Asks every connected cluster for its latest spots.
        /// </summary>
        private void getDXListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            klastry.SendToAll("sh/dx");
            // The helper timer runs after the request, which gives the replies time to arrive.
            timerTelnetHelper.Start();
        }

        private void configureClusterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cfg(CFG_TABS.TELNET);
        }

        /// <summary>
        /// The clusters with their state; a click opens that cluster's console.
        /// </summary>
        private void contextMenuStripTelnet_Opening(object sender, CancelEventArgs e)
        {
            // Item texts are set first; the cluster list is then rebuilt on every opening, so it
            // shows the current connection states.
            checkTelnetClustersTexts3(shareATelnetSpotToolStripMenuItem2, shareASpotToolStripMenuItem2);
            clustersListToolStripMenuItem.DropDownItems.Clear();
            foreach (cluster c in klastry.listaKlastrow)
            {
                // The ID is read now, so each item's handler keeps its own cluster.
                int id = c.ID;
                // Clusters that are not in use are listed but disabled.
                var item = new ToolStripMenuItem(c.ToString() + " [" + klastry.isConnected(id).ToString() + "]") { Enabled = c.useThisTelnetCluster };
                item.Click += (s, a) => showTelnet(id, this);
                clustersListToolStripMenuItem.DropDownItems.Add(item);
            }
            clustersListToolStripMenuItem.Enabled = klastry.listaKlastrow.Count > 0;
        }

        /// <summary>
        /// Opens the console of one cluster; it is the one that updateTelnetString writes to.
        /// </summary>
        internal void showTelnet(int id, Form owner)
        {
            // An open console is closed first, so only one exists and ftc always refers to the
            // shown one.
            if (ftc != null && !ftc.IsDisposed) ftc.Close();
            ftc = new FormTelnet(klastry, id);
            Program.ShowForm(ftc, (int)Program.showF.center, false, owner);
        }

        #endregion

        #region programme lists

        private void backgroundWorkerINITParks_DoWork(object sender, DoWorkEventArgs e)
        {
            // Set on the worker thread while the programme lists load; the summit right-click does
            // nothing while it is true.
            loadingProgramsData_isInit = true;
            myFields.INIT((BackgroundWorker)sender);
        }

        private void backgroundWorkerINITParks_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void backgroundWorkerINITParks_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cleared even when the load failed, so the right-click info is not blocked for good.
            loadingProgramsData_isInit = false;
            if (e.Error != null) Log.AddException(e.Error);
        }

        #endregion

        #region statistics

        private void showCountriesStatisticsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The window is reused while it lives and refreshed instead of rebuilt.
            if (fcountryStats == null || fcountryStats.IsDisposed) fcountryStats = new FormCountryStats(this, true);
            else fcountryStats.refreshStats();
            Program.ShowForm(fcountryStats, (int)Program.showF.center, mapAlwaysOnTop, this);
        }

        private void showStatisticsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (fbandStats == null || fbandStats.IsDisposed) fbandStats = new FormCountryStats(this, false);
            else fbandStats.refreshStats();
            Program.ShowForm(fbandStats, (int)Program.showF.center, mapAlwaysOnTop, this);
        }

        private void refreshStaticticsPanelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            checkContestValues();
            if (fcountryStats != null && !fcountryStats.IsDisposed) fcountryStats.refreshStats();
            if (fbandStats != null && !fbandStats.IsDisposed) fbandStats.refreshStats();
        }

        /// <summary>
        /// The OpenHamClock page (setting URLS/openHamClock) in a web window; with the option set,
        /// its relay batch file runs in FormStartRelay.
        /// </summary>
        private void openHamClockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The web window is created once and reused until it is disposed.
                if (fwp == null || fwp.IsDisposed) fwp = new FormSpotDX("OpenHamClock", Config.ReadValue("URLS", "openHamClock", "https://openhamclock.com/"), "");
                Program.ShowForm(fwp, (int)Program.showF.center, mapAlwaysOnTop, this);
                string bat = Config.ReadValue("FormLOGS", "startRelayBat", "");
                // The relay batch file runs only with the option on and when the file exists.
                if (Config.ReadBoolValue("FormLOGS", "openHamClockRunRelayBat", false) && File.Exists(bat))
                    new DorneTo.LOGBOOK.MAP.FormStartRelay(bat).Show(this);
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }

        /// <summary>
        /// PSK Reporter's map of where my call is heard (setting URLS/pskReporter).
        /// </summary>
        private void showPSKToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The cleaned call of the logbook goes on the end of the configured URL.
            WineHelper.showInWebBrowser(Config.ReadValue("URLS", "pskReporter", "https://pskreporter.info/pskmap.html?preset&callsign=") + LogBook.cleanCallSign(book.callSign));
        }

        #endregion
    }
}
