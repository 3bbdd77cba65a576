/*
 * Handles the logbook grid's click and context-menu actions and runs callsign lookups through the
 * qrz object. The copy actions place cells, rows or whole grids on the clipboard as separated
 * text, with every Ø turned into 0. A lookup either fills the form synchronously from offline data
 * (matching logbook entries and the Countries tables) or queues a request in kolejka and starts
 * backgroundWorkerQRZ. On the worker thread queryQRZ handles each queued entry and passes image
 * bytes back through ReportProgress to the UI thread. RunWorkerCompleted then finishes with
 * endQueryQRZ, the distance handler and checkContestValues. The mouse handlers set rowIndex,
 * colIndex and inCell for the menu items to read, kolejka is guarded by _lock, and inIMG and
 * inProgresQRZ block re-entry.
 */
using DorneTo.LOGBOOK;
using DorneTo.LOGBOOK.IMPORT_EXPORT;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LOGBOOK
{
    public partial class FormLOGS : BaseForm
    {
        /// <summary>
        /// Acts only when clusterList has an item past the first selected and copyFreqBySingleClick
        /// is on. It then loads the clicked row's frequencies, reruns the RST leave handler with
        /// null arguments and calls F2.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (clusterList.SelectedIndex > 0)
            {
                if (book.copyFreqBySingleClick)
                {
                    updateFrequencies(e.RowIndex);
                    textBoxRstSend_Leave(null, null);
                    F2();
                }
            }
        }

        /// <summary>
        /// Remembers the clicked cell for the menu items, and sets inCell so dataGridView1_MouseUp
        /// keeps these values instead of resetting them to -1.
        /// </summary>
        private void dataGridView1_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            inCell = true;
            rowIndex = e.RowIndex;
            colIndex = e.ColumnIndex;
            if (e.Button == MouseButtons.Right)
            {
                // Header clicks report RowIndex -1, so the menu opens here only over data rows;
                // clicks on empty grid area are handled in dataGridView1_MouseUp.
                if (e.RowIndex > -1)
                    DorneTo.Program.ShowContextSafe(contextMenuStrip1);
            }
        }

        private void copyCellcurrentValueToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the remembered rowIndex and colIndex; rowCellToClibborad swallows any error, so
            // an index of -1 just leaves the clipboard cleared.
            rowCellToClibborad(colIndex);
        }

        /// <summary>
        /// The format depends on the view. Past clusterList index 0, each selected row's visible
        /// cell values are joined with ';'. At index 0, cell 0 is read as a logbook ID and the
        /// entry's ToCSV text is used with ';' turned into tabs. Every line ends in CRLF, the last
        /// included.
        /// </summary>
        private void copyRowToClipboardcsvToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Cleared first so that a failure anywhere below leaves the clipboard empty rather
            // than holding older content.
            Clipboard.Clear();
            try
            {
                if (dataGridView1.SelectedRows != null)
                {
                    if (dataGridView1.SelectedRows.Count > 0)
                    {
                        string tempo = "";
                        foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                        {
                            if (clusterList.SelectedIndex != 0)
                            {
                                string t = "";
                                foreach (DataGridViewCell c in row.Cells)
                                    t += c.Value.ToString() + ";";
                                // Drops the trailing separator: cells "A" and "B" build "A;B;",
                                // which becomes "A;B".
                                if (t.EndsWith(";")) t = t.Substring(0, t.Length - 1);
                                tempo += t + "\r\n";
                            }
                            else
                            {
                                // int.Parse throws FormatException if cell 0 is not numeric, which
                                // ends in the catch.
                                int cid = int.Parse(row.Cells[0].Value.ToString());
                                LogBook.logElement le = book.findElementByID(cid);
                                tempo += le.ToCSV().Replace(";", "\t") + "\r\n";
                            }
                        }
                        // Ø characters inside the grid text are replaced before the text reaches
                        // the clipboard.
                        Clipboard.SetText(fiToZero(tempo));
                    }
                }
            }
            catch (Exception r)
            {
                Log.AddException(r);
                Clipboard.Clear();
            }
        }

        /// <summary>
        /// Same two formats as the selected-rows copy, but over every grid row, and the final CRLF
        /// is stripped. At index 0 the ToCSV text keeps its ';' separators here, while the other
        /// two copy actions turn them into tabs.
        /// </summary>
        private void copyAllRowsToClipboardcsvToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Clipboard.Clear();
            try
            {
                if (dataGridView1.Rows.Count > 0)
                {
                    if (clusterList.SelectedIndex != 0)
                    {
                        string tempo = "";
                        foreach (DataGridViewRow row in dataGridView1.Rows)
                        {
                            foreach (DataGridViewCell c in row.Cells)
                                tempo += c.Value.ToString() + ";";
                            // The test runs on the accumulated text, whose end at this point is
                            // the current row's trailing ';', so only that separator is cut.
                            if (tempo.EndsWith(";")) tempo = tempo.Substring(0, tempo.Length - 1);
                            tempo += "\r\n";
                        }
                        // Rows "A;B" and "C;D" end as "A;B\r\nC;D", with no line break after the
                        // last row.
                        if (tempo.EndsWith("\r\n")) tempo = tempo.Substring(0, tempo.Length - 2);
                        Clipboard.SetText(fiToZero(tempo));
                    }
                    else
                    {
                        string tempo = "";
                        foreach (DataGridViewRow row in dataGridView1.Rows)
                        {
                            int cid = int.Parse(row.Cells[0].Value.ToString());
                            LogBook.logElement le = book.findElementByID(cid);
                            tempo += le.ToCSV() + "\r\n";
                        }
                        if (tempo.EndsWith("\r\n")) tempo = tempo.Substring(0, tempo.Length - 2);
                        Clipboard.SetText(fiToZero(tempo));
                    }
                }
            }
            catch (Exception r)
            {
                Log.AddException(r);
                Clipboard.Clear();
            }
        }

        /// <summary>
        /// Past index 0 the grid is handed to PROCKI.CopyDataGridToClipboard as it stands. At index
        /// 0 each row's entry is rebuilt from the logbook as a tab-separated line ending in CRLF.
        /// </summary>
        private void copyAllRowsToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Clipboard.Clear();
            try
            {
                if (dataGridView1.Rows.Count > 0)
                {
                    if (clusterList.SelectedIndex != 0)
                        PROCKI.CopyDataGridToClipboard(dataGridView1);
                    else
                    {
                        string tempo = "";
                        foreach (DataGridViewRow row in dataGridView1.Rows)
                        {
                            int cid = int.Parse(row.Cells[0].Value.ToString());
                            LogBook.logElement le = book.findElementByID(cid);
                            tempo += le.ToCSV().Replace(";", "\t") + "\r\n";
                        }
                        Clipboard.SetText(fiToZero(tempo));
                    }
                }
            }
            catch (Exception r)
            {
                Log.AddException(r);
                Clipboard.Clear();
            }
        }

        /// <summary>
        /// The callsign column differs by view: "c1" at clusterList index 0, "c0" otherwise. When
        /// rowIndex names a valid row, the value also goes into textBoxCallSign; a missing column
        /// or null value throws into the catch, after the clipboard step has already run.
        /// </summary>
        private void copyCallSignToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string cellIDX = "c1";
                if (clusterList.SelectedIndex == 0)
                    rowCellToClibborad(cellIDX);
                else
                {
                    cellIDX = "c0";
                    rowCellToClibborad(cellIDX);
                }
                if (rowIndex >= 0 && rowIndex < dataGridView1.Rows.Count)
                    textBoxCallSign.Text = dataGridView1.Rows[rowIndex].Cells[cellIDX].Value.ToString();
            }
            catch (Exception r)
            {
                Log.AddException(r);
            }
        }

        /// <summary>
        /// Column-name overload; the int overload below differs only in the indexer. Both clear the
        /// clipboard first and ignore every failure, such as rowIndex -1, an unknown column or a
        /// null value, leaving the clipboard empty.
        /// </summary>
        private void rowCellToClibborad(string cellIDX)
        {
            Clipboard.Clear();
            try
            {
                Clipboard.SetText(fiToZero(dataGridView1.Rows[rowIndex].Cells[cellIDX].Value.ToString()));
            }
            catch { }
        }

        private void rowCellToClibborad(int cellIDX)
        {
            Clipboard.Clear();
            try
            {
                Clipboard.SetText(fiToZero(dataGridView1.Rows[rowIndex].Cells[cellIDX].Value.ToString()));
            }
            catch { }
        }

        /// <summary>
        /// Used by every copy path before text reaches the clipboard; a null argument throws
        /// NullReferenceException.
        /// </summary>
        public string fiToZero(string zero)
        {
            return zero.Replace("\x00D8", "0"); // Ø to 0
        }

        /// <summary>
        /// Column "c4" is read in either view. The raw value goes to the clipboard, and
        /// frequencyToNiceString formats it for textBoxFrequency and labelF1 through a chained
        /// assignment.
        /// </summary>
        private void copyFrequencyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string cellIDX = "c4";
                if (clusterList.SelectedIndex == 0)
                    rowCellToClibborad(cellIDX);
                else
                {
                    cellIDX = "c4";
                    rowCellToClibborad(cellIDX);
                }
                

                if (rowIndex >= 0 && rowIndex < dataGridView1.Rows.Count)
                    labelF1.Text = textBoxFrequency.Text = frequencyToNiceString(dataGridView1.Rows[rowIndex].Cells[cellIDX].Value.ToString());
            }
            catch (Exception r)
            {
                Log.AddException(r);
            }
        }

        private void dataGridView1_MouseUp(object sender, MouseEventArgs e)
        {
            // inCell is set only by the cell handler. A mouse up that reaches this handler without
            // it clears the remembered cell, so menu actions then do nothing. A right click below
            // the rows (an empty logbook has none) opens the menu too, for Paste.
            if (!inCell)
            {
                rowIndex = -1;
                colIndex = -1;
                if (e.Button == MouseButtons.Right && dataGridView1.HitTest(e.X, e.Y).Type == DataGridViewHitTestType.None) DorneTo.Program.ShowContextSafe(contextMenuStrip1);
            }
            inCell = false;
        }

        /// <summary>
        /// Returns at once while labelQRZLoading is shown (a lookup is running) or no callsign is
        /// typed. Without the paid version and with freeDataByWWW on, a real click (non-null
        /// sender) goes to downloadFreeQRZData instead. A call with a null sender skips that and
        /// queues a normal lookup.
        /// </summary>
        private void buttonQueryQRZ_Click(object sender, EventArgs e)
        {
            if (labelQRZLoading.Visible || string.IsNullOrEmpty(textBoxCallSign.Text)) return;
            if (!this.qrz.havePaidVersion)
            {
                if (qrz.freeDataByWWW && sender != null)
                {
                    downloadFreeQRZData();
                    return;
                }
            }
            QQ_QRZ(false, textBoxCallSign.Text, null, false);
            F2();
        }

        /// <summary>
        /// Two routes. If getQRZInfo is off and either countryOffline or dataFromLogbook is on,
        /// getOfflineData fills the form at once and the contest flags are refreshed.
        /// getOfflineData reads textBoxCallSign, not callSign. Otherwise the request is queued
        /// unless an identical one is waiting, and the worker starts if idle. A request queued
        /// while the worker runs is still reached, because DoWork rereads kolejka.Count on every
        /// pass.
        /// </summary>
        private void QQ_QRZ(bool udp, string callSign, LogBook.logElement le, bool clearIfNoData)
        {
            if (string.IsNullOrEmpty(callSign)) return;
            if (advancedWSJTXLogs)
            {
                try
                {
                    // The ?? operators log a null callSign or le as empty text instead of throwing
                    // inside the format call.
                    Log.Add(string.Format(@"DEBUG/WSJTX - QQ_QRZ:bool udp:{0}, string callSign:{1}, logElement le:{2}, bool clearIfNoData:{3})", udp, callSign??"", le?.theirCallSign??"", clearIfNoData));
                }
                catch { }
            }

            if (!qrz.getQRZInfo && (book.countryOffline || qrz.dataFromLogbook))
            {
                getOfflineData();
                checkContestValues();
                if (advancedWSJTXLogs)
                {
                    try
                    {
                        Log.Add(@"DEBUG/WSJTX - QQ_QRZ:  if (!qrz.getQRZInfo && (book.countryOffline || qrz.dataFromLogbook)){ getOfflineData(); checkContestValues();");
                    }
                    catch { }
                }
            }
            else
            {
                // Clearing the flags and calling Application.DoEvents lets the UI repaint before
                // queuing. DoEvents can also dispatch other pending events, including another
                // click that re-enters this method.
                qrzInProgress = true;
                panelQRZflag.BackgroundImage = null;
                panelQRZNowFlag.BackgroundImage = null;
                panelQRZNowFlag.Visible = false;
                Application.DoEvents();

                // Duplicates are detected by an exact, case-sensitive callsign match together with
                // the same udp flag, so a udp and a non-udp request for one callsign are both
                // kept.
                if (!checkKolejka(callSign, udp))
                {
                    lock (_lock)
                    {
                        if (advancedWSJTXLogs)
                        {
                            try
                            {
                                Log.Add(@"DEBUG/WSJTX - QQ_QRZ: checkKolejka(callSign, udp) is true kolejka.Add(...)");
                            }
                            catch { }
                        }
                        // Added under _lock because queryQRZ writes into queued log elements under
                        // the same lock on the worker thread.
                        kolejka.Add(new queue(callSign, udp, le, clearIfNoData));
                    }
                    if (!backgroundWorkerQRZ.IsBusy)
                    {
                        labelQRZLoading.Visible = true;
                        backgroundQRZEnabled = true;
                        // For interactive lookups with image downloads on, the picture is emptied
                        // (null image, empty caption) before the worker starts.
                        if (qrz.allowDownloadImages && !udp) updateImage(null, "");
                        backgroundWorkerQRZ.RunWorkerAsync();
                        if (advancedWSJTXLogs)
                        {
                            try
                            {
                                Log.Add(@"DEBUG/WSJTX - QQ_QRZ: checkKolejka(callSign, udp) is true backgroundWorkerQRZ.RunWorkerAsync();");
                            }
                            catch { }
                        }
                    }
                }
                else
                {
                    if (advancedWSJTXLogs)
                    {
                        try
                        {
                            Log.Add(@"DEBUG/WSJTX - QQ_QRZ: checkKolejka(callSign, udp) is false");

                        }
                        catch { }
                    }
                }

            }
        }

        /// <summary>
        /// Returns true when an entry with the same callSign (ordinal string.Equals) and the same
        /// udp flag is already queued; a null or empty kolejka gives false.
        /// </summary>
        private bool checkKolejka(string text, bool udp)
        {
            if (kolejka != null && kolejka.Count > 0)
            {
                foreach (queue q in kolejka)
                {
                    if (q.callSign.Equals(text) && q.udp == udp) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// With dataFromLogbook, name, country, e-mail, grid and QTH are copied from the logbook
        /// entry that getLogNrByCallsign returns for the cleaned callsign, but only into fields
        /// that are still empty, so typed values survive. With countryOffline, the country field is
        /// then overwritten from the Countries tables.
        /// </summary>
        private void getOfflineData()
        {
            try
            {
                string cs = Countries.cleanCallSign(textBoxCallSign.Text);

                if (qrz.dataFromLogbook)
                {
                    int nr = book.getLogNrByCallsign(cs);
                    if (nr > -1)
                    {
                        if (string.IsNullOrEmpty(textBoxQRZName.Text))
                            textBoxQRZName.Text = book.log[nr].theirName;
                        if (string.IsNullOrEmpty(textBoxQRZCountry.Text))
                            textBoxQRZCountry.Text = book.log[nr].theirCountry;
                        if (string.IsNullOrEmpty(xTextEmail.Text))
                            xTextEmail.Text = book.log[nr].email;
                        if (string.IsNullOrEmpty(xTextTGrid.Text))
                            xTextTGrid.Text = book.log[nr].theirGrid;
                        if (string.IsNullOrEmpty(xTextTQTH.Text))
                            xTextTQTH.Text = book.log[nr].theirQTH;
                    }
                }
                // A non-empty getOtherRegion result makes that region the country and writes a
                // localized "Now is:" comment. panelQRZflag then shows that region's flag and
                // panelQRZNowFlag the callsign's own flag. Otherwise the country comes from the
                // callsign itself, and the second flag is hidden.
                if (book.countryOffline)
                {
                    try
                    {
                        string newZgloszenie = Countries.getOtherRegion(textBoxCallSign.Text);
                        string f = Countries.getFlagByCountryName(qrz.queryCountry);
                        if (string.IsNullOrEmpty(f))
                        {
                            f = Countries.getFastCountryFlagByCallSign(cs);
                        }
                        if (!string.IsNullOrEmpty(newZgloszenie))
                        {
                            textBoxQRZCountry.Text = Countries.getCountryNameByCallSign(newZgloszenie);
                            textBoxTComments.Text = LANG.Lang.getText("GLOBAL", "Now_is", "Now is: ") + Countries.getCountryNameByCallSign(newZgloszenie);
                            f = Countries.getFastCountryFlagByCallSign(newZgloszenie);
                            getFlag(f, panelQRZflag);
                            f = Countries.getFastCountryFlagByCallSign(cs);
                            getFlag(f, panelQRZNowFlag);
                        }
                        else
                        {
                            textBoxQRZCountry.Text = Countries.getCountryNameByCallSign(cs);
                            // Only a comment starting with the localized "Now is:" prefix is
                            // removed, so comments the user typed are kept.
                            if (textBoxTComments.Text.StartsWith(LANG.Lang.getText("GLOBAL", "Now_is", "Now is: "))) textBoxTComments.Text = "";
                            f = Countries.getFastCountryFlagByCallSign(cs);
                            getFlag(f, panelQRZflag);
                            panelQRZNowFlag.BackgroundImage = null;
                            panelQRZNowFlag.Visible = false;
                        }
                    }
                    catch (Exception r)
                    {
                        Log.AddException(r);
                    }
                }
            }
            catch (Exception r)
            {
                Log.AddException(r);
            }
        }

        /// <summary>
        /// inIMG drops re-entrant calls, for example through DoEvents in the progress handler, and
        /// is reset in finally even after a failure. With getExtendedQRZAtPictureClick equal to 2,
        /// the big picture window is opened when none is open. Any open window then gets its own
        /// copy of the image and the callsign as its title.
        /// </summary>
        private void updateImage(Image img, string txt = "")
        {
            if (inIMG) return;
            inIMG = true;
            loadedPICTURE = true;
            try
            {
                try
                {
                    SetPictureBoxImage(pictureBox1, img);
                    pictureCallsign = txt;
                    if (getExtendedQRZAtPictureClick == 2 && (bigImage == null || bigImage.IsDisposed))
                    {
                        showPictureInNewWindowToolStripMenuItem_Click(null, null);
                    }
                    if (bigImage != null && !bigImage.IsDisposed)
                    {
                        SetPictureBoxImage(bigImage.pictureBox1, img);
                        bigImage.Text = pictureCallsign;
                    }
                }
                catch (Exception r)
                {
                    Log.AddException(r);
                }
            }
            finally
            {
                inIMG = false;
            }
        }



        /// <summary>
        /// Disposes the box's current image before replacing it, and stores a clone rather than img
        /// itself. The caller therefore keeps ownership of img; the progress handler disposes its
        /// decoded image right after this call.
        /// </summary>
        private void SetPictureBoxImage(PictureBox pb, Image img)
        {
            if (pb.Image != null)
            {
                pb.Image.Dispose();
                pb.Image = null;
            }

            if (img != null)
            {
                pb.Image = cloneImage(img);
            }
        }

        /// <summary>
        /// Converts to 32-bit ARGB with PROCKI.ImageTo32Bit, round-trips it through an in-memory
        /// BMP, and applies CorrectExifOrientation to the copy. Null input or any exception gives
        /// null, which leaves the picture box empty.
        /// </summary>
        private Image cloneImage(Image img)
        {
            try
            {
                if (img != null)
                {
                    img = PROCKI.ImageTo32Bit(img, System.Drawing.Imaging.PixelFormat.Format32bppArgb, true);
                    using (var ms = new MemoryStream())
                    {
                        img.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                        ms.Position = 0;
                        Image result = Image.FromStream(ms);
                        PROCKI.CorrectExifOrientation(result);
                        return result;
                    }
                }
            }
            catch (Exception r)
            {
                Log.AddException(r);
            }

            return null;
        }

        /// <summary>
        /// Runs on the worker thread and handles kolejka entries in order from index 0. The loop
        /// condition rereads Count on each pass, so entries added during the run are reached too.
        /// Cancellation is checked before each entry and marks the run cancelled.
        /// </summary>
        private void backgroundWorkerQRZ_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                int j = 0;
                if (kolejka == null || kolejka.Count < 1) return;
                do
                {
                    if (backgroundWorkerQRZ.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    queryQRZ(j);
                    ++j;
                }
                while (j < kolejka.Count);
            }
            catch (Exception r)
            {
                Log.AddException(r);
            }
        }

        /// <summary>
        /// Runs on the UI thread, and inProgresQRZ drops re-entrant calls. Progress 1 carries image
        /// bytes: non-empty bytes are decoded and shown, while empty or null bytes show the
        /// no_image resource. Progress -1 carries an error message and changes nothing here. The
        /// caption comes from the &lt;call&gt; element of the last result.
        /// </summary>
        private void backgroundWorkerQRZ_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (inProgresQRZ) return;
            inProgresQRZ = true;

            if (e.ProgressPercentage == -1)
            {
            }
            else if (e.ProgressPercentage == 1)
            {
                try
                {
                    // If updateImage is still running, the handler waits 10 ms and pumps messages
                    // once; if it is still busy after that, this image is not shown.
                    if (inIMG)
                    {
                        System.Threading.Thread.Sleep(10);
                        Application.DoEvents();
                    }
                    if (!inIMG)
                    {
                        if (e.UserState != null)
                        {
                            byte[] image = (byte[])e.UserState;
                            if (image.Length != 0)
                            {
                                // The decoded image is disposed when the block ends, which works
                                // because updateImage keeps only clones.
                                using (Image im = PROCKI.FromArrayToImage(image))
                                {
                                    updateImage(im, qrz.getCallSignElement("<call>"));
                                }
                            }
                            else
                            {
                                updateImage(DorneTo.Properties.Resources.no_image, qrz.getCallSignElement("<call>"));
                            }
                        }
                        else
                        {
                            updateImage(DorneTo.Properties.Resources.no_image, qrz.getCallSignElement("<call>"));
                        }
                    }
                }
                catch (Exception r)
                {
                    // Fallback chain: on failure show no_image, and if that fails too, clear the
                    // picture.
                    try
                    {
                        Log.AddException(r);
                        updateImage(DorneTo.Properties.Resources.no_image, qrz.getCallSignElement("<call>"));
                    }
                    catch (Exception rr)
                    {
                        Log.AddException(rr);
                        try { updateImage(null, ""); } catch { }
                    }
                }

            }
            inProgresQRZ = false;
        }

        /// <summary>
        /// A cancelled run returns before anything else, so labelQRZLoading stays visible and
        /// qrzInProgress stays true. Otherwise the label is hidden and endQueryQRZ runs when
        /// backgroundQRZEnabled is set. qrzInProgress is cleared and the distance and contest
        /// updates run even when endQueryQRZ throws.
        /// </summary>
        private void backgroundWorkerQRZ_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Cancelled)
                {
                    if (advancedWSJTXLogs)
                    {
                        try
                        {
                            Log.Add(@"DEBUG/WSJTX - backgroundWorkerQRZ_RunWorkerCompleted is cancelled");
                        }
                        catch { }
                    }
                    return;
                }

                labelQRZLoading.Visible = false;
                if (backgroundQRZEnabled)
                {
                    endQueryQRZ();
                }

            }
            catch (Exception r)
            {
                Log.AddException(r);
            }
            qrzInProgress = false;
            this.Distance_Click(null, null);
            checkContestValues();
        }

        /// <summary>
        /// Does nothing while the contest panel is hidden, and grays all four labels when the
        /// contest dates fail. Otherwise it counts every logged QSO per band in three mode groups,
        /// colours the per-band panels, and marks each of band, mode, callsign and country as new
        /// when no entry matches it.
        /// </summary>
        private void checkContestValues()
        {
            if (!panelContest.Visible) return;

            if (isContestDatesOK())
            {
                // A dictionary with fewer keys than template.bands is rebuilt with zeros;
                // otherwise its counts are reset. For example, an empty dictionary and 10 template
                // bands give 10 zero entries.
                if (bandsPH.Count < template.bands.Count) fillDict(bandsPH); else clearDict(bandsPH);
                if (bandsCW.Count < template.bands.Count) fillDict(bandsCW); else clearDict(bandsCW);
                if (bandsDIG.Count < template.bands.Count) fillDict(bandsDIG); else clearDict(bandsDIG);
                string band = this.comboBoxBand.Text.ToLower().Trim();
                string mode = removeModeLSB(this.comboBoxMode.Text);
                string callsign = Countries.cleanCallSign(this.textBoxCallSign.Text).ToUpper().Trim();
                string country = this.textBoxQRZCountry.Text.Trim();

                // Each flag starts as "new" and turns false at the first matching entry. An empty
                // field, or a mode starting with UNK or NONE, never shows as new.
                bool checkBand = true;
                bool checkMode = true;
                bool checkCall = true;
                bool checkCountry = true;

                if (string.IsNullOrWhiteSpace(band)) checkBand = false;
                if (string.IsNullOrWhiteSpace(mode)) checkMode = false;
                if (string.IsNullOrWhiteSpace(callsign)) checkCall = false;
                if (string.IsNullOrWhiteSpace(country)) checkCountry = false;
                if (mode.StartsWith("UNK", StringComparison.OrdinalIgnoreCase) || mode.StartsWith("NONE", StringComparison.OrdinalIgnoreCase)) checkMode = false;


                foreach (LogBook.logElement log in this.book.log)
                {
                    //band, mode, callsign and country
                    string rMode = removeModeLSB(log.mode);
                    string rBand = convertBand(log.band, log.frequency);
                    // Matches are case-insensitive, and logged bands pass through convertBand
                    // first, so a stored "20" matches a selected "20m".
                    if (checkBand && rBand.Equals(band, StringComparison.OrdinalIgnoreCase)) checkBand = false;
                    if (checkMode && rMode.Equals(mode, StringComparison.OrdinalIgnoreCase)) checkMode = false;
                    if (checkCall && Countries.cleanCallSign(log.theirCallSign).Equals(callsign, StringComparison.OrdinalIgnoreCase)) checkCall = false;
                    if (checkCountry)
                    {
                        string c = log.theirCountry;
                        if (string.IsNullOrEmpty(c))
                            c = Countries.getCountryNameByCallSign(log.theirCallSign);
                        if (c != null && c.Equals(country, StringComparison.OrdinalIgnoreCase)) checkCountry = false;
                    }

                    // Every entry is counted, not only matching ones; a band missing from the
                    // dictionary, meaning one not in template.bands, is skipped.
                    switch (convertMode(rMode))
                    {
                        case "PH":
                            if (this.bandsPH.ContainsKey(rBand))
                                this.bandsPH[rBand]++;
                            break;
                        case "CW":
                            if (this.bandsCW.ContainsKey(rBand))
                                this.bandsCW[rBand]++;
                            break;
                        case "DIG":
                            if (this.bandsDIG.ContainsKey(rBand))
                                this.bandsDIG[rBand]++;
                            break;
                    }
                }
                // contextBandsPanels and template.bands are indexed together, so panel a shows
                // band a. contextBandsPanels must not be longer than template.bands, or the list
                // indexer throws.
                for (int a = 0; a < contextBandsPanels.Length; a++)
                {
                    makeElement("ph" + contextBandsPanels[a], this.bandsPH[template.bands[a]]);
                    makeElement("cw" + contextBandsPanels[a], this.bandsCW[template.bands[a]]);
                    makeElement("dig" + contextBandsPanels[a], this.bandsDIG[template.bands[a]]);
                }

                if (checkBand) makeRed(labelNewBand); else makeGray(labelNewBand);
                if (checkMode) makeRed(labelNewMode); else makeGray(labelNewMode);
                if (checkCall) makeRed(labelNewCallsign); else makeGray(labelNewCallsign);
                if (checkCountry) makeRed(labelNewCountry); else makeGray(labelNewCountry);
            }
            else
            {
                grays();
            }
        }

        private void grays()
        {
            makeGray(labelNewCallsign);
            makeGray(labelNewCountry);
            makeGray(labelNewBand);
            makeGray(labelNewMode);

        }

        /// <summary>
        /// Despite the name, this sets a light green background with dark green text to mark a
        /// label as new.
        /// </summary>
        private void makeRed(Label label)
        {
            label.BackColor = Color.FromArgb(192, 255, 192);
            label.ForeColor = Color.FromArgb(0, 64, 0);
        }

        /// <summary>
        /// Searches only panelContest's direct children and ignores names it doesn't find. A count
        /// above zero gives green, otherwise dark gray, and the tooltip shows the count.
        /// </summary>
        private void makeElement(string name, int val)
        {
            Control[] x = panelContest.Controls.Find(name, false);
            if (x != null && x.Length > 0)
            {
                Control c = x[0];
                if (val > 0) c.BackColor = Color.Green; else c.BackColor = Color.FromArgb(64, 64, 64);
                toolTipSmall.SetToolTip(c, val.ToString());
            }
        }

        /// <summary>
        /// Lowercases the band and strips its spaces. A band not ending in "m" is replaced by
        /// template.frequencyToBand(frequency), keeping the original when that gives nothing. Bare
        /// numbers then get a unit: "70" becomes "70cm", "2" becomes "2m", "23" becomes "23cm", and
        /// anything else gets "m" appended, so "20 M" becomes "20m" and "40" becomes "40m".
        /// </summary>
        private string convertBand(string band, string frequency)
        {
            band = band.ToLower().Replace(" ", "").Trim();
            if (string.IsNullOrEmpty(band) || !band.EndsWith("m"))
            {
                string b = template.frequencyToBand(frequency);
                if (string.IsNullOrEmpty(b) && !string.IsNullOrEmpty(band)) b = band;
                band = b;
            }
            if (!band.EndsWith("m"))
            {
                switch (band)
                {
                    case "70":
                        band = "70cm";
                        break;
                    case "2":
                        band = "2m";
                        break;
                    case "23":
                        band = "23cm";
                        break;
                    default:
                        band = band + "m";
                        break;
                }
            }
            return band;
        }

        /// <summary>
        /// After removeModeLSB, SSB, AM and FM count as PH and CW as CW. Everything else, including
        /// empty or lowercase text, falls into DIG, since the match is case-sensitive.
        /// </summary>
        private string convertMode(string mode)
        {
            mode = removeModeLSB(mode);
            switch (mode)
            {
                case "SSB":
                case "AM":
                case "FM":
                    return "PH";
                case "CW":
                    return "CW";
                default:
                    return "DIG";
            }
        }

        /// <summary>
        /// Keys are copied to a list first, because assigning through the indexer while enumerating
        /// Keys would invalidate the enumerator.
        /// </summary>
        private void clearDict(Dictionary<string, int> dic)
        {
            if (dic == null) return;
            List<string> foo = dic.Keys.ToList<string>();
            foreach (string name in foo)
            {
                dic[name] = 0;
            }
        }

        /// <summary>
        /// Duplicate names in template.bands would make Add throw ArgumentException.
        /// </summary>
        private void fillDict(Dictionary<string, int> dic)
        {
            dic.Clear();
            for (int a = 0; a < template.bands.Count; a++)
            {
                dic.Add(template.bands[a], 0);
            }
        }

        private void makeGray(Label label)
        {
            label.BackColor = Color.Gray;
            label.ForeColor = Color.FromArgb(64, 64, 64);
        }

        /// <summary>
        /// Runs on the worker thread. It clears the previous result, cleans the callsign with the
        /// prefix and suffix settings, logs in and queries. If the query fails with an
        /// &lt;error&gt; containing "session timeout", it logs in again with true and retries once.
        /// For udp entries with a log element, the results are written into that element.
        /// </summary>
        private void queryQRZ(int j)
        {
            this.queryCompleted = false;
            qrz.clearQuery();
            string nq = LogBook.cleanCallSign(kolejka[j].callSign, qrz.cleanTheirCallSignPrefix, qrz.cleanTheirCallSignSuffix);
            if (advancedWSJTXLogs)
            {
                try
                {
                    Log.Add(@"DEBUG/WSJTX - queryQRZ nq=" + nq);
                }
                catch { }
            }
            try
            {
                if (qrz.logIn(false))
                {
                    bool l = qrz.getCallsignData(nq);
                    if (!l)
                    {
                        string error = qrz.getCallSignElement("<error>");
                        if (!string.IsNullOrEmpty(error) && error.ToLower().IndexOf("session timeout") > -1)
                        {
                            if (qrz.logIn(true))
                                l = qrz.getCallsignData(nq);
                        }
                    }

                    // Only the newest queued entry, and only a non-udp one, fetches a picture, so
                    // a burst of lookups downloads one image.
                    if (l && qrz.allowDownloadImages && !kolejka[j].udp && j == kolejka.Count - 1) //only if udpCall is false
                    {
                        string image = qrz.getCallSignElement("<image>");
                        if (!string.IsNullOrEmpty(image))
                        {
                            // Without the cache the image is downloaded every time. With it, files
                            // live in QRZ_CACHE under PROCKI.exePathB, named after the image
                            // address with bad path characters removed, and an existing file is
                            // read instead of downloaded. A null download reports nothing, so the
                            // cleared picture stays.
                            if (!qrz.useCache)
                            {
                                byte[] res = qrz.downloadImage(image);
                                if (res != null) backgroundWorkerQRZ.ReportProgress(1, res);
                            }
                            else
                            {
                                string path = LogBook.removeBadPathChars(image, false);
                                string directory = PROCKI.exePathB + "QRZ_CACHE";
                                try
                                {
                                    if (!Directory.Exists(directory))
                                        Directory.CreateDirectory(directory);
                                    path = PROCKI.addFolderSeparator(directory) + path;
                                    if (!File.Exists(path))
                                    {
                                        byte[] res = qrz.downloadImage(image);
                                        if (res != null)
                                        {
                                            File.WriteAllBytes(path, res);
                                            backgroundWorkerQRZ.ReportProgress(1, res);
                                        }
                                    }
                                    else
                                    {
                                        byte[] res = File.ReadAllBytes(path);
                                        if (res != null)
                                            backgroundWorkerQRZ.ReportProgress(1, res);
                                    }
                                }
                                catch (Exception r)
                                {
                                    Log.AddException(r);
                                }
                            }


                        }
                        else backgroundWorkerQRZ.ReportProgress(1, null);
                    }


                    lock (_lock)
                    {
                        // Runs only after a successful lookup. An existing grid is kept, the
                        // e-mail is lowercased, and QTH, name and country are overwritten.
                        if (l && kolejka[j].udp && kolejka[j].le != null)
                        {
                            if (string.IsNullOrWhiteSpace(kolejka[j].le.theirGrid)) kolejka[j].le.theirGrid = qrz.queryGrid;
                            kolejka[j].le.email = qrz.queryEmail.ToLower();
                            kolejka[j].le.theirQTH = qrz.queryQTH;
                            kolejka[j].le.theirName = qrz.queryUserName;
                            kolejka[j].le.theirCountry = qrz.queryCountry;
                            // Reached only when queryCountry is empty, so theirCountry stays
                            // empty. A non-empty getOtherRegion result replaces theirComments with
                            // the localized "Now is:" text; otherwise the comments are written
                            // back unchanged.
                            if (string.IsNullOrEmpty(qrz.queryCountry))
                            {
                                try
                                {
                                    string newZgloszenie = Countries.getOtherRegion(kolejka[j].callSign);
                                    string f = Countries.getFlagByCountryName(qrz.queryCountry);
                                    if (string.IsNullOrEmpty(f))
                                    {
                                        f = Countries.getFastCountryFlagByCallSign(kolejka[j].callSign);
                                    }
                                    string t = "";
                                    string t1 = "";
                                    if (!string.IsNullOrEmpty(newZgloszenie))
                                    {
                                        t = qrz.queryCountry;
                                        t1 = LANG.Lang.getText("GLOBAL", "Now_is", "Now is: ") + Countries.getCountryNameByCallSign(newZgloszenie);
                                    }
                                    else
                                    {
                                        t = qrz.queryCountry;
                                        t1 = kolejka[j].le.theirComments;
                                    }
                                    kolejka[j].le.theirCountry = t;
                                    kolejka[j].le.theirComments = t1;
                                }
                                catch (Exception r)
                                {
                                    Log.AddException(r);
                                }
                            }
                        }
                    }
                }
                // Set even when logIn or the lookup returned false; it stays false only when an
                // exception escapes.
                this.queryCompleted = true;
            }
            catch (Exception r)
            {
                Log.AddException(r);
                // The message reaches the progress handler as -1, where it changes nothing on
                // screen.
                backgroundWorkerQRZ.ReportProgress(-1, r.Message);
            }

        }
    }
}
