/*
 * Lays out the logbook window whenever its size changes and handles many of its events:
 * virtual-mode cell values and sort arrows for the grid, the worked-before filter, copy and paste
 * of log entries as CSV text, a background update check, and opening helper windows. resize()
 * first fixes the height of the top panel, then places the input rows on seven equal slices of
 * panelA1, widens panelA1 to panelA4 into any extra width, and lets the grid fill the space that
 * remains. Some fields link pairs of handlers: copyPasteText passes text from copy to paste,
 * updateString passes the fetched text from the update worker to its completion handler, and the
 * dupMarkFont fields cache the fonts that mark duplicates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Compression;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Globalization;
using System.Reflection;
using Microsoft.VisualBasic;
using System.Media;

using SelvaRa;
using CyneRel;
using FenviMex;
using LANG;
using DorneTo;
using DorneTo.LOGBOOK;
using DorneTo.LOGBOOK.CW;
using CydeVo;
using DorneTo.Properties;

namespace LOGBOOK
{
    public partial class FormLOGS : BaseForm
    {
        #region resize
        /// <summary>
        /// Order matters here: panel heights and the row tops come first, because the later steps
        /// place buttons, labels and the grid from those values.
        /// </summary>
        private void resize()
        {
            panelA0.Width = ClientSize.Width;

            // The top panel needs room for nine call-sign rows plus the clear button and 2 px, and
            // never less than 240; with a 20 px text box and a 25 px button this gives 180 + 25 +
            // 2 = 207, which is raised to 240.
            int minimumHeigh = (textBoxCallSign.Height * 9) + xButtonClearAll.Height + 2;
            if (minimumHeigh < 240) minimumHeigh = 240;
            panelA0.MinimumSize = new Size(panelA0.MinimumSize.Width, minimumHeigh);

            // Above 900 px of client height the panel grows by half the excess, so 1100 px gives
            // 240 + 100 = 340. The MaximumSize set just before caps it at the minimum plus 0.8 of
            // a text box height, which is 256 with a 20 px box.
            if (ClientSize.Height > 900)
            {
                panelA0.MaximumSize = new Size(panelA0.MaximumSize.Width, minimumHeigh + ((int)(textBoxCallSign.Height * 0.8)));
                int newHeight = panelA0.MinimumSize.Height + ((ClientSize.Height - 900) / 2);
                panelA0.Height = newHeight;
            }
            else
                panelA0.Height = minimumHeigh;

            panelSP.Top = panelA0.Bottom + 4;
            panelA10.Top = 2;

            // panelA10 overlaps its left neighbour by 2 px, and that neighbour is panelContest
            // when panelA0 is hidden.
            if (panelA0.Visible)
            {
                panelA10.Left = panelA0.Right - 2;
            }
            else
            {
                panelA10.Left = panelContest.Right - 2;
            }

            panelSP.Width = panelA0.Right - panelSP.Left - 4;
            panelA10.Height = panelSP.Top + panelSP.Height - 2;
            panelA10.Width = ClientSize.Width - panelA0.Right;

            #region panel To left                   
            // Each of the seven rows is one seventh of panelA1's height plus 1; with 210 px, h =
            // 31, and the rows fall at 32, 62, 93, 124, 155 and 186.
            int h7 = panelA1.Height;
            double h = ((double)h7) / 7.0 + 1.0;

            //normal part
            textBoxCallSign.Top = (int)(h) + 1;
            buttonDateNowAndTicks.Top = textBoxDateTime.Top = labelDateTime.Top = (int)(h * 2.0);

            // The "now" button sits a fixed 34 px above the date row, not on a row slice.
            buttonDateNow.Top = buttonDateNowAndTicks.Top - 34;

            labelRstSend.Top = textBoxRstSend.Top = textBoxRstRec.Top = textBoxCallSign.Top;
            // The RST labels sit 2 px above their boxes and overlap each box's right edge by 1 px.
            labelRstS.Top = labelRstR.Top = labelRstSend.Top - 2;
            labelRstS.Left = textBoxRstSend.Left + textBoxRstSend.Width - 1;
            labelRstR.Left = textBoxRstRec.Left + textBoxRstRec.Width - 1;

            labelNoQRZdata.Top = xTextEmail.Top = labelEmail.Top = (int)(h * 3.0);
            labelQRZLoading.Top = textBoxQRZName.Top = labelName.Top = (int)(h * 4.0);
            textBoxQRZCountry.Top = labelCountry.Top = (int)(h * 5.0);
            textBoxTComments.Top = labelTheirComments.Top = (int)(h * 6.0);

            // A null book counts as non-contest. Outside contest mode the other station's grid
            // goes on the date row, and park, summit, reference and section go on rows three to
            // six.
            if (book == null || !book.isContestMode)//not contest
            {
                xTextTGrid.Top = labelTheirGrid.Top = (int)(h * 2.0);
                labelTheirPark.Top = textBoxTPark.Top = labelNoQRZdata.Top;
                labelTheirSummit.Top = textBoxTSummit.Top = labelQRZLoading.Top;
                labelTheirReference.Top = textBoxTRef.Top = textBoxQRZCountry.Top;
                labelTheirSection.Top = textBoxTSect.Top = textBoxTComments.Top;
            }

            // In contest mode the same labels move to other rows and also place textBoxTSummit and
            // numericUpDown1. The section label and box keep the rows they already had.
            if (book != null && book.isContestMode) //is contest
            {
                xTextTGrid.Top = labelTheirGrid.Top = textBoxQRZCountry.Top;
                labelTheirPark.Top = textBoxTSummit.Top = textBoxDateTime.Top;
                labelTheirSummit.Top = numericUpDown1.Top = xTextEmail.Top;
                labelTheirReference.Top = textBoxTRef.Top = textBoxQRZName.Top;
            }

            panelQRZflag.Top = textBoxQRZCountry.Top - 4;
            panelQRZNowFlag.Top = textBoxTComments.Top - 4;

            xButtonClearFreq.Top = xTextMyGrid.Top = labelMyGrid.Top = textBoxCallSign.Top;
            textBoxFrequency.Top = labelTkHz.Top = labelFrequency.Top = textBoxDateTime.Top;
            comboBoxBand.Top = labelBand.Top = xTextEmail.Top;
            comboBoxMode.Top = labelMode.Top = textBoxQRZName.Top;

            labelW.Top = textBoxPower.Top = labelPower.Top = textBoxQRZCountry.Top;
            textBoxMySummit.Top = labelMySummit.Top = textBoxCallSign.Top;
            textBoxMyRef.Top = labelMyReference.Top = textBoxDateTime.Top;
            textBoxMySect.Top = labelMySection.Top = xTextEmail.Top;
            textBoxMyComments.Top = labelMyComments.Top = textBoxQRZName.Top;
            #endregion

            #region panel bottom to right
            // The width beyond the design width pA0W is split into quarters, and each panel also
            // gets half a quarter. With w = 1400 and pA0W = 1000: wd3 = 100 and wd3a = 50, so
            // panelA2..A4 shift by 150, 250 and 350, panelA1 widens by 85 (50 × 1.7), and the
            // others widen by 50. Integer division truncates a negative excess toward zero.
            int w = panelA0.Width;
            int wd = w - pA0W;
            int wd3 = wd / 4;
            int wd3a = wd3 / 2;             //abit more in first panel

            panelA2.Left = pA2L + wd3 + wd3a;
            panelA3.Left = pA3L + wd3 * 2 + wd3a;
            panelA4.Left = pA4L + wd3 * 3 + wd3a;
            

            panelA1.Width = (int)((double)pA1W+((double)wd3a)*1.7);
            panelA2.Width = pA2W + wd3a;
            panelA3.Width = pA3W + wd3a;
            panelA4.Width = pA4W + wd3a;


            // panelA5's right edge is aligned with panelA4's right edge.
            panelA5.Left = panelA4.Right - panelA5.Width;
            labelNotLoaded.Top = dataGridView1.Top + 55;

            labelUDPError.Left = panelA2.Right - labelUDPError.Width - (panelA2.Width - labelSaveOk.Right);
            // The buttons are chained right to left with 4 px gaps, starting 8 px from panelA4's
            // right edge, and labelWorkingBefore stretches to 2 px short of the worked-before
            // button.
            buttonRefresh.Left = panelA4.Right - buttonRefresh.Width - 8;
            buttonClearFilter.Left = buttonRefresh.Left - 4 - buttonClearFilter.Width;
            buttonFilter.Left = buttonClearFilter.Left - 4 - buttonFilter.Width;
            xButtonWorkedBefore.Left = buttonFilter.Left - 4 - xButtonWorkedBefore.Width;
            labelWorkingBefore.Width = xButtonWorkedBefore.Left - labelWorkingBefore.Left - 2;
            labelUDPError.Left = xButtonWorkedBefore.Left - 4 - labelUDPError.Width;

            buttonDist.Top = buttonQueryQRZ1.Top;
            xTextTQTH.Top = xTextTGrid.Top;
            buttonQueryQRZ1.Left = panelA2.Right - buttonQueryQRZ1.Width - 6;
            
            labelTheirCallsign.Top = textBoxCallSign.Top;
            comboBoxBand.Refresh();
            comboBoxMode.Refresh();
            // This relies on buttonQueryQRZ1 having been moved just above, so the distance button
            // ends 6 px before it.
            buttonDist.Width = buttonQueryQRZ1.Left - buttonDist.Left - 6;
            xButtonQRZ.Top = textBoxQRZName.Top;


            // Under Wine, the refresh button's bottom edge is aligned with the bottom of the
            // comments box.
            if (WineHelper.runInWine)
            {
                buttonWineRefresh.Top = textBoxTComments.Bottom - buttonWineRefresh.Height;
            }

            #endregion

            // This must run after the rows are placed, because it copies textBoxCallSign's top and
            // height.
            buttonRecPosition();

            panelContest.Top = 0;
            panelContest.Left = panelA4.Left;
            panelContest.Width = panelA4.Width;

            // The grid fills from just under panelSP to 2 px above panelBottom and spans the
            // client width less 5 px.
            dataGridView1.Top = panelSP.Bottom + 1;
            dataGridView1.Width = ClientSize.Width - 5;
            dataGridView1.Height = ClientSize.Height - dataGridView1.Top - panelBottom.Height - 2;

            dataGridView1.Height = ClientSize.Height - 2 - dataGridView1.Top - panelBottom.Height;
            if (labelUTC.Visible) labelUTC.Top = textBoxDateTime.Top;

            xButtonSave.Left = panelA5.Left - panelA3.Left - xButtonSave.Width - 2;
            // Labels for frequencies read from the radio are resized only while that update is
            // turned on.
            if (updateFreqFromTRX) updateLabelsFrequenciesSize();
            // The save-status labels share one spot on the power row, aligned with the save
            // button, so only the visible one shows.
            labelDuplicated.Top = labelSaveErr.Top = labelSaveOk.Top = textBoxPower.Top;
            labelDuplicated.Left = labelSaveErr.Left = labelSaveOk.Left = xButtonSave.Left;

            if (pictureBoxInfoVisible) resizePictureBoxInfo();

            // This centres the info button on the call-sign box; a 24 px box and a 16 px button
            // give an offset of 4.
            if (buttonInfo.Visible)
                buttonInfo.Top = textBoxCallSign.Top + ((textBoxCallSign.Height - buttonInfo.Height) / 2);

        }

        #endregion
        /// <summary>
        /// Runs only while the button is visible. It makes the button a square as tall as the
        /// call-sign box and aligns its right edge with labelUTC on the call-sign row.
        /// </summary>
        private void buttonRecPosition()
        {
            if (buttonRec.Visible)
            {
                buttonRec.Height = textBoxCallSign.Height;
                buttonRec.Width = buttonRec.Height;

                buttonRec.Top = textBoxCallSign.Top;
                buttonRec.Left = labelUTC.Right - buttonRec.Width;
            }
        }

        /// <summary>
        /// This dereferences book without a null check, and it opens the program menu only outside
        /// contest mode and while programs are not hidden.
        /// </summary>
        private void labelTemplate_DoubleClick(object sender, EventArgs e)
        {
            if (!book.isContestMode && !hidePrograms) Program.ShowContextSafe(contextMenuStripProgram);
        }

        private void propagationToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                // The propagation window is created once and reused until it is disposed; any
                // failure is logged, not thrown.
                if ((fp == null) || fp.IsDisposed) fp = new FormPropagation();
                DorneTo.Program.ShowForm(fp, DorneTo.Program.formIDX.mapPropagation, mapAlwaysOnTop, this);
                changeFocus(DorneTo.Program.formIDX.mapPropagation);
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }


        }

        private void xButtonUpdateNow_Click(object sender, EventArgs e)
        {
            updateValuesFromTRX(true);
        }

        private void textBoxCallSign_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Marking Return and Tab as input keys keeps them from moving focus, so the form-level
            // handler sees them.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                e.IsInputKey = true;
            }
            FormLOGS_PreviewKeyDown(sender, e);
        }

        private void comboBoxBand_Enter(object sender, EventArgs e)
        {
            // Entering the control resets its text colour to match the call-sign box, which clears
            // any other colour it was given.
            Control c = (Control)sender;
            c.ForeColor = textBoxCallSign.ForeColor;
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Delete with no modifier keys deletes the selected entries.
            if (!e.Shift && !e.Control && !e.Alt && e.KeyCode == Keys.Delete) deleteToolStripMenuItem_Click(null, null);
        }

        private void xButtonUnlockClusters_Click(object sender, EventArgs e)
        {
            // Clearing the static lock flag re-enables the cluster selector; the unlock button
            // then hides itself.
            Form1_RIG.lockClusters = false;
            clusterList.Enabled = true;
            xButtonUnlockClusters.Visible = false;
        }

        /// <summary>
        /// Nothing happens until a picture has loaded. With extended QRZ on click set and the paid
        /// version, a double-click opens more QRZ data, but only if call data exists; otherwise it
        /// opens the image in its own window.
        /// </summary>
        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            if (!loadedPICTURE) return;
            try
            {
                if (getExtendedQRZAtPictureClick > 0 && qrz.havePaidVersion)
                {
                    if (qrz.callSignData != null)
                        buttonMoreQRZInfo_Click(null, null);
                }
                else if (pictureBox1.Image != null)
                    showPictureInNewWindowToolStripMenuItem_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }

        #region WORKED B4
        /// <summary>
        /// Grid layout is saved first. An empty or invalid call sign shows an error at the button
        /// and stops, so the filter applies only to a call sign that passes LogBook.testCallSign.
        /// </summary>
        private void xButtonWorkedBefore_Click(object sender, EventArgs e)
        {
            saveGridWidthsAndVisiblility(true);
            string callSign = textBoxCallSign.Text;
            if (!String.IsNullOrEmpty(callSign))
            {
                if (!LogBook.testCallSign(errorProvider1, textBoxCallSign))
                {
                    SetError(xButtonWorkedBefore, Lang.getText("GLOBAL", "callSignIncorect", "CallSign is incorrect"), ErrorIconAlignment.MiddleLeft);
                    return;
                }
            }
            else
            {
                SetError(xButtonWorkedBefore, Lang.getText("GLOBAL", "callSignEmpty", "CallSign can't be empty"), ErrorIconAlignment.MiddleLeft);
                return;
            }
            if (string.IsNullOrEmpty(callSign) && dataGridView1.SelectedRows.Count == 1)
            {
                string colCallName = "c0";
                if (clusterList.SelectedIndex == 0) colCallName = "c1"; //CW QSO list
                callSign = dataGridView1.SelectedRows[0].Cells[colCallName].Value.ToString();
            }

            // Colours and font are reset to the query button's look before the filter's highlight
            // is applied, so repeated clicks start from the same state.
            buttonFilter.ForeColor = xButtonWorkedBefore.ForeColor = buttonQueryQRZ1.ForeColor;
            buttonFilter.Font = buttonQueryQRZ1.Font;
            // This turns on the worked-before filter for the call sign, tints the grid and enables
            // clearing. On list 0 the grid is refilled directly; on any other list it switches to
            // entry 0.
            if (!string.IsNullOrEmpty(callSign))
            {
                fil.workingBefore(callSign);
                dataGridView1.BackgroundColor = VisualStyles.ControlsColor(Color.FromArgb(255, 224, 192));
                xButtonWorkedBefore.ForeColor = Color.FromArgb(255, 224, 192);
                buttonFilter.Font = xButtonExport.Font;
                fil.filterON = true;
                filterWorkingBefore = true;

                if (clusterList.SelectedIndex == 0) fillGrid(false);
                else clusterList.SelectedIndex = 0;
                buttonClearFilter.Enabled = true;
            }

            buttonFilter.updateColors();
            xButtonWorkedBefore.updateColors();
            F2();
        }
        #endregion

        private void textBoxCallSign_TextChanged(object sender, EventArgs e)
        {
            // While QRZ lookup is on, every edit clears the fetched record. A valid call sign then
            // runs the Leave handler, while an invalid one is marked as an error and forgets the
            // last queried call sign.
            if (qrz.getQRZInfo) clearRecord(true);
            if (LogBook.checkCallSign(textBoxCallSign.Text))
            {
                textBoxCallSign.isError = false;
                textBoxCallSign_Leave(null, null);
            }
            else
            {
                textBoxCallSign.isError = true;
                lastCallSignQuery = "";
            }

            // Fields are greyed out in contest mode, or when programs are hidden and the box is
            // empty.
            if (book.isContestMode || (hidePrograms && String.IsNullOrEmpty(textBoxCallSign.Text)))
            {
                grays();
            }
        }


        private void labelDuplicated_Click(object sender, EventArgs e)
        {
            labelDuplicated.Visible = false;
        }

        private void contextMenuStripMenu_Opening(object sender, CancelEventArgs e)
        {
            // Telnet texts are refreshed before the check that cancels the menu while panelSP is
            // disabled. Export appears only when the grid has rows, and the auto-refresh and help
            // items are hidden while clusters are locked.
            checkTelnetClustersTexts2(shareASpotOnTelnetClusterToolStripMenuItem1);

            if (!panelSP.Enabled)
            {
                e.Cancel = true;
                return;
            }

            exportDataToolStripMenuItem.Visible = (dataGridView1.Rows != null && dataGridView1.Rows.Count > 0);

            automaticRefreshToolStripMenuItem.Visible = !Form1_RIG.lockClusters;
            OnlineHelpToolStripMenuItem.Visible = !Form1_RIG.lockClusters;
        }



        private void timerAutoRefresh_Tick(object sender, EventArgs e)
        {
            // The timer is stopped during the refresh and started again afterwards, so the next
            // interval counts from the end of the refresh. List 0 is never refreshed here.
            timerAutoRefresh.Stop();
            if (clusterList.SelectedIndex != 0)
            {
                saveGridWidthsAndVisiblility(true);
                GetData();
                configPanelCluster();
            }
            timerAutoRefresh.Start();
        }


        private void labelLoading_Click(object sender, EventArgs e)
        {
            // A click hides the loading label only when the POTA worker is idle; while it is busy,
            // the label blinks instead.
            if (!backgroundWorkerPOTA.IsBusy)
                labelLoading.Visible = false;
            else
            {
                blinkLoading();
            }

        }


        private void automaticRefreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            timerAutoRefresh.Enabled = automaticRefreshToolStripMenuItem.Checked;
        }

        private void resetBackgroundTasksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            closeTasks(false);
        }

        private void linkLabelUpdateAvailable_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            linkLabel1_LinkClicked(null, null);
        }

        private void timerUpdates_Tick(object sender, EventArgs e)
        {
            // The check runs once per timer start, because the timer stops itself, and it is
            // skipped if a check is still running.
            timerUpdates.Stop();

            if (!backgroundWorkerCheckUpdates.IsBusy)
                backgroundWorkerCheckUpdates.RunWorkerAsync();
        }

        private void backgroundWorkerCheckUpdates_DoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on a worker thread and leaves its result in updateString for the
            // completion handler. Any failure leaves the string empty, so no link is shown.
            try
            {
                updateString = HTTP.GET(Config.ReadValue("URLS", "updateCheck", "https://updates.example/download/ver/DorneTo.ver"));
            }
            catch
            {
                updateString = "";
            }
        }

        private void backgroundWorkerCheckUpdates_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Only short text with no '<' is accepted, which rules out HTML pages sent back in
            // place of a version string.
            if (!string.IsNullOrEmpty(updateString) && updateString.Length < 40 && updateString.IndexOf("<") < 0)
            {
                Assembly ass = Assembly.GetExecutingAssembly();
                string v = ass.GetName().Version.ToString();
                // The comparison is a numeric version compare when the fetched text parses as a
                // version, otherwise a culture string compare, so the link shows only when the
                // current version sorts before the fetched text.
                Version fetchedVersion;
                int r = Version.TryParse(updateString.Trim(), out fetchedVersion)
                    ? ass.GetName().Version.CompareTo(fetchedVersion)
                    : CultureInfo.CurrentCulture.CompareInfo.Compare(v, updateString, CompareOptions.OrdinalIgnoreCase);
                linkLabelUpdateAvailable.Visible = r < 0;
            }
        }

        private void runNTPTimeSyncNowToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            f.runNTPTimeSyncNowToolStripMenuItem1_Click(null, null);
        }

        private void showPictureInNewWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The large-image window is reused until it is disposed. The image is copied into
                // it only when inIMG is false.
                if (pictureBox1.Image != null)
                {
                    if ((bigImage == null) || bigImage.IsDisposed) bigImage = new FormBIGImage(this);
                    bigImage.Text = pictureCallsign;
                    if (!inIMG) SetPictureBoxImage(bigImage.pictureBox1, pictureBox1.Image);

                    DorneTo.Program.ShowForm(bigImage, DorneTo.Program.formIDX.bigImage, mapAlwaysOnTop, this);
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Works only on list 0. Each selected row's first cell is read as a log ID and turned
            // into one CSV line. Any exception, such as a non-numeric ID, ends the copy silently
            // and leaves the clipboard unset.
            copyPasteText = "";
            try
            {
                if ((clusterList.SelectedIndex == 0)
                       && dataGridView1.SelectedRows != null && dataGridView1.SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                    {
                        int id = int.Parse(row.Cells[0].Value.ToString());
                        LogBook.logElement logE = book.findElementByID(id);
                        copyPasteText += logE.ToCSV() + "\n";
                    }
                    Clipboard.SetText(fiToZero(copyPasteText));
                }
            }
            catch
            {
            }
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Paste reads the copyPasteText field, not the clipboard. Entries already in the log
            // are skipped, and the log is saved and the grid refilled only if at least one entry
            // was added; with three copied lines of which two are new, two are added and there is
            // one save.
            bool xxx = false;
            try
            {
                if (clusterList.SelectedIndex == 0 && !String.IsNullOrEmpty(copyPasteText))
                {
                    string[] list = copyPasteText.Split(PROCKI.splitterNewLineN, StringSplitOptions.RemoveEmptyEntries);
                    if (list != null && list.Length > 0)
                    {
                        foreach (string elem in list)
                        {
                            LogBook.logElement nowa = new LogBook.logElement(elem);
                            if (!book.isInLog(nowa))
                            {
                                book.addToLog(nowa, true);
                                xxx = true;
                            }
                        }
                    }
                    if (xxx)
                    {
                        book.saveBook(true);
                        checkHarmonogram();

                        fillGrid(false);
                    }
                }
            }
            catch
            {
            }
            // The copied text is cleared after every paste, so a copy can be pasted only once.
            copyPasteText = "";
        }

        /// <summary>
        /// The grid is in virtual mode, so every visible cell asks for its value here, from
        /// dgh.rows[row].s[column]. Rows out of range and columns from 14 up get "" as text, or
        /// null in the flag column 7.
        /// </summary>
        private void dataGridView1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {


            try
            {
                string wart = "";

                if (dgh.rows != null)
                {
                    if (dgh.rows.Count > e.RowIndex && e.ColumnIndex < 14)
                    {
                        wart = dgh.rows[e.RowIndex].s[e.ColumnIndex];
                        if (e.ColumnIndex != 7)
                        {
                            e.Value = wart;
                        }
                        else
                        {
                            try
                            {
                                // In the flag column, "-" shows a 1 px image when flags are off
                                // and the no-flag image when they are on. An empty value shows the
                                // 1 px image, and an unknown or missing flag shows the no-flag
                                // image.
                                if (wart != "-")
                                {
                                    if (string.IsNullOrEmpty(wart)) e.Value = Resources._1pix;
                                    else
                                    {
                                        if (Flags.flagsIDX.ContainsKey(wart))
                                        {
                                            e.Value = Flags.images[Flags.flagsIDX[wart]];
                                            if (e.Value == null)
                                                e.Value = Resources.noFlag;

                                        }
                                        else
                                            e.Value = Resources.noFlag;
                                    }
                                }
                                else
                                {
                                    if (!useFlags)
                                        e.Value = Resources._1pix;
                                    else
                                        e.Value = Resources.noFlag;
                                }
                            }
                            catch (Exception ex)
                            {
                                Log.AddException(ex);
                                e.Value = null;
                            }
                        }
                    }
                    else if (e.ColumnIndex != 7) e.Value = "";
                    else e.Value = null;
                }
                else if (e.ColumnIndex != 7) e.Value = ""; else e.Value = null;

                // Duplicates are coloured each time a cell is requested, except while inChange is
                // set. The call sign is in column 1 on cluster lists and in column 2 on list 0,
                // and wart holds that cell's value, or "" when out of range.
                if (colorizeDuplicates && !inChange)
                {
                    if (clusterList.SelectedIndex != 0) //not CQ
                    {
                        if (e.ColumnIndex == 1)//call index is 1 in normal rows                        
                        {
                            DataGridViewRow row = dataGridView1.Rows[e.RowIndex];
                            if (checkCallSignDup(wart))
                            {
                                row.Cells[1].Style.ForeColor = VisualStyles.cellInRed;
                                // The bold and regular fonts are cached and reused for this column.
                                row.Cells[1].Style.Font = dupMarkFont(true);
                            }
                            else
                            {
                                row.Cells[1].Style.ForeColor = VisualStyles.text;
                                row.Cells[1].Style.Font = dupMarkFont(false);
                            }
                        }
                    }
                    else//CQ
                    {
                        if (e.ColumnIndex == 2)
                        {
                            DataGridViewRow row = dataGridView1.Rows[e.RowIndex];
                            if (checkCallSignDup(wart))
                            {
                                row.Cells[2].Style.ForeColor = VisualStyles.cellInRed;
                                row.Cells[2].Style.Font = dupMarkFont(true);
                            }
                            else
                            {
                                row.Cells[2].Style.ForeColor = VisualStyles.text;
                                row.Cells[2].Style.Font = dupMarkFont(false);
                            }
                        }
                    }
                }

                // On list 7, with telnet clusters and countryInRed on, the country in column 8
                // turns red when it is not yet in the book.
                if (clusterList.SelectedIndex == 7 && klastry.useTelnetClusters && klastry.countryInRed && e.ColumnIndex == 8)//cluster
                {
                    DataGridViewRow row = dataGridView1.Rows[e.RowIndex];
                    if (!Countries.countriesInBook.Contains(wart))
                    {
                        row.Cells[8].Style.ForeColor = VisualStyles.cellInRed;
                    }
                    else
                    {
                        row.Cells[8].Style.ForeColor = VisualStyles.text;
                    }
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// The bold and regular fonts are built from the grid's default font, held here as
        /// dupMarkFontBase.
        /// </summary>
        private Font dupMarkFontBase, dupMarkFontBold, dupMarkFontRegular;

        private Font dupMarkFont(bool bold)
        {
            Font baseFont = dataGridView1.DefaultCellStyle.Font;
            // The fonts are rebuilt when the grid's default font becomes a different object, which
            // is checked by reference, so every duplicate cell shares one instance of each.
            if (dupMarkFontBold == null || !ReferenceEquals(dupMarkFontBase, baseFont))
            {
                dupMarkFontBase = baseFont;
                dupMarkFontBold = new Font(baseFont, FontStyle.Bold);
                dupMarkFontRegular = new Font(baseFont, FontStyle.Regular);
            }
            return bold ? dupMarkFontBold : dupMarkFontRegular;
        }

        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Only header cells of real columns are painted, and nothing is painted while the
                // form is closing.
                if (f.fastCloseForUpdate || isClosed) return;
                // paint sort icons START
                if (e.RowIndex == -1 && e.ColumnIndex > -1)
                {
                    // test if cell have to be shown with arrow
                    if (clusterList.SelectedIndex > -1 && dgh.sorts[clusterList.SelectedIndex].columnIndex == e.ColumnIndex && dgh.sorts[clusterList.SelectedIndex].sortOrder != gridSortOrder.NONE)
                    {

                        // For the column that sorts the current list, the built-in glyph is
                        // cleared, then the cell is painted and a coloured arrow is drawn: ▲ at
                        // the right for ascending and ▼ at the bottom right otherwise. Handled
                        // stops the default painting.
                        dataGridView1.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.None;
                        e.PaintBackground(e.CellBounds, false);
                        e.PaintContent(e.CellBounds);
                        if (dgh.sorts[clusterList.SelectedIndex].sortOrder == gridSortOrder.ASC)
                        {
                            TextRenderer.DrawText(e.Graphics, "▲",
                            e.CellStyle.Font, e.CellBounds,
                            VisualStyles.DARK_MODE ? Color.FromArgb(30, 195, 30) : Color.Green, TextFormatFlags.Right);
                        }
                        else
                        {
                            TextRenderer.DrawText(e.Graphics, "▼",
                            e.CellStyle.Font, e.CellBounds,
                            VisualStyles.DARK_MODE ? Color.FromArgb(225, 90, 90) : Color.Maroon, TextFormatFlags.Bottom | TextFormatFlags.Right);
                        }
                        e.Handled = true;
                    }
                }
                // paint sort icons END
            }
            catch (Exception)
            {

            }

        }

        private void workingBeforeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The call sign is read from column "c1" on list 0 and from "c0" on other lists.
            string colCallName = "c0";
            if (clusterList.SelectedIndex == 0) colCallName = "c1"; //CW QSO list
            // With no selected row there is no call sign to take, so nothing is done.
            if (dataGridView1.SelectedRows.Count == 0) return;
            // Setting the text raises TextChanged, and its checks run before the worked-before
            // filter.
            textBoxCallSign.Text = dataGridView1.SelectedRows[0].Cells[colCallName].Value.ToString();
            xButtonWorkedBefore_Click(null, null);

        }

        public void cWToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string overwriteCQ = "";
            // A contest's CQ replacement is passed only when the CW window is created; a window
            // that already exists keeps what it got then.
            if (book.isContestMode && book.contest != null && book.contest.contestData.overwriteCQ) overwriteCQ = book.contest.contestData.overwriteCQstring;

            if ((f.cw == null) || f.cw.IsDisposed) f.cw = new FormCW(this, overwriteCQ);
            Program.ShowForm(f.cw, DorneTo.Program.formIDX.cw, mapAlwaysOnTop, this);

            // Mode is switched to CW unless it already starts with "CW". DoEvents lets pending
            // window messages run before the CW window is activated and raised.
            if (!comboBoxMode.Text.StartsWith("CW")) findMode("CW");
            Application.DoEvents();
            f.cw.Activate();
            SetWindowPos(f.cw.Handle, HWND_TOP, 0, 0, 0, 0, 0x0053);
        }
    }
}
