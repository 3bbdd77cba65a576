/*
 * Edits one logbook QSO record in a dialog and keeps it in step with the log grid on the parent
 * logs form (fLogs) and the shared LogBook (book). The form shows results when a background lookup
 * finishes, and moves to the previous or next grid row only after pending edits are resolved. It
 * can also copy one field's value into many log entries, drive a map for grid distance and points,
 * fill RST boxes from a quick-pick menu, play a recorded audio file, open a stored eQSL, and print
 * the form. Most handlers share the current element `le`, `book`, `fLogs` and `dataGridRowIndex`.
 * The audio player shares `filePath`, `waveOut`, `audioFileReader`, `isLoading` and `isPlaying`.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Drawing.Printing;
using NAudio.Wave;
using System.IO;
using DorneTo.Properties;
using DorneTo;
using DorneTo.LOGBOOK;
using DorneTo.LOGBOOK.MAP;

namespace DorneTo.LOGBOOK
{
    public partial class FormEditLogRow : BaseForm
    {
        #region OnLoadEvents

        #region from backgroundWorkerAllQRZ_RunWorkerCompleted

        /// <summary>
        /// Runs on the UI thread when the background lookup ends. Clearing qrzInProgress lets
        /// labelDist_Click work again. The progress bar is set to book.log.Count, meaning full, and
        /// DoEvents lets it repaint before enableAll re-enables the controls. The worker's results
        /// are read from `le` into the text boxes.
        /// </summary>
        private void backgroundWorkerAllQRZ_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            qrzInProgress = false;
            setProgress(book.log.Count);
            Application.DoEvents();
            enableAll();
            textBoxQRZName.Text = le.theirName;
            textBoxQRZCountry.Text = le.theirCountry;
            xTextEmail.Text = le.email;
            xTextTQTH.Text = le.theirQTH;

            // A non-null lastBackgroundError is logged, and the error label is shown. Clicking
            // that label shows the message and hides the label again.
            if (lastBackgroundError != null)
            {
                Log.AddException(lastBackgroundError);
                labelQRZErrors.Visible = true;
            }
        }
        #endregion from backgroundWorkerAllQRZ_RunWorkerCompleted

        #region KeyDown

        private void FormEditLogRow_KeyDown(object sender, KeyEventArgs e)
        {

            // Only unmodified keys are handled, so combinations such as Ctrl+F1 reach other
            // handlers unchanged.
            if ((e.Alt == false) && (e.Control == false) && (e.Shift == false))
            {
                switch (e.KeyCode)
                {
                    // Help opens only while Form1_RIG.lockClusters is false. The address comes
                    // from LANG, which falls back to the default given here when no translation
                    // exists.
                    case Keys.F1: if (!Form1_RIG.lockClusters) WineHelper.showInWebBrowser(LANG.Lang.getText(this, "OnlineHelp", "https://help.example/en/logbook-2/#QSO_Edit")); break;
                    case Keys.F2: F2(); break;
                }
            }
        }

        /// <summary>
        /// F2 moves the focus straight to the call sign box.
        /// </summary>
        private void F2()
        {
            ActiveControl = textBoxCallSign;
        }
        #endregion KeyDown

        #endregion OnLoadEvents



        #region Advanced

        private void panelCFGImg_Paint(object sender, PaintEventArgs e)
        {
           
        }





        #endregion Advanced

        #region xButtons Events

        /// <summary>
        /// The QRZ hint label is hidden before the settings dialog opens, whatever the user then
        /// chooses. The dialog result is not used.
        /// </summary>
        private void config_Click(object sender, EventArgs e)
        {
            labelConfigQRZ.Visible = false;
            if (new FormLogsCFG(fLogs,CFG_TABS.QRZ).ShowDialog(this) == DialogResult.OK)
            {
            }
        }


        /// <summary>
        /// bigChanges is set before the bulk copy. The grid text is stripped of the characters
        /// book.removeBadFieldChars rejects, and copyFields then writes it to every entry in the
        /// chosen scope.
        /// </summary>
        private void xButtonAllGrid_Click(object sender, EventArgs e)
        {
            bigChanges = true;
            string txt = book.removeBadFieldChars(xTextMyGrid.Text);
            copyFields(sender, txt, LogBook.FieldEnum.MyGrid);
        }

        /// <summary>
        /// The timer stops itself on its first tick, so the status labels are hidden once after a
        /// single interval.
        /// </summary>
        private void timerHideSavedLabel_Tick(object sender, EventArgs e)
        {
            timerHideSavedLabel.Stop();
            labelSaveErr.Visible = false;
            labelNoQRZ.Visible = false;
        }

        /// <summary>
        /// Shows the exception book kept from its last failed save.
        /// </summary>
        private void labelSaveErr_Click(object sender, EventArgs e)
        {
            MessageBox.ShowError(book.lastException);
        }
   

        private void xButtonCopyPower_Click(object sender, EventArgs e)
        {
            bigChanges = true;
            string txt = book.removeBadFieldChars(textBoxPower.Text);
            copyFields(sender, txt, LogBook.FieldEnum.Power);
        }

        /// <summary>
        /// checkSaved runs before the index changes, so a pending edit is resolved against the
        /// record being left. A canceled answer keeps the user on the current row. Index 0 is the
        /// lower bound.
        /// </summary>
        private void buttonPrev_Click(object sender, EventArgs e)
        {
            if (dataGridRowIndex > 0)
            {
                if (checkSaved() != saveResults.canceled)
                {
                    dataGridRowIndex--;
                    fillData();
                }
            }
        }

        /// <summary>
        /// The upper bound is the last grid row. With 10 rows, index 9 does nothing.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            if (dataGridRowIndex < fLogs.dataGridView1.Rows.Count - 1)
            {
                
                if (checkSaved() != saveResults.canceled)
                {
                    dataGridRowIndex++;
                    fillData();
                }
               
            }
        }
      

        /// <summary>
        /// Reports how a pending edit was handled. Nothing is asked once DialogResult is already OK
        /// or when the record is unchanged, and both cases give OK. With autoSave on, the record is
        /// saved silently. Otherwise a three-button question decides: save, save and remember, or
        /// discard. Any other answer, such as closing the question, gives canceled, which makes the
        /// navigation handlers stay put.
        /// </summary>
        private saveResults checkSaved()
        {
            if (DialogResult != DialogResult.OK)
            {
                if (isRecordChanged())
                {
                    if (autoSave)
                    {
                        saveRecord(false);
                        return saveResults.autosaved;
                    }
                    FastQuestionResult r = FastQuestion.ShowQuestion(LANG.Lang.getText(this,"saveRecord","Data changed.\r\nSave It?"), LANG.Lang.WARNING, ImageType.Warning, IloscPrzyciskow.TRZY, LANG.Lang.YES, LANG.Lang.getText(this, "YesAndRember", "Yes and remember my decision"), LANG.Lang.NO);
                    switch (r)
                    {
                        case FastQuestionResult.btn1:saveRecord(false); return saveResults.saved;
                        // The choice is written to Config under sect and also to the autoSave
                        // field, so later checks in this form skip the question and save at once.
                        case FastQuestionResult.btn2: Config.WriteValue(sect, "autosave", true); autoSave = true; saveRecord(false); return saveResults.autosaved;
                        case FastQuestionResult.btn3: return saveResults.not_saved; 
                        default: return saveResults.canceled; 
                    }
                }
            }
            return saveResults.OK;
        }
        #endregion xButtons Events

        #region copyingData

        /// <summary>
        /// Writes txt into one field across the scope the radio buttons choose. The checks run in
        /// order: empty logbook, then an empty grid for the visible or selected scope, then no
        /// selection for the selected scope. Each failure puts its message on the relevant radio
        /// button and on the sender control. Earlier messages are cleared first so they don't
        /// linger.
        /// </summary>
        private void copyFields(object sender, string txt, LogBook.FieldEnum field)
        {
            errorProvider1.Clear();
            if (fLogs.book == null || fLogs.book.log == null || fLogs.book.log.Count < 1)
            {
                string mess = LANG.Lang.getText("FormChangeSended", "emptyLogBook", "LogBook is empty");
                if (xRadioButtonAll.Checked) errorProvider1.SetError(xRadioButtonAll, mess);
                if (xRadioButtonSelected.Checked) errorProvider1.SetError(xRadioButtonSelected, mess);
                if (xRadioButtonVisible.Checked) errorProvider1.SetError(xRadioButtonVisible, mess);
                if (sender != null && sender is Control) errorProvider1.SetError((Control)sender, mess);

            }
            else if ((xRadioButtonVisible.Checked || xRadioButtonSelected.Checked) && fLogs.dataGridView1.Rows.Count < 1)
            {
                string mess = LANG.Lang.getText("FormChangeSended", "emptyVisible", "List is empty - no visible QSOs ");
                errorProvider1.SetError(xRadioButtonVisible, mess);
                if (sender != null && sender is Control) errorProvider1.SetError((Control)sender, mess);
            }
            else if (xRadioButtonSelected.Checked && fLogs.dataGridView1.SelectedRows.Count < 1)
            {
                string mess = LANG.Lang.getText("FormChangeSended", "emptySelected", "No selected QSOs on list ");
                errorProvider1.SetError(xRadioButtonSelected, mess);
                if (sender != null && sender is Control) errorProvider1.SetError((Control)sender, mess);
            }
            else
            {
                // When the scope covers the whole log, book.log is walked directly with no ID
                // lookups. For example, with 120 entries and 120 visible rows, all 120 are updated
                // from the list.
                bool allFields = xRadioButtonAll.Checked || (xRadioButtonSelected.Checked && fLogs.dataGridView1.SelectedRows.Count == book.log.Count) ||
                    (xRadioButtonVisible.Checked && fLogs.dataGridView1.Rows.Count == book.log.Count);

                if (allFields)
                {
                    foreach (LogBook.logElement le in book.log) fillElement(txt, le, field);
                }
                else if (xRadioButtonSelected.Checked && fLogs.dataGridView1.SelectedRows != null && fLogs.dataGridView1.SelectedRows.Count > 0)
                {
                    // Cell 0 holds the record ID. Rows whose ID fails to parse or isn't found by
                    // findElementByID are skipped without an error.
                    foreach (DataGridViewRow r in fLogs.dataGridView1.SelectedRows)
                    {
                        string k = r.Cells[0].Value.ToString();
                        if (int.TryParse(k, out int n))
                        {
                            LogBook.logElement le = book.findElementByID(n);
                            if (le != null) fillElement(txt, le, field);
                        }
                    }

                }
                else if (xRadioButtonVisible.Checked && fLogs.dataGridView1.Rows != null && fLogs.dataGridView1.Rows.Count > 0)
                {
                    // The same ID lookup runs over every grid row, so only rows shown in the grid
                    // are changed.
                    foreach (DataGridViewRow r in fLogs.dataGridView1.Rows)
                    {
                        string k = r.Cells[0].Value.ToString();
                        if (int.TryParse(k, out int n))
                        {
                            LogBook.logElement le = book.findElementByID(n);
                            if (le != null) fillElement(txt, le, field);
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Maps each supported FieldEnum value to its property on the element. Any other value
        /// leaves the element unchanged.
        /// </summary>
        private void fillElement(string txt, LogBook.logElement le, LogBook.FieldEnum field)
        {
            switch (field)
            {
                case LogBook.FieldEnum.MyCallSign:le.myCallSign = txt; break;
                case LogBook.FieldEnum.MyGrid:le.myGrid = txt; break;
                case LogBook.FieldEnum.Band:le.band = txt;break;
                case LogBook.FieldEnum.Mode: le.mode = txt; break;
                case LogBook.FieldEnum.Power: le.power = txt; break;
                case LogBook.FieldEnum.MyPark: le.myPark = txt; break;
                case LogBook.FieldEnum.MySummit: le.mySummit = txt; break;
                case LogBook.FieldEnum.MyRef: le.myRef = txt; break;
                case LogBook.FieldEnum.MySection: le.mySection = txt; break;
                case LogBook.FieldEnum.MyComments: le.myComments = txt; break;
            }
        }
        /// <summary>
        /// The call sign must pass LogBook.testCallSign first, which reports through
        /// errorProvider1. On failure nothing is copied and bigChanges stays unchanged. Unlike the
        /// other copy buttons, this text is not passed through removeBadFieldChars.
        /// </summary>
        private void xButtonAllCallsign_Click(object sender, EventArgs e)
        {
            if (LogBook.testCallSign(errorProvider1, textBoxMyCallSign))
            {
                bigChanges = true;
                string txt = textBoxMyCallSign.Text;
                copyFields(sender, txt, LogBook.FieldEnum.MyCallSign);
            }
        }


        #endregion copyingData

  
        /// <summary>
        /// Saves without closing, with the same false argument that checkSaved uses.
        /// </summary>
        private void xButtonSaveNoClose_Click(object sender, EventArgs e)
        {
            saveRecord(false);
        }


        /// <summary>
        /// OK means nothing needed saving. autosaved covers both the silent save and the "remember"
        /// answer.
        /// </summary>
        enum saveResults {OK, saved, autosaved, not_saved, canceled }
        private void labelQRZErrors_Click(object sender, EventArgs e)
        {
            MessageBox.ShowError(lastBackgroundError.Message);
            labelQRZErrors.Visible = false;
        }

        #region advanced

        /// <summary>
        /// Acts only in advanced mode. SelectedIndex is cast straight to LogBook.logType, so the
        /// combo items must follow the enum order. An index of -1 leaves the type as it is, but
        /// setRequredTexts still runs.
        /// </summary>
        private void comboBoxProgram_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (adv)
            {
                if (comboBoxProgram.SelectedIndex > -1) book.currentLogType = (LogBook.logType)comboBoxProgram.SelectedIndex;
                setRequredTexts();
            }
        }
        /// <summary>
        /// In advanced mode the label toggles its checkbox, giving a larger click target. The next
        /// four labels work the same way.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            if (adv) checkBoxSendedToQRZ.Checked = !checkBoxSendedToQRZ.Checked;
        }

        private void label2_Click(object sender, EventArgs e)
        {
            if (adv) checkBoxSendedLOTW.Checked = !checkBoxSendedLOTW.Checked;
        }

        private void labelViaEmail_Click(object sender, EventArgs e)
        {
            if (adv) checkBoxViaEmail.Checked = !checkBoxViaEmail.Checked;
        }

        private void labelHRD_Click(object sender, EventArgs e)
        {
            if (adv) checkBoxSendedHRD.Checked = !checkBoxSendedHRD.Checked;
        }

        private void labelClub_Click(object sender, EventArgs e)
        {
            if (adv) checkBoxSendedCLUB.Checked = !checkBoxSendedCLUB.Checked;
        }

        #endregion advanced

        private void xButtonCopyMode_Click(object sender, EventArgs e)
        {
            bigChanges = true;
            string txt = book.removeBadFieldChars(comboBoxMode.Text);
            copyFields(sender, txt, LogBook.FieldEnum.Mode);
        }

        private void xButtonCopyBand_Click(object sender, EventArgs e)
        {
            bigChanges = true;
            string txt = book.removeBadFieldChars(comboBoxBand.Text);
            copyFields(sender, txt, LogBook.FieldEnum.Band);
        }

        #region distance mapa labelDist
        /// <summary>
        /// Does nothing while a lookup is running. Both grids must return 0 from
        /// gridSquare.testGrid, and fLogs.checkMapa must succeed. The user-click flag is true only
        /// when a label or button sends the call. The last argument shows the map when both
        /// auto-show settings are on, or when the form isn't loading.
        /// </summary>
        public void labelDist_Click(object sender, EventArgs e)
        {
            if (qrzInProgress || backgroundWorkerQRZ.IsBusy) return;

            if (gridSquare.testGrid(xTextMyGrid.Text) == 0 && gridSquare.testGrid(xTextTGrid.Text) == 0)
            {
                if (fLogs.checkMapa(this))
                {
                    buttonDist.Tag = "";
                    fLogs.mapa.distanceClick(this, xTextMyGrid, xTextTGrid, buttonDist, sender != null && (sender is XLabel2 || sender is XButton), false, fLogs.mapEnable, (fLogs.autoShowMap && fLogs.autoShowMapQSODetail) || !loading);
                    // Focus returns to this form after the map call.
                    this.Focus();
                }
            }
        }


        /// <summary>
        /// With Ctrl held and shortcuts disabled on the XText, the key is marked as an input key so
        /// the box receives it itself.
        /// </summary>
        private void xTextTGrid_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.Control)
            {
                if (sender is XText)
                {
                    XText txt = (XText)sender;
                    if (!txt.ShortcutsEnabled) e.IsInputKey = true;
                }
            }
        }

        /// <summary>
        /// fLogs.mapOnGridClick enables the right-click map point. Their grid uses tag "1" and our
        /// grid uses "2" in the matching handler below.
        /// </summary>
        private void xTextTGrid_MouseDown(object sender, MouseEventArgs e)
        {
            if (fLogs.mapOnGridClick && e.Button == MouseButtons.Right && !(e.Button == MouseButtons.Left))
            {
                if (fLogs.checkMapa(this))
                {
                    fLogs.mapa.showMapPoint(this, xTextTGrid.Text, "1");
                    this.Focus();
                }
            }
        }

        private void xTextMyGrid_MouseDown(object sender, MouseEventArgs e)
        {
            if (fLogs.mapOnGridClick && e.Button == MouseButtons.Right && !(e.Button == MouseButtons.Left))
            {
                if (fLogs.checkMapa(this)) fLogs.mapa.showMapPoint(this, xTextMyGrid.Text, "2");
                this.Focus();
            }
        }



        #endregion distance mapa

        private void linkLabelQRZCOM_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The call sign is normalized by Countries.cleanCallSign before the lookup page
                // opens in the browser. An empty result puts an error on the call sign box
                // instead, and any exception is only logged.
                string callSign = Countries.cleanCallSign(textBoxCallSign.Text);
                if (!string.IsNullOrEmpty(callSign))
                {
                    string URL = "https://www.qrz.com/db/" + callSign;
                    WineHelper.showInWebBrowser(URL);
                }
                else
                {
                    textBoxCallSign.setError(errorProvider1, LANG.Lang.getText("GLOBAL", "callSignEmpty", "CallSign can't be empty"));
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }

        private void xButtonAllCom_Click(object sender, EventArgs e)
        {
            bigChanges = true;
            string txt = book.removeBadFieldChars(textBoxMyComments.Text);
            copyFields(sender, txt, LogBook.FieldEnum.MyComments);
        }

        /// <summary>
        /// rstToControl records which box the shared RST menu will fill, and RST_Click reads it.
        /// The same pattern is used for the received report below.
        /// </summary>
        private void labelRstS_Click(object sender, EventArgs e)
        {
            rstToControl = textBoxRstSend;
            setTextes();
            Program.ShowContextSafe(contextMenuStripRST);
        }

        /// <summary>
        /// Builds the menu labels from a base report: "59", or "599" when the mode starts with CW,
        /// ignoring case. In CW, the third item reads "599+10dB".
        /// </summary>
        private void setTextes()
        {
            string w = "59";
            if (comboBoxMode.Text.StartsWith("CW", StringComparison.OrdinalIgnoreCase))
            {
                w = "599";
            }

            toolStripMenuItemR0.Text = w;
            toolStripMenuItemR1.Text = w + "+5dB";
            toolStripMenuItemR2.Text = w + "+10dB";
            toolStripMenuItemR3.Text = w + "+15dB";
            toolStripMenuItemR4.Text = w + "+20dB";
            toolStripMenuItemR5.Text = w + "+25dB";
            toolStripMenuItemR6.Text = w + "+30dB";
        }

        private void labelRstR_Click(object sender, EventArgs e)
        {
            rstToControl = textBoxRstRec;
            setTextes();
            Program.ShowContextSafe(contextMenuStripRST);
        }

        /// <summary>
        /// Copies the clicked item's text into the box chosen by the last RST label click, and does
        /// nothing if no label was clicked yet.
        /// </summary>
        private void RST_Click(object sender, EventArgs e)
        {
            if (rstToControl != null)
            {
                if (sender != null && sender is ToolStripMenuItem)
                {
                    rstToControl.Text = ((ToolStripMenuItem)sender).Text;
                }
            }
        }

        #region QSO Audio Player

        /// <summary>
        /// Resets the player for a new path. Any playback is stopped, and its errors are ignored
        /// because the player may not exist yet. With isLoading false, the next Play press takes
        /// the first-start branch. An empty path is used after the file is deleted.
        /// </summary>
        private void InitializePlayer(string fn)
        {
            try { StopButton_Click(null, null); } catch { }
            this.playButton.BackgroundImage = Resources.play; 
            isLoading = false;
            isPlaying = false;
            filePath = fn;
            currentTimeLabel.Text = "00:00";
            totalTimeLabel.Text = "00:00";
        }

        /// <summary>
        /// Works as a three-state toggle. The first press (isLoading false) checks that the file
        /// exists, then starts playback and sets isLoading. Later presses pause or resume. A
        /// missing file tints the button red and clears the error menu without starting playback.
        /// Exceptions are logged and their message is stored for the player menu.
        /// </summary>
        private void PlayButton_Click(object sender, EventArgs e)
        {
            try
            {
                playButton.BackColor = SystemColors.Control;
                if (!isLoading)
                {
                    if (!File.Exists(filePath))
                    {
                        playButton.BackColor = Color.FromArgb(255,128,128);
                        clearMenuERR();
                        return ;
                    }
                    waveOut.Play();
                    isPlaying = true;
                    isLoading = true; // Ustaw isLoading na true po załadowaniu i rozpoczęciu odtwarzania
                    playButton.BackgroundImage = Resources.pause;
                    progressTimer.Start();
                    // Calling the tick once at once updates the time labels and the bar without
                    // waiting a whole timer interval.
                    ProgressTimer_Tick(null, null);
                    progressTrackBar.Enabled = true;
                }
                else
                {
                    if (isPlaying)
                    {
                        waveOut.Pause();
                        progressTimer.Stop();
                        playButton.BackgroundImage = Resources.play;
                        isPlaying = false;
                    }
                    else
                    {
                        waveOut.Play();
                        progressTimer.Start();
                        ProgressTimer_Tick(null, null);
                            progressTrackBar.Enabled = true;
                        playButton.BackgroundImage = Resources.pause;
                        isPlaying = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                playButton.BackColor = Color.FromArgb(255, 128, 128);
                setMenuERR(ex.Message);
            }
        }

        /// <summary>
        /// Restores the menu button's gradient from xButtonDateNow's colors and forgets the stored
        /// error.
        /// </summary>
        private void clearMenuERR()
        {
            playerRerr = string.Empty;
            xButtonPlayerMenu.gradientBottom = xButtonDateNow.gradientBottom;
            xButtonPlayerMenu.gradientHighLight = xButtonDateNow.gradientHighLight;
            xButtonPlayerMenu.gradientTop = xButtonDateNow.gradientTop;
            xButtonPlayerMenu.updateColors();
            showErrorToolStripMenuItem.Visible = false;
        }

        /// <summary>
        /// The message kept in playerRerr is what showErrorToolStripMenuItem_Click later shows.
        /// </summary>
        private void setMenuERR(string ex)
        {
            playerRerr = ex;
            xButtonPlayerMenu.gradientBottom = Color.FromArgb(64, 0, 0);
            xButtonPlayerMenu.gradientHighLight = Color.FromArgb(255, 192, 192);
            xButtonPlayerMenu.gradientTop = Color.FromArgb(192, 0, 0);
            xButtonPlayerMenu.updateColors();
            showErrorToolStripMenuItem.Visible = true;
        }

        /// <summary>
        /// The reader is rewound before stopping, so the next Play starts from zero. isLoading is
        /// not reset, so the next Play press uses the resume branch. The error menu is cleared
        /// first, so a failure here sets it afresh.
        /// </summary>
        private void StopButton_Click(object sender, EventArgs e)
        {
            try
            {
                clearMenuERR();
                stopButton.BackColor = SystemColors.Control;
                if (audioFileReader != null) audioFileReader.CurrentTime = TimeSpan.Zero;
                waveOut?.Stop();
                isPlaying = false;
                playButton.BackgroundImage = Resources.play;
                progressTimer.Stop();
                progressTrackBar.Value = 0;
                currentTimeLabel.Text = "00:00";
                progressTrackBar.Enabled = false;
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                stopButton.BackColor = Color.FromArgb(255, 128, 128);
                setMenuERR(ex.Message);
            }
        }

        /// <summary>
        /// The bar position is CurrentTime divided by TotalTime, times Maximum. At 30 s of 120 s
        /// with Maximum 1000, the bar reads 250. A zero total skips the update to avoid dividing by
        /// zero.
        /// </summary>
        private void ProgressTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (audioFileReader != null)
                {
                    // Ustaw wartość paska postępu na podstawie aktualnego czasu odtwarzania
                    if (audioFileReader.TotalTime.TotalSeconds > 0)
                    {
                        progressTrackBar.Value = (int)((audioFileReader.CurrentTime.TotalSeconds / audioFileReader.TotalTime.TotalSeconds) * progressTrackBar.Maximum);
                    }

                    // Ustaw tekst czasu odtwarzania
                    currentTimeLabel.Text = $"{audioFileReader.CurrentTime:mm\\:ss}";

                    // Ustaw tekst całkowitego czasu odtwarzania
                    totalTimeLabel.Text = $"{audioFileReader.TotalTime:mm\\:ss}";
                    // Sprawdź, czy odtwarzanie dobiegło końca
                    if (audioFileReader.CurrentTime >= audioFileReader.TotalTime.Subtract(TimeSpan.FromMilliseconds(100)))
                    {
                        // Playback counts as finished within 100 ms of the end. The reader is
                        // rewound and stopped, but the bar is left at Maximum to show the end was
                        // reached.
                        stopButton.BackColor = SystemColors.Control;
                        if (audioFileReader != null) audioFileReader.CurrentTime = TimeSpan.Zero;
                        waveOut?.Stop();
                        isPlaying = false;
                        playButton.BackgroundImage = Resources.play;
                        progressTimer.Stop();
                        progressTrackBar.Enabled = false;
                        // Ustaw suwak na wartość maksymalną, aby wskazać koniec odtwarzania
                        progressTrackBar.Value = progressTrackBar.Maximum;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                // StopButton_Click clears the error menu, so setMenuERR must come after it to keep
                // this message.
                StopButton_Click(null, null);
                setMenuERR(ex.Message);
            }
        }

        /// <summary>
        /// Does the inverse of the tick. Value divided by Maximum, times the total, gives the new
        /// position: 500 of 1000 on a 120 s file seeks to 60 s. The double cast avoids integer
        /// division.
        /// </summary>
        private void ProgressTrackBar_Scroll(object sender, EventArgs e)
        {
            if (audioFileReader != null)
            {
                // Ustaw pozycję odtwarzania na podstawie wartości paska postępu
                TimeSpan newPosition = TimeSpan.FromSeconds((double)progressTrackBar.Value / progressTrackBar.Maximum * audioFileReader.TotalTime.TotalSeconds);
                audioFileReader.CurrentTime = newPosition;
            }
        }

        private void xButtonPlayerMenu_Click(object sender, EventArgs e)
        {
            Program.ShowContextSafe(contextMenuStrip1);
            // The error item's visibility is set from playerRerr each time the menu opens.
            showErrorToolStripMenuItem.Visible = !string.IsNullOrEmpty(playerRerr);
        }

        private void showErrorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(playerRerr)) MessageBox.ShowError(playerRerr);
            else showErrorToolStripMenuItem.Visible = false;
        }

        private void openFileInExplorerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (System.IO.File.Exists(filePath)) WineHelper.ShowInExplorer(filePath, true, false);
        }

        /// <summary>
        /// After confirmation, deletes the file if it exists. The element's audio path is cleared
        /// only in memory, and the panel is swapped for the "none" label. The player is reset with
        /// an empty path so Play reports a missing file.
        /// </summary>
        private void deleteFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (LANG.Lang.ShowQuestionWarning(this, "confirmDel", "Are You sure to delete this file?\r\nOperation cannot be undone.") == FastQuestionResult.btn1)
            {
                // Sprawdź, czy plik istnieje
                if (File.Exists(filePath))
                {
                    // Usuń plik
                    File.Delete(filePath);
                }
                le.recordedAudioFile = "";
                labelNoneAudio.Visible = true;
                panelAudio.Visible = false;
                InitializePlayer("");
            }
        }

        #endregion

        #region eQSL show


        /// <summary>
        /// eQSLid is a base-36 tick count. The year of that date picks the subfolder under
        /// emailQSL.QSLDirectoryB, which checkDirs prepares first. Both the .html and the .jpg must
        /// exist, or the button is hidden. An Abort from the preview hides the button and clears
        /// the id on `le` only.
        /// </summary>
        private void xButtonShowQSL_Click(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(le.eQSLid))
                {
                    emailQSL.checkDirs();

                    long tickdata = LOGBOOK.CLASSES.Base36Converter.FromBase36(le.eQSLid);
                    if (tickdata > 0)
                    {
                        DateTime dt = new DateTime(tickdata);
                        string directory = emailQSL.QSLDirectoryB + dt.Year.ToString();
                        if (Directory.Exists(directory))
                        {
                            directory = PROCKI.addFolderSeparator(directory);
                            string qslFile = directory + le.eQSLid + ".html";
                            string imgFile = directory + le.eQSLid + ".jpg";
                            if (File.Exists(qslFile) && File.Exists(imgFile))
                            {
                                if (new EMAILS.FormQSLPreview(qslFile, imgFile).ShowDialog(this) == DialogResult.Abort)
                                {
                                    xButtonShowQSL.Visible = false;
                                    le.eQSLid = ""; //to bedzie aktualne tylko w pamieci ale w master record
                                }
                            }
                            else
                                xButtonShowQSL.Visible = false;

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }
        #endregion

        #region printer
        /// <summary>
        /// After the printer settings are accepted, the audio panel is hidden and the upload
        /// checkboxes are packed into a compact layout. The document then prints and the saved
        /// positions are restored. The restore sits outside the try, so the layout returns even if
        /// printing throws.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (new QuanoTro.PRINTER_CONFIG(false, false, false, true, LANG.Lang.getText(this,"Print QSO"), true,QuanoTro.PRINTER_CONFIG.paperOritent.portret).ShowDialog(this) == DialogResult.OK)
            {
                bool p = panelAudio.Visible;
                panelAudio.Visible = false;
                labelNoneAudio.Visible = true;
                int xqrz = checkBoxSendedToQRZ.Left;
                int xlotw = checkBoxSendedLOTW.Left;
                int xemal = checkBoxViaEmail.Left;
                int xhrd;
                int xclub;
                int yqrz = checkBoxSendedToQRZ.Top;
                int ylotw = checkBoxSendedLOTW.Top;
                int yemal = checkBoxViaEmail.Top;
                int yhrd;
                int yclub;
                xhrd = checkBoxSendedHRD.Left;
                yhrd = checkBoxSendedHRD.Top;
                xclub = checkBoxSendedCLUB.Left;
                yclub = checkBoxSendedCLUB.Top;

                //1st
                checkBoxSendedToQRZ.Left = checkBoxSendedLOTW.Left = checkBoxViaEmail.Left = textBoxPower.Left;
                //2nd
                int hqrz = checkBoxSendedLOTW.Top-checkBoxSendedToQRZ.Top;
                // Worked example: if LOTW's top is 100 and QRZ's is 80, the spacing is 20+5=25.
                // QRZ and HRD move to 80+12=92, LOTW and CLUB to 117, and ViaEmail to 142.
                hqrz = hqrz + 5;
                checkBoxSendedHRD.Top = checkBoxSendedToQRZ.Top = checkBoxSendedToQRZ.Top + hqrz / 2;
                checkBoxSendedCLUB.Top = checkBoxSendedLOTW.Top = checkBoxSendedToQRZ.Top + hqrz;
                // The second column starts 20 pixels right of the wider of the QRZ and LOTW boxes'
                // right edges.
                int hhq = checkBoxSendedLOTW.Left + checkBoxSendedLOTW.Width;

                int hhp = checkBoxSendedToQRZ.Left + checkBoxSendedToQRZ.Width;
                if (hhp > hhq) hhq = hhp;
                hhq = hhq + 20;

                checkBoxSendedHRD.Left = checkBoxSendedCLUB.Left = hhq;
                checkBoxViaEmail.Top = checkBoxSendedCLUB.Top + hqrz;
                try
                {
                   
                    // StandardPrintController prints without the default progress dialog.
                    printDocument1.PrintController = new System.Drawing.Printing.StandardPrintController();
                    QuanoTro.printer.configurePrinter(printDocument1);
                    printDocument1.DocumentName = LANG.Lang.getText(this, "QSO Details") + " " + textBoxCallSign.Text;
                    printDocument1.Print();
                }
                catch (Exception ex)
                {
                    Log.AddException(ex);
                }
                panelAudio.Visible = p;
                labelNoneAudio.Visible= !p;
                checkBoxSendedToQRZ.Left = xqrz;
                checkBoxSendedLOTW.Left = xlotw;
                checkBoxViaEmail.Left = xemal;
                checkBoxSendedToQRZ.Top = yqrz;
                checkBoxSendedLOTW.Top = ylotw;
                checkBoxViaEmail.Top = yemal;

                checkBoxSendedHRD.Left = xhrd;
                checkBoxSendedHRD.Top = yhrd;
                checkBoxSendedCLUB.Left = xclub;
                checkBoxSendedCLUB.Top = yclub;
            }

        }

        #endregion
    }
}
