/*
 * Drives the logbook form's list selector: index 0 shows the local logbook, indexes 1 to 6
 * download spot or activation lists over HTTP, and index 7 shows telnet cluster spots. Picking a
 * list sets the grid type and columns, then GetData queues the index in workingIndexex and starts
 * backgroundWorkerPOTA. The worker keeps fetching until the queue stops growing, and its
 * completion handler either fills the grid or restarts for a newer selection. Double-clicking a
 * spot row loads its call sign, frequency, mode, band, reports and reference into the entry
 * fields. Helpers parse frequency text into hertz and format kilohertz values for display.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;
using DorneTo;
using DorneTo.LOGBOOK;
using MAP = DorneTo.LOGBOOK.MAP;

namespace LOGBOOK
{  
    public partial class FormLOGS : BaseForm
    {
        /// <summary>
        /// Sets the headers of grid columns 1 to 13 and leaves column 0 alone, so the grid needs at
        /// least 14 columns. An empty argument hides its column, because visibility comes from the
        /// header text after it is assigned.
        /// </summary>
        private void setColumnsNames(string v1, string v2, string v3, string v4, string v5, string v6, string v7, string v8, string v9, string v10, string v11, string v12, string v13)
        {
            // Only non-empty names are translated, so an empty or null name stays empty and still
            // hides the column below.
            if (!string.IsNullOrEmpty(v1)) v1 = LANG.Lang.getText(this, v1, "", "");
            if (!string.IsNullOrEmpty(v2)) v2 = LANG.Lang.getText(this, v2, "", "");
            if (!string.IsNullOrEmpty(v3)) v3 = LANG.Lang.getText(this, v3, "", "");
            if (!string.IsNullOrEmpty(v4)) v4 = LANG.Lang.getText(this, v4, "", "");
            if (!string.IsNullOrEmpty(v5)) v5 = LANG.Lang.getText(this, v5, "", "");
            if (!string.IsNullOrEmpty(v6)) v6 = LANG.Lang.getText(this, v6, "", "");
            if (!string.IsNullOrEmpty(v7)) v7 = LANG.Lang.getText(this, v7, "", "");
            if (!string.IsNullOrEmpty(v8)) v8 = LANG.Lang.getText(this, v8, "", "");
            if (!string.IsNullOrEmpty(v9)) v9 = LANG.Lang.getText(this, v9, "", "");
            if (!string.IsNullOrEmpty(v10)) v10 = LANG.Lang.getText(this, v10, "", "");
            if (!string.IsNullOrEmpty(v11)) v11 = LANG.Lang.getText(this, v11, "", "");
            if (!string.IsNullOrEmpty(v12)) v12 = LANG.Lang.getText(this, v12, "", "");
            if (!string.IsNullOrEmpty(v13)) v13 = LANG.Lang.getText(this, v13, "", "");
            
            dataGridView1.Columns[1].HeaderText = v1;
            dataGridView1.Columns[2].HeaderText = v2;
            dataGridView1.Columns[3].HeaderText = v3;
            dataGridView1.Columns[4].HeaderText = v4;
            dataGridView1.Columns[5].HeaderText = v5;
            dataGridView1.Columns[6].HeaderText = v6;
            dataGridView1.Columns[7].HeaderText = v7;
            dataGridView1.Columns[8].HeaderText = v8;
            dataGridView1.Columns[9].HeaderText = v9;
            dataGridView1.Columns[10].HeaderText = v10;
            dataGridView1.Columns[11].HeaderText = v11;
            dataGridView1.Columns[12].HeaderText = v12;
            dataGridView1.Columns[13].HeaderText = v13;

            // The upper bound 14 matches the thirteen header arguments; a column is shown exactly
            // when its header is not empty.
            for (int i = 1; i < 14; i++)
            {
                dataGridView1.Columns[i].Visible = !string.IsNullOrEmpty(dataGridView1.Columns[i].HeaderText);
            }
        }

        /// <summary>
        /// Stops the auto-refresh timer so it cannot fire during the reload. It restarts here only
        /// when GetData did not start the background download, because the worker's completion
        /// handler restarts it otherwise.
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            timerAutoRefresh.Stop();
            // Column widths and visibility are saved before GetData rebuilds the grid.
            saveGridWidthsAndVisiblility(true);
            bool gd = GetData();
            configPanelCluster();
            if ( !gd ) startTimerAutoRefresh();
            if ((clusterList.SelectedIndex == 0))
            {
                checkContestValues();
            }
        }
        /// <summary>
        /// Opens the filter dialog modally while the auto-refresh timer is stopped, then applies or
        /// clears the filter based on the dialog result.
        /// </summary>
        private void buttonFiltter_Click(object sender, EventArgs e)
        {
            timerAutoRefresh.Stop();
            try
            {
                // haveChildern is true only while the modal dialog is open, and it is cleared
                // again after the catch in case the dialog throws.
                haveChildern = true;
               // fil is created before the dialog so the result checks below can read it.
               if (fil == null) fil = new filtered();
                DialogResult r = (new FormQSOFilter(this, clusterList.SelectedIndex, radioButtonSpots.Checked)).ShowDialog(this);
                haveChildern = false;
                // Both buttons go back to their normal look first; only the OK branch with an
                // active filter gives the filter button its highlight.
                buttonFilter.ForeColor = xButtonWorkedBefore.ForeColor = buttonQueryQRZ1.ForeColor;
                buttonFilter.Font = buttonQueryQRZ1.Font;
                
                switch (r)
                {
                    case System.Windows.Forms.DialogResult.OK:
                        // A pink grid background and a highlighted filter button mark an active
                        // filter, and fillGrid(false) redraws the rows through it.
                        if (fil.isSomeFilterOn() && fil.filterON)
                        {
                            dataGridView1.BackgroundColor = SelvaRa.VisualStyles.ControlsColor(Color.FromArgb(255, 212, 212));
                            buttonFilter.ForeColor = Color.FromArgb(255, 212, 212);
                            buttonFilter.Font = xButtonExport.Font;
                            fillGrid(false);
                            buttonClearFilter.Enabled = true;
                        }
                    break;
                    case System.Windows.Forms.DialogResult.Ignore:
                        // Ignore is the dialog's clear request, which is handled the same way as
                        // pressing the clear button.
                        if ( fil.filterON || fil.isWorkingBefore) buttonClearFilter_Click(null, null);
                    break;
                }

                buttonFilter.updateColors();
                xButtonWorkedBefore.updateColors();
            }
            catch (Exception e1)
            {
                Log.AddException(e1);
            }
            // The timer restarts on both the success path and the exception path.
            startTimerAutoRefresh();
            haveChildern = false;
        }
        /// <summary>
        /// Also called with null arguments from the filter dialog handler. It does nothing unless a
        /// filter or the worked-before mode is active, so pressing it twice is harmless.
        /// </summary>
        private void buttonClearFilter_Click(object sender, EventArgs e)
        {
            try
            {
                if (fil == null) fil = new filtered();
                if (fil.filterON || fil.isWorkingBefore)
                {
                    clearFilter();
                    fillGrid(false);
                    buttonClearFilter.Enabled = false;
                    xButtonWorkedBefore.ForeColor = xButtonQRZ.ForeColor;
                    buttonFilter.ForeColor = xButtonQRZ.ForeColor;
                    buttonFilter.Font = buttonQueryQRZ1.Font;
                }
            }
            catch (Exception e1)
            {
                Log.AddException(e1);
            }
        }
        /// <summary>
        /// Turns off the filter and the worked-before mode and restores the dark grid background;
        /// callers redraw the grid themselves.
        /// </summary>
        private void clearFilter()
        {
            // fil.LOAD() runs only when worked-before mode was on, after the flag has been reset.
            if (fil.isWorkingBefore)
            {
                fil.isWorkingBefore = false;
                fil.LOAD();
            }
            filterWorkingBefore = false;
            fil.filterON = false;
            dataGridView1.BackgroundColor = Color.FromArgb(64,64,64);
        } 
        /// <summary>
        /// On spot lists, a double-click loads the row into the entry fields unless
        /// book.copyFreqBySingleClick is set. On the logbook it opens the row for editing. A header
        /// double-click gives RowIndex -1, which updateFrequencies ignores.
        /// </summary>
        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (clusterList.SelectedIndex > 0)
            {
                if (!book.copyFreqBySingleClick)
                {
                    updateFrequencies(e.RowIndex);
                    // After the fields are filled, the RST leave handler and F2 are run in that
                    // order.
                    textBoxRstSend_Leave(null, null);
                    F2();
                }
            }
            else editLogBookRow(e.RowIndex);
        }

        /// <summary>
        /// Fills the entry fields from a grid row. Cell c4 holds the frequency text, c5 the mode
        /// and c0 the call sign. Any exception in either block is swallowed, so a cell with a null
        /// value leaves the fields partly updated.
        /// </summary>
        private void updateFrequencies(int rowIndex)
        {
            Clipboard.Clear();
            string mode = comboBoxMode.Text;

            // On lists 1 and 2 with the activations or alerts option checked, the rows are not
            // live spots, so tuning is skipped and only the call sign and reference part runs.
            bool cluster_active_mode = (clusterList.SelectedIndex == 1 || clusterList.SelectedIndex == 2) && radioButtonActivations.Checked;

            if (!cluster_active_mode)
            {
                try
                {
                    if (rowIndex >= 0)
                    {
                        // With a working rig controller, f.updateFrequency tunes the radio and
                        // returns a mode, and the shown frequency is read back from f.frequency.
                        // Otherwise the text is parsed locally and nothing is tuned.
                        if (f != null && !f.formLOGisMainWindow && f.currentRig != null && f.rigController != null && !f.rigController.doNothing())
                            switch (clusterList.SelectedIndex)
                            {
                                case 1:
                                    mode = f.updateFrequency(dataGridView1.Rows[rowIndex].Cells["c4"].Value.ToString(), dataGridView1.Rows[rowIndex].Cells["c5"].Value.ToString());
                                    updateLogInfo(f.frequency, dataGridView1.Rows[rowIndex].Cells["c5"].Value.ToString(), dataGridView1.Rows[rowIndex].Cells["c5"].Value.ToString(), mode);
                                    break;
                                case 2:
                                    mode = f.updateFrequency(dataGridView1.Rows[rowIndex].Cells["c4"].Value.ToString(), dataGridView1.Rows[rowIndex].Cells["c5"].Value.ToString());
                                    updateLogInfo(f.frequency, dataGridView1.Rows[rowIndex].Cells["c5"].Value.ToString(), dataGridView1.Rows[rowIndex].Cells["c5"].Value.ToString(), mode);
                                    break;
                                case 3:
                                case 4:
                                case 5:
                                case 6:
                                case 7:
                                    // The ?. here lets a null frequency cell reach
                                    // f.updateFrequency instead of throwing.
                                    mode = f.updateFrequency(dataGridView1.Rows[rowIndex].Cells["c4"].Value?.ToString(), dataGridView1.Rows[rowIndex].Cells["c5"].Value.ToString());
                                    // Here the returned mode goes in as the mode argument, so it
                                    // is used unless it is empty.
                                    updateLogInfo(f.frequency, mode, "");
                                    break;
                            }
                        else
                        {
                            long frq;

                            switch (clusterList.SelectedIndex)
                            {
                                case 1:
                                    frq = updateFrequency(dataGridView1.Rows[rowIndex].Cells["c4"].Value.ToString());
                                    // f can be null on this path, so mode may become null. It is
                                    // only a fallback, because updateLogInfo uses the c5 text
                                    // first when it is not empty.
                                    mode = f?.modeFromFrequency(frq).ToString();
                                    updateLogInfo(frq, dataGridView1.Rows[rowIndex].Cells["c5"].Value.ToString(), dataGridView1.Rows[rowIndex].Cells["c5"].Value.ToString(), mode);
                                    break;
                                case 2:
                                    frq = updateFrequency(dataGridView1.Rows[rowIndex].Cells["c4"].Value.ToString());
                                    mode = f?.modeFromFrequency(frq).ToString();
                                    updateLogInfo(frq, dataGridView1.Rows[rowIndex].Cells["c5"].Value.ToString(), dataGridView1.Rows[rowIndex].Cells["c5"].Value.ToString(), mode);
                                    break;
                                case 3:
                                case 4:
                                case 5:
                                case 6:
                                case 7:
                                    frq = updateFrequency(dataGridView1.Rows[rowIndex].Cells["c4"].Value.ToString());
                                    mode = dataGridView1.Rows[rowIndex].Cells["c5"].Value.ToString();
                                    // Empty first arguments make updateLogInfo use the row's c5
                                    // text as the mode.
                                    updateLogInfo(frq, "", "", mode);
                                    break;
                            }
                        }

                        // This clipboard text is replaced by the call sign in the next block
                        // whenever the row index is valid.
                        Clipboard.SetText(dataGridView1.Rows[rowIndex].Cells[1].Value.ToString());
                    }
                }
                catch
                {
                }
            }

            try
            {
                if (rowIndex >= 0)
                {
                    // The call sign ends up on the clipboard, and also in the call sign box.
                    Clipboard.SetText(this.dataGridView1.Rows[rowIndex].Cells["c0"].Value.ToString());

                    string c = dataGridView1.Rows[rowIndex].Cells["c0"].Value.ToString();

                    this.textBoxCallSign.Text = c;
                    // The default reports follow the mode box: 599 for CW and 59 for every other
                    // mode.
                    if (this.comboBoxMode.Text.Equals("CW", StringComparison.OrdinalIgnoreCase))
                    {
                        this.textBoxRstSend.Text = "599";
                        this.textBoxRstRec.Text = "599";
                    }
                    else
                    {
                        this.textBoxRstSend.Text = "59";
                        this.textBoxRstRec.Text = "59";
                    }
                    // All four reference boxes are cleared first, so a reference from a previously
                    // chosen row never carries over to a row from another list.
                    this.textBoxTPark.Text = "";
                    this.textBoxTSummit.Text = "";
                    this.textBoxTRef.Text = "";
                    this.textBoxTSect.Text = "";
                    switch (clusterList.SelectedIndex)
                    {
                        case 1:
                            // A reference is copied only when the matching field in MAP.myFields
                            // is of type DEFAULT. Lists 1 and 2 take it from c1 and list 3 takes
                            // it from c3.
                            if (MAP.myFields.fields[0].fieldType == MAP.ProgramFieldType.DEFAULT) this.textBoxTPark.Text = dataGridView1.Rows[rowIndex].Cells["c1"].Value.ToString().Trim();
                            break;
                        case 2:
                            if (MAP.myFields.fields[1].fieldType == MAP.ProgramFieldType.DEFAULT) this.textBoxTSummit.Text = dataGridView1.Rows[rowIndex].Cells["c1"].Value.ToString().Trim();
                            break;
                        case 3:
                            if (MAP.myFields.fields[2].fieldType == MAP.ProgramFieldType.DEFAULT) this.textBoxTRef.Text = dataGridView1.Rows[rowIndex].Cells["c3"].Value.ToString().Trim();
                            break;
                    }

                    // An automatic QRZ lookup runs only while clusters are unlocked. When clusters
                    // are locked, or offline country data is used without a QRZ lookup, country
                    // details come from the local Countries tables instead.
                    if (book.autoQRZ && !Form1_RIG.lockClusters)
                        buttonQueryQRZ_Click(null, null);
                    else if ( Form1_RIG.lockClusters || (book.countryOffline && !qrz.getQRZInfo) ) 
                    {
                        this.textBoxQRZName.Text = "";
                        panelQRZNowFlag.BackgroundImage = null;
                        panelQRZNowFlag.Visible = false;
                        panelQRZflag.BackgroundImage = null;


                        // otherRegion is non-empty for a call sign whose prefix points to another
                        // region. Then both the home country and the current region are shown,
                        // each with its own flag.
                        otherRegion = Countries.getOtherRegion(c);
                        string c1 = Countries.cleanCallSign(c);

                        if (!string.IsNullOrEmpty(otherRegion))
                        {


                            textBoxQRZCountry.Text = Countries.getCountryNameByCallSign(c1);
                            textBoxTComments.Text = LANG.Lang.getText("GLOBAL", "Now_is", "Now is: ")  + Countries.getCountryNameByCallSign(otherRegion);

                            string s = Countries.getFastCountryFlagByCallSign(c1);
                            getFlag(s, panelQRZflag);
                            s = Countries.getFastCountryFlagByCallSign(otherRegion);
                            getFlag(s, panelQRZNowFlag);
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(c1))
                            {
                                textBoxQRZCountry.Text = Countries.getCountryNameByCallSign(c1);
                            
                                // A comment left by an earlier "Now is" row is removed, but a
                                // comment that does not start with that text is kept.
                                if (textBoxTComments.Text.StartsWith(LANG.Lang.getText("GLOBAL", "Now_is", "Now is: "))) textBoxTComments.Text = "";

                                string s = Countries.getFastCountryFlagByCallSign(c1);
                                getFlag(s, panelQRZflag);
                            }
                        }

                        if (string.IsNullOrEmpty(c1) && string.IsNullOrEmpty(otherRegion)) textBoxQRZCountry.Text = dataGridView1.Rows[rowIndex].Cells["c4"].Value.ToString().Trim();
                    } 
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Parses frequency text into hertz and returns -11 when it cannot be read. An explicit kHz
        /// or MHz unit wins. Without a unit, values below 1000 count as MHz and values below
        /// 1,000,000 as kHz. For example "14.074" becomes 14,074,000, "14074" becomes 14,074,000,
        /// and "(7074 kHz)" becomes "7074" with KHZ and gives 7,074,000.
        /// </summary>
        internal long updateFrequency(string freq)
        {
            // The decimal separator is converted before parsing so that TryParse reads "14.074"
            // the same way under every culture; the lists' digit-group spaces ("14 025") are dropped.
            freq = PROCKI.ConvDotToDecimalSep(freq).Replace(" ", "").ToUpper().Trim();
            
            // The unit and parentheses are removed only from the copy that is parsed; freq keeps
            // the unit so the checks below can see it.
            string c0 = freq.Replace("MHZ", "").Replace("KHZ", "").Replace(")", "").Replace("(", "").Trim();

            if (!string.IsNullOrEmpty(c0))
            {
                double f;
                if (Double.TryParse(c0, out f))
                {
                    if (freq.IndexOf("KHZ") > 0) f *= 1000;
                    else if (freq.IndexOf("MHZ") > 0) f *= 1000000;
                    else
                    {
                        if (f < 1000) f *= 1000000;
                        else if (f < 1000000) f *= 1000;
                    }
                    // The cast drops any fraction of a hertz.
                    return (long)f;
                }
            }
            return -11L;
        }
        /// <summary>
        /// Turns commas into dots and trims the text, and removes inner spaces only when
        /// clearSpaces is set.
        /// </summary>
        public static string cleanFrequerncy(string frequerncy, bool clearSpaces)
        {
            if (clearSpaces) return frequerncy.Replace(" ", "").Replace(",", ".").Trim();
            else return frequerncy.Replace(",", ".").Trim();
        }
        /// <summary>
        /// Formats frequency text for display. A parsed value below 1000 is taken as MHz and scaled
        /// to kHz, so "14.074" becomes 14074 and then "14 074". Text that does not parse comes back
        /// only with commas turned into dots and trimmed.
        /// </summary>
        public static string frequencyToNiceString(string fr)
        {
            double f;
            if (Double.TryParse(PROCKI.ConvDotToDecimalSep(fr), out f))
            {
                if (f < 1000  ) f *= 1000;
                return frequencyToNiceString(f);
            }
            else return cleanFrequerncy(fr, false);
        }
        /// <summary>
        /// Formats a kHz value with spaces between digit groups and at most three decimals,
        /// trimmed. Empty groups leave runs of spaces, which the repeated Replace calls shrink to
        /// one. ".000" is dropped, then up to three trailing zeros after the dot are removed, so
        /// 7074.25 gives "7 074.25" and 14074 gives "14 074".
        /// </summary>
        public static string frequencyToNiceString(double fr)
        {
            string ret = PROCKI.ConvDecimalSepToDot(fr.ToString("### ### ### ###.000").Trim()).
                                    Replace(".000", "").
                                    Replace("  ", " ").
                                    Replace("  ", " ").
                                    Replace("  ", " ");

            // The dot check stops an integer such as "7 070" from losing its zeros.
            if (ret.EndsWith("0") && ret.IndexOf(".") > -1) ret = ret.Substring(0, ret.Length - 1);
            if (ret.EndsWith("0") && ret.IndexOf(".") > -1) ret = ret.Substring(0, ret.Length - 1);
            if (ret.EndsWith("0") && ret.IndexOf(".") > -1) ret = ret.Substring(0, ret.Length - 1);

            return ret;
        }
        /// <summary>
        /// Takes the frequency in hertz and shows it in kilohertz. mode2 is used only when mode is
        /// empty, and "UNKNOWN" is mapped to the "Other" entry.
        /// </summary>
        private void updateLogInfo(long frequency, string mode, string text, string mode2 = "")
        {
            // Example: 14,074,000 Hz becomes 14074.0 kHz, which is shown as "14 074".
            double frq = (((double)frequency) / 1000);
            if (string.IsNullOrEmpty(mode)) mode = mode2;
            if (mode != "UNKNOWN") findMode(f != null ? f.niceModeString(mode) : mode);
            else
            {
                findMode("Other");
            }
            labelF1.Text = textBoxFrequency.Text = frequencyToNiceString(frq);
            // The band is found from whole kilohertz, because long division drops the fraction.
            long b = (frequency / 1000);
            bandFromFrequency(b);
        }
        /// <summary>
        /// Changing a radio button raises this event for the button being unchecked as well as the
        /// one being checked. Only the checked one, or a null sender from code, reloads the list.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == null || (sender is RadioButton && ((RadioButton)sender).Checked))
            {
                setGridType();
                saveGridWidthsAndVisiblility(false);
                clearRows();
                GetData();
            }
        }
        /// <summary>
        /// Returns true only when it started the background download, which tells callers that the
        /// completion handler will restart the auto-refresh timer. The logbook and the telnet
        /// cluster list fill the grid at once from local data. Nothing is fetched while the form is
        /// loading.
        /// </summary>
        private bool GetData()
        {
            bool ret = false;
            if (clusterList.SelectedIndex == 0 || clusterList.SelectedIndex == 7)
            {
                fillGrid(true);
                return false;
            }
            if (!loading)
            {
                labelGridCounter.Text = "-";
                SOTAPOTAVisiblity(false);
                labelLoading.Visible = true;

                string ln = "";
                switch (clusterList.SelectedIndex)
                {
                    case 0: ln = "LogBook"; break;
                    case 1: ln = "POTA"; break;
                    case 2: ln = "SOTA"; break;
                    case 3: ln = "WWFF"; break;
                    case 4: ln = "DX summit"; break;
                    case 5: ln = "DX iz3mez"; break;
                    case 6: ln = "DX heat"; break;
                    case 7: ln = clusterList.Items[7].ToString(); break;
                }

                labelLoading.Text = LANG.Lang.getText(this, "labelLoading", "Loading", "") + " " + ln;
                // DoEvents lets the loading label paint before the cancel wait and the worker
                // start.
                Application.DoEvents();


                // A running download is cancelled through both its token and the worker, followed
                // by a short wait. If the worker is still busy after that, the completion handler
                // restarts it for the newest index.
                if (backgroundWorkerPOTA.IsBusy)
                {
                    ctsPota?.Cancel();
                    backgroundWorkerPOTA.CancelAsync();
                    Thread.Sleep(200);
                }

                workingIndex = clusterList.SelectedIndex;
                // The queue keeps at most its first entry plus the newest selection, and a
                // repeated index is not added again. Example: [1,4,5] with list 6 chosen is cut to
                // [1] and becomes [1,6].
                if (workingIndexex.Count > 0)
                {
                    if (workingIndexex.Count > 1) workingIndexex.RemoveRange(1, workingIndexex.Count-1);
                    if (workingIndexex[workingIndexex.Count-1] != workingIndex) workingIndexex.Add(workingIndex);
                }
                else workingIndexex.Add(workingIndex);

                // More than one queued entry means a switch happened during a download, shown as a
                // red label with the queue length.
                if (workingIndexex.Count > 1)
                {
                    labelLoading.BackColor = Color.Red;
                    labelLoading.Text += " Q=" + workingIndexex.Count.ToString();
                }
                else
                {
                    labelLoading.BackColor = Color.Olive;
                }

                if (!backgroundWorkerPOTA.IsBusy)
                {
                    backgroundWorkerPOTA.RunWorkerAsync();
                    ret = true;
                }
                else
                {
                    blinkLoading();
                }
            }
            return ret;
        }
        /// <summary>
        /// Toggles the label three times with 200 ms pauses, which blocks the UI for about 0.6 s.
        /// An odd number of toggles leaves it inverted, so the last line makes it visible again.
        /// </summary>
        private void blinkLoading()
        {
            bool visible = labelLoading.Visible;
            for (int i = 0; i < 3; i++)
            {
                visible = !visible;
                labelLoading.Visible = visible;
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(200);
            }
            if (!labelLoading.Visible) labelLoading.Visible = true;
        }
        private void SOTAPOTAVisiblity(bool hide = false)
        {
        }

        /// <summary>
        /// Downloads a URL as text and returns "" on any failure. lastExceptionPota is reset at the
        /// start and set on failure, and the worker checks it afterwards to tell an empty answer
        /// from an error.
        /// </summary>
        public async Task<string> GETAsyncPota(string URL, CancellationToken cancellationToken)
        {
            lastExceptionPota = "";
            try
            {
                URL = FenviMex.HTTP.CHECK_HTTP_URL(URL);
                using (var client = new System.Net.Http.HttpClient())
                {
                    // An HttpClient timeout raises TaskCanceledException, so it ends up in the
                    // "Request canceled" branch like an explicit cancel.
                    client.Timeout = TimeSpan.FromMilliseconds(TIMEOUT_MSEC);
                    using (System.Net.Http.HttpResponseMessage response = await client.GetAsync(URL, cancellationToken))
                    {
                        // A non-success status throws here and is handled by the general catch.
                        response.EnsureSuccessStatusCode();
                        var ts = await response.Content.ReadAsStringAsync();
                        return ts;
                    }
                }
            }
            catch (TaskCanceledException)
            {
                lastExceptionPota = "Request canceled";
            }
            catch (Exception e)
            {
                Log.Add("ERR:" +  URL);
                // The same message is logged in full only once in a row, so repeated failures of
                // one list do not flood the log.
                if (!lastExceptionPota.Equals(e.Message)) Log.AddException(e);
                lastExceptionPota = e.Message;
            }
            return "";
        }
        /// <summary>
        /// Runs on the worker thread. It fetches the list for the last queued index and loops while
        /// workingIndexex grows during a fetch, so a selection made mid-download is fetched before
        /// completion. The result is left in html for the completion handler.
        /// </summary>
        private void backgroundWorkerPOTA_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (workingIndexex == null || workingIndexex.Count < 1) return;
                int a;
                do
                {
                    if (backgroundWorkerPOTA.CancellationPending)
                    {
                        html = "";
                        return;
                    }
                    a = workingIndexex.Count;
                    int b = a - 1;
                    if (a > 0)
                    {
                        string url = "";
                        switch (workingIndexex[b])
                        {
                            case 1:
                                // Each URL comes from the URLS config section, with the built-in
                                // address used when no value is configured. Lists 1 and 2 choose
                                // their endpoint by the spots or activations option.
                                if (radioButtonSpots.Checked) url = Config.ReadValue("URLS", "potaSpots", "https://api.pota.app/spot/activator");
                                else url = Config.ReadValue("URLS", "potaActivations", "https://api.pota.app/activation");
                                break;
                            case 2:
                                if (radioButtonSpots.Checked) url = Config.ReadValue("URLS", "sotaSpots", "https://api2.sota.org.uk/api/spots/200/all%7Call?client=sotawatch&user=anon");
                                else url = Config.ReadValue("URLS", "sotaAlerts", "https://api2.sota.org.uk/api/alerts/12?client=sotawatch&user=anon");
                                break;
                            case 3:
                                url = Config.ReadValue("URLS", "wwffSpots", "https://www.cqgma.org/wwff/ww1011.php");
                                break;
                            case 4:
                                // The current tick count is appended, so each request has a
                                // different URL.
                                url = Config.ReadValue("URLS", "dxSummit", "http://www.dxsummit.fi/api/v1/spots?limit_time=false&refresh=") + DateTime.Now.Ticks.ToString();
                                break;
                            case 5:
                                url = Config.ReadValue("URLS", "iz3mez", "https://web.cluster.iz3mez.it/spots.json/");
                                break;
                            case 6:
                                url = Config.ReadValue("URLS", "dxHeat", "https://dxheat.com/source/spots/?a=100&b=SHF&b=UHF&b=VHF&b=4&b=6&b=10&b=12&b=15&b=17&b=20&b=30&b=40&b=60&b=80&b=160&b=LF&cdx=EU&cdx=NA&cdx=SA&cdx=AS&cdx=AF&cdx=OC&cdx=AN&cde=EU&cde=NA&cde=SA&cde=AS&cde=AF&cde=OC&cde=AN&m=CW&m=PHONE&m=DIGI&valid=1&spam=1");
                                break;
                        }
                        

                        // A fresh token source is stored in ctsPota on every pass so GetData can
                        // cancel the request currently running.
                        ctsPota = new CancellationTokenSource();
                        // .Result blocks this worker thread, not the UI, until the download ends.
                        html = Task<string>.Run(() => GETAsyncPota(url, ctsPota.Token)).Result;
                
                        // A cancel or a recorded error leaves html empty and stops the loop, and
                        // the completion handler then shows the list as not loaded.
                        if (backgroundWorkerPOTA.CancellationPending ||  !string.IsNullOrEmpty(lastExceptionPota))
                        {
                            html = "";
                            return;
                        }
                    }
                } while (a != workingIndexex.Count);

               
            }
            catch (Exception e2)
            {
                Log.AddException(e2);
                lastExceptionPota = e2.Message;
                html = "";
            }
        }
        /// <summary>
        /// Runs on the UI thread after the worker ends. It shows the downloaded list only when it
        /// belongs to the current selection; otherwise it drops the result and may fetch again.
        /// </summary>
        private void backgroundWorkerPOTA_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            labelLoading.Visible = false;
          
            if (workingIndexex.Count == 0) return; 

            // A download stopped by a newer request is started again for the latest selection.
            if (backgroundWorkerPOTA.CancellationPending)
            {
                workingIndexex.Clear();
                workingIndexex.Add(workingIndex);
                labelLoading.Visible = true;
                backgroundWorkerPOTA.RunWorkerAsync();
                return;
            }

            // The result is for the current selection. The selector is disabled while the grid
            // fills so the selection cannot change during the fill.
            if (workingIndex == workingIndexex[workingIndexex.Count - 1])
            {
                clusterList.Enabled = false;
                if (string.IsNullOrEmpty(html) )
                {
                    clearRows();
                    labelNotLoadedSetVisible();
                }
                else
                {
                    fillGrid(false);
                    SOTAPOTAVisiblity(true);
                }
                clusterList.Enabled = true;
                workingIndexex.Clear();
                startTimerAutoRefresh();
            }
            else
            {
                // The selection moved on past the list that was fetched. The list is fetched again
                // only if the current index is still in the queue, and an error on a single queued
                // entry is not retried.
                bool startNewTask = false;
                int lastQcount = workingIndexex.Count;
                foreach (int q in workingIndexex)
                {
                    if (q == workingIndex)
                    {
                        startNewTask = true;
                        break;
                    }
                }
                workingIndexex.Clear();
                if (startNewTask) 
                {
                    if (lastQcount == 1 && !string.IsNullOrEmpty(lastExceptionPota)) return;
                    workingIndexex.Add(workingIndex);
                    backgroundWorkerPOTA.RunWorkerAsync();
                }
            }
        }
        /// <summary>
        /// Shows the not-loaded notice 55 pixels below the grid's top edge.
        /// </summary>
        private void labelNotLoadedSetVisible()
        {
            labelNotLoaded.Visible = true;
            labelNotLoaded.Top = dataGridView1.Top + 55;
        }
        /// <summary>
        /// Switches the grid to the chosen list. It stops the auto-refresh timer, sets the grid
        /// type and columns, then starts the fetch or local fill. A selection of -1 does nothing.
        /// </summary>
        private void comboBoxSelectListType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!loading) timerAutoRefresh.Stop();
            if (clusterList.SelectedIndex < 0) return;

            setGridType();
            clusterList_Enter(null, null);
            if (clusterList.SelectedIndex == 0)
            {
                // Multi-row selection is allowed only on the logbook; spot lists act on one row at
                // a time.
                dataGridView1.MultiSelect = true;
            }
            else 
            {
                dataGridView1.MultiSelect = false;
            }

            // Spot sharing is offered only for the web lists 1 to 6.
            shareASpotToolStripMenuItem1.Visible = shareASpotToolStripMenuItem.Visible = clusterList.SelectedIndex > 0 && clusterList.SelectedIndex < 7;

            // workingIndex is set before any fetch, because the completion handler compares the
            // queue against it.
            workingIndex = clusterList.SelectedIndex;
            saveGridWidthsAndVisiblility(false);
            
            switch (clusterList.SelectedIndex )
            {
                case 0://LOG
                    panelPOTA.Visible = false;
                    updateValuesFromTRX(false);
                    break;
                case 1://POTA
                    panelPOTA.Visible = true;
                    radioButtonActivations.Text = "ACTIVATIONS";
                    break;
                case 2://SOTA
                    panelPOTA.Visible = true;
                    radioButtonActivations.Text = "ALERTS";
                    break;
                default:
                    panelPOTA.Visible = false;
                    break;
            }

            // Old rows are cleared before the new list loads, so rows from the previous list never
            // appear under the new columns.
            clearRows();
            if (clusterList.SelectedIndex > 0)
            {
                backgroundQRZEnabled = true;
                // While the form is loading, only the columns are set up and no data is fetched.
                if (!loading)
                {
                    if (!GetData()) startTimerAutoRefresh();
                }
                else setDataGridColumns();
                
            }
            else
            {
                backgroundQRZEnabled = false;
                if (!loading) { fillGrid(true); }
                else setDataGridColumns();
            }

            prevComboBoxSelectListTypeIndex = clusterList.SelectedIndex;
            menusVisibility();
            loadGridWidthsAndVisiblility(false);
            configPanelCluster();            
            // The telnet helper timer runs only while the telnet cluster list (index 7) is shown.
            timerTelnetHelper.Enabled = clusterList.SelectedIndex == 7;
            findIndex = -1;
        }
        /// <summary>
        /// Changes the LED image only when the requested state differs from lastBGid, so repeated
        /// refreshes do not reassign the same image.
        /// </summary>
        private void setBGImg(LedType id)
        {
            if (lastBGid != id)
            {
                lastBGid = id;
                switch (id)
                {
                    case LedType.greenON: panelCluster.BackgroundImage = SelvaRa.Properties.Resources.G_LED_ON; break;
                    case LedType.greenOFF: panelCluster.BackgroundImage = SelvaRa.Properties.Resources.G_LED_OFF; break;
                    case LedType.yellowON: panelCluster.BackgroundImage = SelvaRa.Properties.Resources.Y_LED_ON; break;
                    case LedType.yellowOFF: panelCluster.BackgroundImage = SelvaRa.Properties.Resources.Y_LED_OFF; break;
                    case LedType.grayON: panelCluster.BackgroundImage = SelvaRa.Properties.Resources.GRAY_LED_ON; break;
                    case LedType.grayOFF: panelCluster.BackgroundImage = SelvaRa.Properties.Resources.GRAY_LED_OFF; break;
                    case LedType.redON: panelCluster.BackgroundImage = SelvaRa.Properties.Resources.R_LED_ON; break;
                    case LedType.redOFF: panelCluster.BackgroundImage = SelvaRa.Properties.Resources.R_LED_OFF; break;

                }
            }
        }
        /// <summary>
        /// Shows the connection LED only for the telnet cluster list, placed 4 pixels to the right
        /// of the selector. Green on means all connected, green off all disconnected, yellow partly
        /// connected, red errors, and gray off means telnet clusters are switched off.
        /// </summary>
        private void configPanelCluster()
        {
            if (clusterList.SelectedIndex == 7)
            {
                panelCluster.Visible = true;
                panelCluster.Left = clusterList.Right + 4;

                if (klastry.useTelnetClusters)
                {
                    switch (klastry.allConnectionStatus())
                    {
                        case DorneTo.LOGBOOK.TELNET.AllClustersConnections.AllConnected:
                            setBGImg(LedType.greenON);
                            break;
                        case DorneTo.LOGBOOK.TELNET.AllClustersConnections.AllDisconnected:
                            setBGImg(LedType.greenOFF);
                            break;
                        case DorneTo.LOGBOOK.TELNET.AllClustersConnections.PartialConnected:
                            setBGImg(LedType.yellowON);
                            break;
                        case DorneTo.LOGBOOK.TELNET.AllClustersConnections.Errors:
                            setBGImg(LedType.redON);
                            break;
                    }
                }
                else setBGImg(LedType.grayOFF);
            }
            else panelCluster.Visible = false;
        }
        /// <summary>
        /// Maps the selector index, together with the spots option on lists 1 and 2, to a grid
        /// type. lastGridType is updated only on a real change, so calling this again with the same
        /// selection keeps the earlier type. An index of -1 leaves both unchanged.
        /// </summary>
        private void setGridType()
        {
            currentGridType prev = gridType;
            bool changed = false;
            switch (clusterList.SelectedIndex )
            {
                case 0: gridType = FormLOGS.currentGridType.LogBook;
                    changed = prev != gridType; 
                    break;
                case 1: 
                    if (radioButtonSpots.Checked) gridType = FormLOGS.currentGridType.potaSpot; else gridType = FormLOGS.currentGridType.potaAct;
                    changed = prev != gridType;
                    break;
                case 2:
                    if (radioButtonSpots.Checked) gridType = FormLOGS.currentGridType.sotaSpot; else gridType = FormLOGS.currentGridType.sotaAct;
                    changed = prev != gridType; 
                    break;
                case 3: gridType = FormLOGS.currentGridType.WWFF;
                    changed = prev != gridType; 
                    break;
                case 4: gridType = FormLOGS.currentGridType.dxsummit;
                    changed = prev != gridType;
                    break;
                case 5: gridType = FormLOGS.currentGridType.dxIz3mez;
                    changed = prev != gridType;
                    break;
                case 6: gridType = FormLOGS.currentGridType.dxHeat;
                    changed = prev != gridType;
                    break;
                case 7: gridType = FormLOGS.currentGridType.DXCluster;
                    changed = prev != gridType;
                    break;
            }
            if (changed)
            {
                lastGridType = prev;
            }
        }
    }
}
