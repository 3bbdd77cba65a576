using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NAudio.Wave;
using DorneTo.LOGBOOK.IMPORT_EXPORT;

namespace DorneTo.LOGBOOK
{
    /// <summary>
    /// The QSO editor: the QSO of one logbook grid row, stepped with previous/next through the
    /// grid's rows. Save writes the fields into the QSO and the whole book to its file; with
    /// autosave a changed QSO is saved without asking when leaving it.
    /// </summary>
    public partial class FormEditLogRow : BaseForm
    {
        /// <summary>
        /// The config section holding the autosave setting.
        /// </summary>
        public static string sect = "FormEditLogRow";

        internal global::LOGBOOK.FormLOGS fLogs;
        internal LogBook book;
        internal LogBook.logElement le;
        private QRZ qrz;
        private bool loading = true;
        private bool adv = false;
        private bool autoSave = false;

        private int dataGridRowIndex;
        private bool bigChanges = false;
        private bool qrzInProgress = false;
        private Exception lastBackgroundError;
        private XText rstToControl;

        private string filePath = "";
        private bool isPlaying, isLoading;
        private string playerRerr = "";
        private IWavePlayer waveOut;
        private AudioFileReader audioFileReader;

        public FormEditLogRow(global::LOGBOOK.FormLOGS fLogs, int rowIndex)
        {
            this.fLogs = fLogs;
            this.book = fLogs.book;
            this.qrz = fLogs.qrz;
            dataGridRowIndex = rowIndex;
            InitializeComponent();
            AfterInit(components);
            xButtonSave.Text = LANG.Lang.OK;
            xButtonCancel.Text = LANG.Lang.CANCEL;
            autoSave = Config.ReadBoolValue(sect, "autosave", false);
            comboBoxBand.Items.AddRange(template.bands.ToArray());
            comboBoxMode.Items.AddRange(template.modes.ToArray());
            // The list must be filled before fillData, because setRequredTexts selects the log
            // type by index.
            comboBoxProgram.Items.AddRange(Enum.GetNames(typeof(LogBook.logType)));
            fillData();
        }

        /// <summary>
        /// Loads the QSO of grid row dataGridRowIndex (column 0 holds its ID) into the fields.
        /// </summary>
        private void fillData()
        {
            loading = true;
            errorProvider1.Clear();
            labelSaveOk.Visible = false;
            le = null;
            // Column 0 of the row holds the QSO ID. A row out of range, an unparsable cell or an
            // unknown ID leaves le null. The fields are then disabled but keep the previous QSO's
            // texts.
            if (dataGridRowIndex > -1 && dataGridRowIndex < fLogs.dataGridView1.Rows.Count
                && int.TryParse(fLogs.dataGridView1.Rows[dataGridRowIndex].Cells[0].Value?.ToString(), out int id))
                le = book.findElementByID(id);
            // Prev/Next follow the row index even when no QSO was found.
            buttonPrev.Enabled = dataGridRowIndex > 0;
            buttonNext.Enabled = dataGridRowIndex < fLogs.dataGridView1.Rows.Count - 1;
            panelFields.Enabled = le != null;
            if (le == null) return;

            Text = LANG.Lang.getText(this, "QSO details") + ": " + le.theirCallSign;
            textBoxCallSign.Text = le.theirCallSign;
            textBoxDateTime.Text = le.dateString;
            textBoxFrequency.Text = le.frequency;
            comboBoxBand.Text = le.band;
            comboBoxMode.Text = le.mode;
            textBoxRstSend.Text = le.rstSend;
            textBoxRstRec.Text = le.rstRec;
            textBoxPower.Text = le.power;
            textBoxQRZName.Text = le.theirName;
            textBoxQRZCountry.Text = le.theirCountry;
            xTextTQTH.Text = le.theirQTH;
            xTextEmail.Text = le.email;
            xTextTGrid.Text = le.theirGrid;
            textBoxTPark.Text = le.theirPark;
            textBoxTSummit.Text = le.theirSummit;
            textBoxTRef.Text = le.theirRef;
            textBoxTSect.Text = le.theirSect;
            textBoxTComments.Text = le.theirComments;
            textBoxMyCallSign.Text = le.myCallSign;
            xTextMyGrid.Text = le.myGrid;
            textBoxMyPark.Text = le.myPark;
            textBoxMySummit.Text = le.mySummit;
            textBoxMyRef.Text = le.myRef;
            textBoxMySect.Text = le.mySection;
            textBoxMyComments.Text = le.myComments;
            checkBoxSendedToQRZ.Checked = le.sendedToQRZ;
            checkBoxSendedLOTW.Checked = le.sendedToLOTW;
            checkBoxSendedHRD.Checked = le.sendedToHRD;
            checkBoxSendedCLUB.Checked = le.sendedToClub;
            checkBoxViaEmail.Checked = le.sendedViaEmail;
            xButtonShowQSL.Visible = !string.IsNullOrEmpty(le.eQSLid);
            labelConfigQRZ.Visible = qrz == null || !qrz.getQRZInfo;

            // The recording is RECORDS\<name>.mp3 in the program's folder.
            audioFileReader?.Dispose();
            waveOut?.Dispose();
            audioFileReader = null;
            waveOut = null;
            // For example, recordedAudioFile "abc" gives <exePath>\RECORDS\abc.mp3. No recording
            // gives "".
            string fn = string.IsNullOrEmpty(le.recordedAudioFile) ? "" : Path.Combine(PROCKI.exePath, "RECORDS", le.recordedAudioFile + ".mp3");
            bool haveAudio = fn.Length > 0 && File.Exists(fn);
            panelAudio.Visible = haveAudio;
            labelNoneAudio.Visible = !haveAudio;
            // Called also when the file is missing or fn is "".
            InitializePlayer(fn);
            if (haveAudio)
            {
                try
                {
                    audioFileReader = new AudioFileReader(fn);
                    waveOut = new WaveOutEvent();
                    waveOut.Init(audioFileReader);
                }
                catch (Exception ex)
                {
                    // A file that cannot be opened is logged and reported. The audio panel stays
                    // visible with no player behind it.
                    Log.AddException(ex);
                    setMenuERR(ex.Message);
                }
            }
            setRequredTexts();
            timerDistanceOnLoad.Start();
        }

        /// <summary>
        /// Null counts as empty and outer spaces are ignored, so "  " equals "". Case still counts.
        /// </summary>
        private static bool differs(string text, string value)
        {
            return (text ?? "").Trim() != (value ?? "").Trim();
        }

        private bool isRecordChanged()
        {
            if (le == null) return false;
            return differs(textBoxCallSign.Text, le.theirCallSign) || differs(textBoxDateTime.Text, le.dateString) || differs(textBoxFrequency.Text, le.frequency)
                || differs(comboBoxBand.Text, le.band) || differs(comboBoxMode.Text, le.mode) || differs(textBoxRstSend.Text, le.rstSend) || differs(textBoxRstRec.Text, le.rstRec)
                || differs(textBoxPower.Text, le.power) || differs(textBoxQRZName.Text, le.theirName) || differs(textBoxQRZCountry.Text, le.theirCountry)
                || differs(xTextTQTH.Text, le.theirQTH) || differs(xTextEmail.Text, le.email) || differs(xTextTGrid.Text, le.theirGrid) || differs(textBoxTPark.Text, le.theirPark)
                || differs(textBoxTSummit.Text, le.theirSummit) || differs(textBoxTRef.Text, le.theirRef) || differs(textBoxTSect.Text, le.theirSect)
                || differs(textBoxTComments.Text, le.theirComments) || differs(textBoxMyCallSign.Text, le.myCallSign) || differs(xTextMyGrid.Text, le.myGrid)
                || differs(textBoxMyPark.Text, le.myPark) || differs(textBoxMySummit.Text, le.mySummit) || differs(textBoxMyRef.Text, le.myRef)
                || differs(textBoxMySect.Text, le.mySection) || differs(textBoxMyComments.Text, le.myComments)
                || checkBoxSendedToQRZ.Checked != le.sendedToQRZ || checkBoxSendedLOTW.Checked != le.sendedToLOTW || checkBoxSendedHRD.Checked != le.sendedToHRD
                || checkBoxSendedCLUB.Checked != le.sendedToClub || checkBoxViaEmail.Checked != le.sendedViaEmail;
        }

        /// <summary>
        /// Checks both call signs and the date, writes the fields into the QSO and saves the book.
        /// close ends the dialog with OK once saved.
        /// </summary>
        private bool saveRecord(bool close)
        {
            errorProvider1.Clear();
            if (le == null) return false;
            // &= always runs the right side, so both call signs and the date get their error marks
            // in one pass.
            bool ok = LogBook.testCallSign(errorProvider1, textBoxCallSign);
            ok &= LogBook.testCallSign(errorProvider1, textBoxMyCallSign);
            DateTime dt = le.date;
            if (!PROCKI.setDateTime(textBoxDateTime.Text.Trim(), ref dt))
            {
                textBoxDateTime.setError(errorProvider1, LANG.Lang.getText(this, "badDate", "Wrong date and time"));
                ok = false;
            }
            if (!ok) return false;

            // Every text field is trimmed and passed through removeBadFieldChars before storing.
            string f(Control c) => book.removeBadFieldChars(c.Text.Trim());
            le.date = dt;
            le.dateString = PROCKI.DateTimeToStr(dt);
            le.dateIsValid = true;
            le.theirCallSign = f(textBoxCallSign).ToUpper();
            // An empty frequency is stored as "" rather than formatted.
            le.frequency = string.IsNullOrWhiteSpace(textBoxFrequency.Text) ? "" : global::LOGBOOK.FormLOGS.frequencyToNiceString(textBoxFrequency.Text.Trim());
            le.band = f(comboBoxBand);
            // An empty band is taken from the frequency.
            if (le.band.Length == 0) le.band = template.frequencyToBand(le.frequency);
            le.mode = f(comboBoxMode);
            le.rstSend = f(textBoxRstSend);
            le.rstRec = f(textBoxRstRec);
            le.power = f(textBoxPower);
            le.theirName = f(textBoxQRZName);
            le.theirCountry = f(textBoxQRZCountry);
            le.theirQTH = f(xTextTQTH);
            le.email = f(xTextEmail);
            le.theirGrid = f(xTextTGrid);
            le.theirPark = f(textBoxTPark);
            le.theirSummit = f(textBoxTSummit);
            le.theirRef = f(textBoxTRef);
            le.theirSect = f(textBoxTSect);
            le.theirComments = f(textBoxTComments);
            le.myCallSign = f(textBoxMyCallSign).ToUpper();
            le.myGrid = f(xTextMyGrid);
            le.myPark = f(textBoxMyPark);
            le.mySummit = f(textBoxMySummit);
            le.myRef = f(textBoxMyRef);
            le.mySection = f(textBoxMySect);
            le.myComments = f(textBoxMyComments);
            le.sendedToQRZ = checkBoxSendedToQRZ.Checked;
            le.sendedToLOTW = checkBoxSendedLOTW.Checked;
            le.sendedToHRD = checkBoxSendedHRD.Checked;
            le.sendedToClub = checkBoxSendedCLUB.Checked;
            le.sendedViaEmail = checkBoxViaEmail.Checked;

            // The whole book is written. On failure the QSO in memory already holds the new
            // values; only the error label shows it.
            bool saved = book.saveBook(true);
            labelSaveOk.Visible = saved;
            labelSaveErr.Visible = !saved;
            if (!saved) { timerHideSavedLabel.Start(); return false; }
            // The book on disk now includes any earlier "Copy" changes, so closing need not save
            // again.
            bigChanges = false;
            if (close)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            return true;
        }

        /// <summary>
        /// The program's fields (park, summit, reference, section) of the current log type are
        /// marked required.
        /// </summary>
        private void setRequredTexts()
        {
            LogBook.logType t = book.currentLogType;
            // Both call signs and the date are always required; the program fields only for their
            // log type.
            textBoxCallSign.isRequired = textBoxMyCallSign.isRequired = textBoxDateTime.isRequired = true;
            textBoxTPark.isRequired = textBoxMyPark.isRequired = t == LogBook.logType.POTA;
            textBoxTSummit.isRequired = textBoxMySummit.isRequired = t == LogBook.logType.SOTA;
            textBoxTRef.isRequired = textBoxMyRef.isRequired = t == LogBook.logType.WWFF;
            textBoxTSect.isRequired = textBoxMySect.isRequired = t == LogBook.logType.FIELD_DAY;
            // The list index equals the enum value, which holds only while the values run 0, 1, 2…
            // in declared order. Values past the list are not selected.
            if (comboBoxProgram.SelectedIndex != (int)t && (int)t < comboBoxProgram.Items.Count) comboBoxProgram.SelectedIndex = (int)t;
        }

        /// <summary>
        /// Gives the controls back after the background QRZ work; the sent flags and the log type
        /// can be changed only in advanced mode.
        /// </summary>
        private void enableAll()
        {
            panelFields.Enabled = le != null;
            buttonPrev.Enabled = dataGridRowIndex > 0;
            buttonNext.Enabled = dataGridRowIndex < fLogs.dataGridView1.Rows.Count - 1;
            xButtonSave.Enabled = xButtonSaveNoClose.Enabled = xButtonChngSended.Enabled = true;
            xButtonAllQRZ.Text = xButtonAllQRZ.TextLarge = LANG.Lang.getText(this, "xButtonAllQRZ", "QRZ data: all");
            // Sent flags and the log type can be changed only in advanced mode.
            checkBoxSendedToQRZ.Enabled = checkBoxSendedLOTW.Enabled = checkBoxSendedHRD.Enabled = checkBoxSendedCLUB.Enabled = checkBoxViaEmail.Enabled = adv;
            comboBoxProgram.Enabled = adv;
            label1.Visible = label2.Visible = labelHRD.Visible = labelClub.Visible = labelViaEmail.Visible = adv;
            progressBar1.Visible = false;
        }

        private void setProgress(int value)
        {
            // A maximum of at least 1 keeps an empty book valid. The value is clamped because the
            // reported index comes from a copy of the log, which can be longer than the book is
            // now.
            progressBar1.Maximum = Math.Max(1, book.log.Count);
            progressBar1.Value = Math.Max(0, Math.Min(value, progressBar1.Maximum));
        }

        private void xCheckBoxAdv_CheckedChanged(object sender, EventArgs e)
        {
            adv = xCheckBoxAdv.Checked;
            enableAll();
        }

        private void xButtonDateNow_Click(object sender, EventArgs e)
        {
            // Now in UTC or local time, matching how the book keeps its times.
            textBoxDateTime.Text = PROCKI.DateTimeToStr(book.timeInUTC ? DateTime.UtcNow : DateTime.Now);
        }

        private void xButtonSave_Click(object sender, EventArgs e)
        {
            saveRecord(true);
        }

        private void xButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormEditLogRow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while the QRZ worker runs or when the user cancels the
            // unsaved-changes question.
            if (backgroundWorkerAllQRZ.IsBusy || checkSaved() == saveResults.canceled)
            {
                e.Cancel = true;
                return;
            }
            // QSOs changed by "Copy" are in the book in memory only until it is saved.
            if (bigChanges) book.saveBook(true);
            // Errors from stopping playback are ignored so the form can still close.
            try { StopButton_Click(null, null); } catch { }
            audioFileReader?.Dispose();
            waveOut?.Dispose();
        }

        /// <summary>
        /// Fills the empty name, country, e-mail, QTH and grid of every QSO in the book from QRZ;
        /// a second click stops it.
        /// </summary>
        private void xButtonAllQRZ_Click(object sender, EventArgs e)
        {
            // A second click only requests the stop. The loop sees it before the next QSO.
            if (backgroundWorkerAllQRZ.IsBusy) { backgroundWorkerAllQRZ.CancelAsync(); return; }
            if (qrz == null || !qrz.getQRZInfo || Form1_RIG.lockClusters)
            {
                labelConfigQRZ.Visible = true;
                return;
            }
            // Pending edits are saved without asking, since the worker changes QSOs and saves the
            // whole book.
            if (isRecordChanged()) saveRecord(false);
            panelFields.Enabled = buttonPrev.Enabled = buttonNext.Enabled = xButtonSave.Enabled = xButtonSaveNoClose.Enabled = xButtonChngSended.Enabled = false;
            xButtonAllQRZ.Text = xButtonAllQRZ.TextLarge = LANG.Lang.CANCEL;
            lastBackgroundError = null;
            qrzInProgress = true;
            progressBar1.Visible = true;
            setProgress(0);
            backgroundWorkerAllQRZ.RunWorkerAsync();
        }

        private void backgroundWorkerAllQRZ_DoWork(object sender, DoWorkEventArgs e)
        {
            // Loops over a copy of the list. The QSO objects are shared, so their changes land in
            // the book.
            List<LogBook.logElement> list = new List<LogBook.logElement>(book.log);
            int changed = 0;
            try
            {
                // A failed login ends the run through the catch, carrying QRZ's error text.
                if (!qrz.logIn(false)) throw new Exception(qrz.getCallSignElement("<error>"));
                for (int i = 0; i < list.Count && !backgroundWorkerAllQRZ.CancellationPending; i++)
                {
                    // Sends the QSO index, not a percentage; setProgress scales to the book's
                    // count.
                    backgroundWorkerAllQRZ.ReportProgress(i);
                    LogBook.logElement el = list[i];
                    // A QSO with both name and country is skipped even if its e-mail, QTH or grid
                    // is empty.
                    if (!string.IsNullOrWhiteSpace(el.theirName) && !string.IsNullOrWhiteSpace(el.theirCountry)) continue;
                    if (!qrz.getCallsignData(LogBook.cleanCallSign(el.theirCallSign))) continue;
                    // As with the web data, only empty fields are filled.
                    if (string.IsNullOrWhiteSpace(el.theirName)) el.theirName = qrz.queryUserName;
                    if (string.IsNullOrWhiteSpace(el.theirCountry)) el.theirCountry = qrz.queryCountry;
                    if (string.IsNullOrWhiteSpace(el.email)) el.email = qrz.queryEmail.ToLower();
                    if (string.IsNullOrWhiteSpace(el.theirQTH)) el.theirQTH = qrz.queryQTH;
                    if (string.IsNullOrWhiteSpace(el.theirGrid)) el.theirGrid = qrz.queryGrid;
                    // Counts every QSO found on QRZ, even if no field was empty.
                    changed++;
                }
            }
            catch (Exception ex)
            {
                lastBackgroundError = ex;
            }
            // Saves after an error or a cancel too, so QSOs filled so far are kept.
            if (changed > 0) book.saveBook(true);
        }

        private void backgroundWorkerAllQRZ_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            setProgress(e.ProgressPercentage);
        }
    }
}
