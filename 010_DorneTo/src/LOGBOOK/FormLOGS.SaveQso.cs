/*
 * Handles keyboard navigation and saving for the QSO entry part of the logbook form. Key presses
 * on the entry boxes move focus along fixed forward and backward chains, and Enter can start an
 * audio recording or trigger a save. saveToLogBook cleans every field, fills in mode and RST
 * defaults, validates the fields and marks each failing one, and can ask about a repeated call
 * sign. It then stops any recording and builds a positional string record that the book saves.
 * After a successful save it updates the per-callsign last-contact map and the contest serial,
 * refreshes the grid and clears the form through clearRecord. The helpers checkFreqBandMode,
 * checkFrequency, findBand and bandFromFrequency keep the frequency text, the band selection and
 * their summary labels and colours consistent with each other.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Net.Http;
using SelvaRa;
using System.CodeDom.Compiler;
using NAudio.Wave;
using NAudio.Lame;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;
using Microsoft.VisualBasic;
using System.Media;
using System.IO.Compression;
using LANG;
using DorneTo.LOGBOOK;
using System.Net.Http.Headers;
namespace LOGBOOK
{
    public partial class FormLOGS : BaseForm
    {
        /// <summary>
        /// KeyDown handler shared by the entry controls; it picks the next focus target by
        /// comparing the sender's Name with fixed strings, so renaming a control in the designer
        /// silently sends it to the default branch instead.
        /// </summary>
        private void goToNextTabControlOnEnter(object sender, KeyEventArgs e)
        {
            // When the global keyboard shortcut is active, its configured key is swallowed here
            // and the method returns, so that key never types into a field or moves focus.
            if (DorneTo.KEYBOARD.KeyboardShortCut.enabled && DorneTo.KEYBOARD.KeyboardShortCut.globalHook)
            {
                if (e.KeyCode == DorneTo.KEYBOARD.KeyboardShortCut.key)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    return;
                }
            }

            // Enter and unshifted Tab are handled the same way; setting both Handled and
            // SuppressKeyPress stops the key from reaching the control itself.
            if ((e.KeyCode == Keys.Enter || (e.KeyCode == Keys.Tab && !e.Shift)) && sender is Control)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                Control c = (Control)sender;
                if (c.Name == "textBoxTSummit")
                {
                    ActiveControl = textBoxTRef;
                }
                else if (c.Name == "textBoxTRef")
                {
                    // In contest mode the chain runs summit box, then ref box, then RST sent,
                    // skipping the section box.
                    if (book.isContestMode)
                    {
                        ActiveControl = textBoxRstSend;
                    } else
                    {
                        ActiveControl = textBoxTSect;
                    }
                }
                else if (c.Name == "textBoxCallSign")
                {
                    // A recording starts only on Enter (not Tab), only when none is already open,
                    // and is named after the call sign typed so far.
                    if (recordEnabled && recordByEnterKey && e.KeyCode == Keys.Enter)
                    {
                        if (!recordingOpen)
                            startRecording(textBoxCallSign.Text);
                    }
                    // In field mode Enter on the call sign keeps walking through the fields;
                    // otherwise Enter saves the QSO at once while Tab moves on to RST sent.
                    if (fieldMode)
                    {
                        if (book.isContestMode)
                        {
                            ActiveControl = textBoxTSummit;
                        } else
                        {
                            ActiveControl = textBoxRstSend;
                        }
                    }
                    else
                    {
                        if (e.KeyCode == Keys.Enter) xButtonSave_Click(null, null);
                        else ActiveControl = textBoxRstSend;
                    }

                }
                else if (c.Name == "textBoxRstRec")
                {
                    // Focus goes to the first missing item: frequency if both frequency and band
                    // are empty, then mode if it is empty, otherwise the save button. Example:
                    // frequency empty, band "20m", mode empty gives the mode combo.
                    if (textBoxFrequency.isTextEmpty)
                    {
                        if (string.IsNullOrEmpty(comboBoxBand.Text))
                            ActiveControl = textBoxFrequency;
                        else
                        {
                            if (string.IsNullOrEmpty(comboBoxMode.Text))
                                ActiveControl = comboBoxMode;
                            else
                                ActiveControl = xButtonSave;
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(comboBoxMode.Text))
                            ActiveControl = comboBoxMode;
                        else
                            ActiveControl = xButtonSave;
                    }
                }
                else if (c.Name == "xButtonSave")
                {
                    // The save runs first and then focus is set to the call sign box, which
                    // replaces any error focus that the save itself set.
                    xButtonSave_Click(null, null);
                    ActiveControl = textBoxCallSign;
                }
                else if (c.Name == "comboBoxMode")
                {
                    ActiveControl = xButtonSave;
                }
                else
                {
                    // Any other control follows the form's tab order: forward, tab stops only,
                    // nested controls included, wrapping at the end.
                    SelectNextControl((Control)sender, true, true, true, true);
                }
            }
            // Shift+Tab walks a backward cycle: mode, band, frequency, RST received, RST sent,
            // call sign, save button, then back to mode. For controls not listed the key is still
            // swallowed, so focus stays where it is.
            if (e.KeyCode == Keys.Tab && e.Shift && sender is Control)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                Control control = (Control)sender;
                if (control.Name == "comboBoxMode")
                {
                    ActiveControl = comboBoxBand;
                }
                else if (control.Name == "comboBoxBand")
                {
                    ActiveControl = textBoxFrequency;
                }
                else if (control.Name == "textBoxFrequency")
                {
                    ActiveControl = textBoxRstRec;
                }
                else if (control.Name == "textBoxRstRec")
                {
                    ActiveControl = textBoxRstSend;
                }
                else if (control.Name == "textBoxRstSend")
                {
                    ActiveControl = textBoxCallSign;
                }
                else if (control.Name == "xButtonSave")
                {
                    ActiveControl = comboBoxMode;
                }
                else if (control.Name == "textBoxCallSign")
                {
                    ActiveControl = xButtonSave;
                }
                else
                {
                }
            }
        }

        /// <summary>
        /// Whenever this tab stop changes, both spot-list radio buttons are forced out of the tab
        /// order so keyboard entry never lands on them.
        /// </summary>
        private void radioButtonSPOTS_TabStopChanged(object sender, EventArgs e)
        {
            radioButtonSpots.TabStop = false;
            radioButtonActivations.TabStop = false;
        }

        /// <summary>
        /// The save runs only when isContestDatesOK passes, and the button tint shows which way it
        /// went. Received contest data is adjusted before saving; false for ignoreSmallErrors means
        /// every error blocks the save and the duplicate prompt is shown.
        /// </summary>
        private void xButtonSave_Click(object sender, EventArgs e)
        {
            if (isContestDatesOK())
            {
                xButtonSave.ForeColor = Color.FromArgb(255, 192, 192);
                fixContestReceivedData();
                saveToLogBook(4, false);
            }
            else
                xButtonSave.ForeColor = Color.Gray;
        }
        /// <summary>
        /// Order matters: fields are cleaned before they are validated, validation happens before
        /// recording and saving, and the form is cleared only after the book accepts the record. ID
        /// is only written to the debug log here. ignoreSmallErrors lets a record through when only
        /// checks other than their call sign fail, and skips the duplicate prompt. forceMode with a
        /// non-empty Mode overrides the stored mode.
        /// </summary>
        public void saveToLogBook(int ID, bool ignoreSmallErrors, bool forceMode = false, string Mode = "")
        {


            // Only this exact email text triggers the reset, which blanks the email, name, country
            // and comment boxes before anything else runs.
            if (xTextEmail.Text.Equals("santa🎅northpole.int"))
            {
                xTextEmail.Text = "";
                textBoxQRZName.Text = "";
                textBoxQRZCountry.Text = "";
                textBoxTComments.Text = "";
            }


            // Holds the first failing control in check order (their call, my call, frequency,
            // mode, date) so that focus can be moved there at the end.
            Control cWithError = null;
            labelSaveErr.Visible = false;
            labelQRZLoading.Visible = false;
            // An empty date is filled with the current time through the date-now handler, so that
            // the date check further down can pass.
            if (string.IsNullOrEmpty(textBoxDateTime.Text)) xButtonDateNow_Click(null, null);
            errorProvider1.Clear();

            

            // The logging call is wrapped so that a failure while writing diagnostics can never
            // stop the save.
            if (advancedWSJTXLogs)
            {
                try
                {
                    Log.Add(string.Format("DEBUG/WSJTX - saveToLogBook : int ID:{0}, bool ignoreSmallErrors:{1}, bool forceMode:{2} , string Mode:{3}", ID, ignoreSmallErrors, forceMode, Mode));
                } 
                catch
                {
                }
            }
           
            
            
            #region REMOVE of not valid chars
            textBoxRstSend.Text = book.removeBadFieldChars(textBoxRstSend.Text);
            textBoxRstRec.Text = book.removeBadFieldChars(textBoxRstRec.Text);
            textBoxDateTime.Text = book.removeBadFieldChars(textBoxDateTime.Text);
            textBoxTPark.Text = book.removeBadFieldChars(textBoxTPark.Text);
            textBoxTSummit.Text = book.removeBadFieldChars(textBoxTSummit.Text);
            textBoxTRef.Text = book.removeBadFieldChars(textBoxTRef.Text);
            textBoxTSect.Text = book.removeBadFieldChars(textBoxTSect.Text);
            // Name and country pass through the QRZ cleaners after the common strip.
            textBoxQRZName.Text = QRZ.cleanLoginReq(book.removeBadFieldChars(textBoxQRZName.Text));
            textBoxQRZCountry.Text = QRZ.cleanATNow(book.removeBadFieldChars(textBoxQRZCountry.Text));
            textBoxTComments.Text = book.removeBadFieldChars(textBoxTComments.Text);
            #endregion

            // The frequency is normalised once and mirrored into the summary label that
            // checkFreqBandMode reads later.
            labelF1.Text = textBoxFrequency.Text = frequencyToNiceString(textBoxFrequency.Text);
            if (comboBoxMode.Visible) labelM1.Text = book.removeBadFieldChars(comboBoxMode.Text);
            else labelM1.Text = book.removeBadFieldChars(labelM1.Text);
            // The mode is read from the combo when it is visible and from the label otherwise, and
            // removeModeLSB is then applied to it.
            labelM1.Text = removeModeLSB(labelM1.Text);
            // When no mode is known and a rig form is attached (and the log is not the main
            // window), the mode is taken from customMode if it is set, else from the rig. An
            // "UNKNOWN" result is stored as "Other" with the combo cleared.
            if (string.IsNullOrEmpty(labelM1.Text) && f != null && !f.logIsMainWindow && f.currentRig != null)
            {
                if (string.IsNullOrEmpty(f.customMode))
                {
                    findMode(f.niceModeString(f.currentRig.Mode));
                }
                else findMode(f.niceModeString(f.customMode));
                if (labelM1.Text == "UNKNOWN")
                {
                    labelM1.Text = "Other";
                    comboBoxMode.SelectedIndex = -1;
                }
            }
            // The RST boxes are stripped again after setRST so that whatever it leaves there is
            // cleaned too.
            setRST();
            textBoxRstSend.Text = book.removeBadFieldChars(textBoxRstSend.Text);
            textBoxRstRec.Text = book.removeBadFieldChars(textBoxRstRec.Text);
            // Empty RST boxes get defaults: any mode starting with "CW" in any case (for example
            // "cw") gets 599, every other mode gets 59. Non-empty boxes are kept.
            if (!labelM1.Text.StartsWith("CW", StringComparison.OrdinalIgnoreCase))
            {
                if (textBoxRstSend.isTextEmpty) textBoxRstSend.Text = "59";
                if (textBoxRstRec.isTextEmpty) textBoxRstRec.Text = "59";
            }
            else
            {
                if (textBoxRstSend.isTextEmpty) textBoxRstSend.Text = "599";
                if (textBoxRstRec.isTextEmpty) textBoxRstRec.Text = "599";
            }
            textBoxPower.Text = book.removeBadFieldChars(textBoxPower.Text);
            textBoxMyPark.Text = book.removeBadFieldChars(textBoxMyPark.Text);
            textBoxMySummit.Text = book.removeBadFieldChars(textBoxMySummit.Text);
            textBoxMyRef.Text = book.removeBadFieldChars(textBoxMyRef.Text);
            textBoxMySect.Text = book.removeBadFieldChars(textBoxMySect.Text);
            textBoxMyComments.Text = book.removeBadFieldChars(textBoxMyComments.Text);
            xTextMyGrid.Text = book.removeBadFieldChars(xTextMyGrid.Text);
            xTextTGrid.Text = book.removeBadFieldChars(xTextTGrid.Text);
            xTextEmail.Text = book.removeBadFieldChars(xTextEmail.Text);
            xTextTQTH.Text = book.removeBadFieldChars(xTextTQTH.Text);
            #region check valid
            // Each check ANDs into ok without returning early, so every error icon appears at once
            // rather than one per attempt.
            bool ok = true;
            ok &= DorneTo.LOGBOOK.LogBook.testCallSign(errorProvider1, textBoxCallSign);
            if (!ok)
            {
                cWithError = textBoxCallSign;
                errorProvider1.SetIconAlignment(textBoxCallSign, ErrorIconAlignment.MiddleRight);
            }

            // Snapshot taken after only the first call sign test; this is the one check that
            // ignoreSmallErrors cannot bypass.
            bool noBigError = ok;

            ok &= DorneTo.LOGBOOK.LogBook.testCallSign(errorProvider1, textBoxMyCallSign);
            if (!ok && cWithError == null) cWithError = textBoxMyCallSign;
            textBoxFrequency.forceError = false;
            // At least one of frequency and band is needed; when both are missing, both controls
            // get the error.
            if (textBoxFrequency.isTextEmpty && (comboBoxBand.SelectedIndex < 0 || string.IsNullOrEmpty(comboBoxBand.Text)))
            {
                SetError(textBoxFrequency, LANG.Lang.getText("GLOBAL", "FrequencyOrBand", "Frequency or band must be set"), ErrorIconAlignment.MiddleLeft);
                textBoxFrequency.forceError = true;
                SetError(comboBoxBand, LANG.Lang.getText("GLOBAL", "FrequencyOrBand", "Frequency or band must be set"), ErrorIconAlignment.MiddleLeft);
                textBoxFrequency.isError = true;
                ok = false;
            }
            else
            {
                textBoxFrequency.isError = false;
                if (!textBoxFrequency.isTextEmpty)
                {
                    // The text is parsed after the dot is turned into the local decimal separator
                    // and spaces are removed. Example: "14 074" becomes 14074 and passes, while
                    // "7.074" parses to 7.074, which is below 100 and is rejected.
                    string sFrequency = PROCKI.ConvDotToDecimalSep(textBoxFrequency.Text).Replace(" ", "").Trim();
                    if (double.TryParse(sFrequency, out double freqA))
                    {
                        if (freqA < 100)
                        {
                            textBoxFrequency.setError(errorProvider1, LANG.Lang.getText("GLOBAL", "FrequencyIsntValid", "Frequency must be valid"));
                            textBoxFrequency.forceError = true;
                            ok = false;
                        }
                    }
                    else
                    {
                        textBoxFrequency.setError(errorProvider1, LANG.Lang.getText("GLOBAL", "FrequencyNaN", "Frequency is not a number"));
                        textBoxFrequency.forceError = true;
                        ok = false;
                    }
                    // The band is derived only while ok is still true, so an earlier failure such
                    // as a bad call sign leaves the band selection as it is.
                    if (ok)
                        bandFromFrequency(freqA);
                }
            }
            if (!ok && cWithError == null) cWithError = textBoxFrequency;
            // Each log type requires its own reference, checked first for emptiness and then with
            // the book's identifier validator; a valid value clears the error. Log types not
            // listed add no checks.
            switch (book.currentLogType)
            {
                case LogBook.logType.FIELD_DAY:
                    ok &= !textBoxMyRef.checkTextIsEmpty(errorProvider1, LANG.Lang.getText("GLOBAL", "ClassNotDefined", "My Class must be defined"));
                    ok &= !textBoxMySect.checkTextIsEmpty(errorProvider1, LANG.Lang.getText("GLOBAL", "SectNotDefined", "My Section must be defined"));
                    break;
                case LogBook.logType.WWFF:
                    ok &= !textBoxMyRef.checkTextIsEmpty(errorProvider1, LANG.Lang.getText("GLOBAL", "RefNotDefined", "My Refference must be defined"));
                    if (!book.checkWWFFIdentifier(textBoxMyRef.Text))
                    {
                        textBoxMyRef.setError(errorProvider1, LANG.Lang.getText("GLOBAL", "ReffIsntValid", "My Refference number is not valid"));
                        ok = false;
                    }
                    else textBoxMyRef.clearError();
                    break;
                case LogBook.logType.POTA:
                    ok &= !textBoxMyPark.checkTextIsEmpty(errorProvider1, LANG.Lang.getText("GLOBAL", "ParkNotDefined", "My Park must be defined"));
                    if (!book.checkPotaIdentifiers(textBoxMyPark.Text))
                    {
                        textBoxMyPark.setError(errorProvider1, LANG.Lang.getText("GLOBAL", "ParkIsntValid", "My Park number is not valid"));
                        ok = false;
                    }
                    else textBoxMyPark.clearError();
                    break;
                case LogBook.logType.SOTA:
                    ok &= !textBoxMySummit.checkTextIsEmpty(errorProvider1, LANG.Lang.getText("GLOBAL", "SummitNotDefined", "My Summit must be defined"));
                    if (!book.checkSotaIdentifier(textBoxMySummit.Text))
                    {
                        textBoxMySummit.setError(errorProvider1, LANG.Lang.getText("GLOBAL", "SummitIsntValid", "My Summit number is not valid"));
                        ok = false;
                    }
                    else textBoxMySummit.clearError();
                    break;
            }

            // The mode is required; the label and combo colours are taken from the power box's
            // required and error colours.
            if (string.IsNullOrEmpty(labelM1.Text))
            {
                if(comboBoxMode.Visible) SetError(comboBoxMode, LANG.Lang.getText("GLOBAL", "ModeMustBeSet", "Mode must be set"), ErrorIconAlignment.MiddleLeft);
                else SetError(comboBoxMode, LANG.Lang.getText("GLOBAL", "ModeMustBeSet", "Mode must be set"), ErrorIconAlignment.MiddleLeft);
                labelM1.BackColor = comboBoxMode.BackColor = textBoxPower.BackColorError;
                ok = false;
            }
            else
            {
                labelM1.BackColor = comboBoxMode.BackColor = textBoxPower.BackColorRequired;
            }
            if (!ok && cWithError == null) cWithError = comboBoxMode;

            // The trimmed date must be at least 16 characters, must parse through
            // PROCKI.setDateTime into dti and must have a year of 1900 or later. Otherwise dti
            // stays at now but ok is false.
            DateTime dti = DateTime.Now;
            string dt = textBoxDateTime.Text.Trim();
            if (!string.IsNullOrEmpty(dt) && dt.Length >= 16)
            {
                if (!PROCKI.setDateTime(textBoxDateTime.Text, ref dti) || dti.Year < 1900)
                {
                    ok = false;
                    textBoxDateTime.setError(errorProvider1, LANG.Lang.getText("GLOBAL", "DateIsntValid", "Date is not valid"));
                    errorProvider1.SetIconAlignment(textBoxDateTime, ErrorIconAlignment.MiddleRight);
                }
                else textBoxDateTime.clearError();
            }
            else
            {
                textBoxDateTime.setError(errorProvider1, LANG.Lang.getText("GLOBAL", "DateTimeIsntValid", "Date time must be valid"));
                errorProvider1.SetIconAlignment(textBoxDateTime, ErrorIconAlignment.MiddleRight);
                ok = false;
            }

            // Runs after the checks and does not change ok; it recolours the summary labels and
            // may rescale the frequency text.
            checkFreqBandMode();
            if (!ok && cWithError == null) cWithError = textBoxDateTime;
            // The duplicate guard compares only with the first entry of book.log: same call sign,
            // a valid date, and less than 20 minutes between them. Example: 12:00 stored and 12:15
            // entered gives 15 minutes, so the user is asked, and answering No blocks the save.
            if (ok && book.log.Count > 0 && textBoxCallSign.Text == book.log[0].theirCallSign && book.log[0].dateIsValid && !ignoreSmallErrors)
            {
                if ((dti - book.log[0].date).TotalMinutes < 20)
                {
                    if (!(MessageBox.ShowQuestion(LANG.Lang.formatText("GLOBAL", "CallSignDuplicated", "The record with CallSign {0} appears to be duplicated.\nDo you want to add it anyway?", textBoxCallSign.Text, "")) == DialogResult.Yes))
                        ok = false;
                }
            }
            // md is the mode actually stored in the record; a forced, non-empty Mode wins over the
            // label.
            string md = labelM1.Text;
            if (forceMode && !string.IsNullOrEmpty(Mode)) md = Mode;
            #endregion

            // Contest mode also requires the ref and summit boxes. These checks come after the
            // last cWithError assignment, so they never set the focus target.
            if (book.isContestMode)
            {
                ok &= !textBoxTRef.checkTextIsEmpty(errorProvider1, LANG.Lang.getText(this, "Empty", "Value cannot be empty"));
                ok &= !textBoxTSummit.checkTextIsEmpty(errorProvider1, LANG.Lang.getText(this, "Empty", "Value cannot be empty"));
            }
            string cqlFile = "";
            // The save goes ahead when everything passed, or when small errors are allowed and
            // their call sign was valid.
            if (ok || (ignoreSmallErrors && noBigError))
            {
                #region QSO record
                // An open recording is stopped, and its name goes into the record only if the mp3
                // exists in RECORDS under the program folder. With looping on, a new unnamed
                // recording starts straight away.
                if (checkQSORecorder())
                {
                    if (recordingOpen)
                    {
                        string fn = stopRecording();
                        string fname = Path.Combine(PROCKI.exePath, "RECORDS", fn + ".mp3");
                        if (File.Exists(fname)) cqlFile = fn;

                    }
                    if (recordLoop)
                    {
                        startRecording("");
                    }
                }
                #endregion
                #region Record log string array
                string tpark = textBoxTPark.Text;
                string tsummit = textBoxTSummit.Text;
                string tref = textBoxTRef.Text;
                string tsect = textBoxTSect.Text;
                string mpark = textBoxMyPark.Text;
                string msummit = textBoxMySummit.Text;
                string mref = textBoxMyRef.Text;
                string msect = textBoxMySect.Text;
                // In contest mode the own references and their park are blanked, and the serial
                // from numericUpDown1 goes into their section slot.
                if (book.isContestMode)
                {
                    tpark = "";
                    tsect = numericUpDown1.Value.ToString();
                    mpark = msummit = mref = msect = "";
                }
                // The logElement constructor receives only this array, so the 29 positions are the
                // record's field layout; the three "F" entries and the recording name at the end
                // are part of it.
                string[] logVal = new string[] { dti.ToString(), textBoxCallSign.Text, textBoxRstSend.Text, textBoxRstRec.Text,
                    tpark, tsummit, tref, tsect,
                    textBoxQRZName.Text, textBoxQRZCountry.Text, textBoxTComments.Text, textBoxMyCallSign.Text, frequencyToNiceString(textBoxFrequency.Text),
                    comboBoxBand.Text, md, textBoxPower.Text,
                    mpark, msummit, mref, msect,
                    textBoxMyComments.Text, xTextMyGrid.Text, xTextTGrid.Text, xTextEmail.Text,
                    "F", "F", "F", xTextTQTH.Text, cqlFile
                };

                #endregion
                DorneTo.LOGBOOK.LogBook.logElement el = new DorneTo.LOGBOOK.LogBook.logElement(logVal);
                // Defaults are saved both before and after the save attempt.
                xButtonSaveDefs_Click(null, null);
                // A record the book already holds is not written again; the duplicated label is
                // shown instead and ok is set to false.
                if (!book.isInLog(el))
                {
                    // Any pending QRZ lookup is cancelled and the picture cleared, so that a late
                    // lookup result does not land on the next QSO.
                    if (backgroundWorkerQRZ.IsBusy) backgroundWorkerQRZ.CancelAsync();
                    updateImage(null, "");
                    pictureCallsign = "";
                    checkHarmonogram();
                    #region save to file    
                    if (book.saveToFile(el))
                    {
                        if (advancedWSJTXLogs)
                        {
                            try
                            {
                                Log.Add("DEBUG/WSJTX - saveToLogBook -   if (book.saveToFile(el)):" + el.theirCallSign);
                            }
                            catch
                            {
                            }
                        }
                        // The map keeps one date string per call sign and replaces it only when
                        // the new string sorts after the stored one by CompareTo.
                        if (checkLastQSODateAndTime)
                        {
                            if (workingBefore.ContainsKey(el.theirCallSign))
                            {
                                if (workingBefore[el.theirCallSign].CompareTo(el.dateString) < 0) workingBefore[el.theirCallSign] = el.dateString;
                            }
                            else
                                workingBefore.Add(el.theirCallSign, el.dateString);
                        }
                        clearRecord();
                        if (book.isContestMode)
                        {
                            textBoxTPark.Clear();
                            if (book.contest.contestData.autoGenerate)
                            {
                                try
                                {
                                    // The maximum is raised when the value gets within 2 of it.
                                    // Example: value 98 and maximum 100 makes the maximum 101 and
                                    // the value 99. If that throws, the fallback sets the maximum
                                    // to twice the next value and retries; a second failure is
                                    // only logged.
                                    if (numericUpDown1.Value >= numericUpDown1.Maximum - 2) numericUpDown1.Maximum = numericUpDown1.Value + 3;
                                    numericUpDown1.Value += 1;
                                }
                                catch (Exception ex)
                                {
                                    Log.AddException(ex);
                                    try
                                    {
                                        numericUpDown1.Maximum = 2 * (numericUpDown1.Value + 1);
                                        numericUpDown1.Value += 1;
                                    }
                                    catch (Exception ex1)
                                    {
                                        Log.AddException(ex1);
                                    }
                                }
                            }
                            calculateNumbers();
                        }


                        labelSaveOk.Visible = true;
                        timerHideSavedLabel.Start();

                        // List index 0 always refills the grid; index 7 refills it only when
                        // worked-country removal or spot filtering is on; otherwise the grid is
                        // just repainted.
                        if (clusterList.SelectedIndex == 0) fillGrid();
                        else if (clusterList.SelectedIndex == 7)
                        {
                            if (klastry.removeWorkedCountry || klastry.spotsFiltering) fillGrid();
                            else dataGridView1.Refresh();
                        }
                        else dataGridView1.Refresh();
                        checkContestValues();

                    }
                    #endregion
                    else
                    {
                        labelSaveErr.Visible = true;
                        if (advancedWSJTXLogs)
                        {
                            try
                            {
                                Log.Add("DEBUG/WSJTX - saveToLogBook -   if (book.saveToFile(el)):" + el.theirCallSign + " ERROR SAVING");
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                else
                {
                    if (advancedWSJTXLogs)
                    {
                        try
                        {
                            Log.Add("DEBUG/WSJTX - saveToLogBook -   book.isInLog(el): " + el.theirCallSign + " is duplicated in DataBase not saved");
                        }
                        catch
                        {
                        }
                    }

                    labelDuplicated.Visible = true;
                    timerHideSavedLabel.Start();
                    ok = false;
                }
                // An active worked-before filter is cleared after any save attempt that passed
                // validation.
                if (fil.isWorkingBefore) buttonClearFilter_Click(null, null);
                xButtonSaveDefs_Click(null, null);
                if (book.isContestMode || hidePrograms)
                {
                    grays();
                }
            }
            else
            {

                if (advancedWSJTXLogs)
                {
                    try
                    {
                        Log.Add("DEBUG/WSJTX - saveToLogBook - if (ok || (ignoreSmallErrors && noBigError)){...} else {.. not ok - errors not saved !!}");
                    }
                    catch
                    {
                    }
                }

            }
            // On failure, focus goes to the first failing control if one was recorded; on success
            // F2 runs and the hide timer starts.
            if (!ok)
            {
                if (cWithError != null)
                {
                    ActiveControl = cWithError;
                }
            }
            else
            {
                F2();
                timerHideSavedLabel.Start();
            }
        }
        /// <summary>
        /// Sets the message and the icon side together so that callers can't forget the alignment.
        /// </summary>
        private void SetError(Control xT, string s, ErrorIconAlignment align)
        {
            errorProvider1.SetError(xT, s);
            errorProvider1.SetIconAlignment(xT, align);
        }
        /// <summary>
        /// With noCallSign the call sign and RST are kept and F2 is not called. The RST reset uses
        /// the combo's mode text (CW prefix gives 599, else 59). The date is kept when a timer
        /// keeps it updated.
        /// </summary>
        private void clearRecord(bool noCallSign = false)
        {
            if (!noCallSign)
            {
                textBoxCallSign.Text = "";
                textBoxCallSign.isError = false;
                if (!comboBoxMode.Text.StartsWith("CW", StringComparison.OrdinalIgnoreCase))
                {
                    textBoxRstSend.Text = "59";
                    textBoxRstRec.Text = "59";
                }
                else
                {
                    textBoxRstSend.Text = "599";
                    textBoxRstRec.Text = "599";
                }

            }
            if (!updateTextBoxDateFromTimer)
            {
                textBoxDateTime.Text = "";
                textBoxDateTime.isError = false;
            }

            textBoxRstSend.isError = false;
            textBoxRstRec.isError = false;
            textBoxQRZName.Text = "";
            textBoxQRZCountry.Text = "";
            textBoxTComments.Text = "";
            panelQRZflag.BackgroundImage = null;
            panelQRZNowFlag.BackgroundImage = null;
            panelQRZNowFlag.Visible = false;
            textBoxMyComments.Text = "";
            xTextTGrid.Text = "";
            xTextEmail.Text = "";
            xTextTQTH.Text = "";
            updateImage(null, "");
            pictureCallsign = "";
            // Park selections and the QRZ query are reset too, so the next call sign starts with
            // no carried-over lookup.
            clearParks();
            qrz.clearQuery();
            if (!noCallSign) F2();
        }
        public void bandFromFrequency(double fk)
        {

            // Maps the numeric frequency to a band name through the import/export template and
            // selects it; an unknown band leaves no selection.
            string band = DorneTo.LOGBOOK.IMPORT_EXPORT.template.frequencyToBand(fk);
            findBand(band);

        }
        /// <summary>
        /// Recolours the band and mode labels from their text, copies the frequency into labelF1
        /// and, if that is non-empty, validates and possibly rescales it.
        /// </summary>
        private void checkFreqBandMode()
        {
            if (!string.IsNullOrEmpty(labelB1.Text)) labelB1.BackColor = comboBoxBand.BackColor = textBoxRstRec.BackColorRequired;
            else labelB1.BackColor = comboBoxBand.BackColor = textBoxRstRec.BackColorError;
            if (!string.IsNullOrEmpty(labelM1.Text)) labelM1.BackColor = comboBoxMode.BackColor = textBoxRstRec.BackColorRequired;
            else labelM1.BackColor = comboBoxMode.BackColor = textBoxRstRec.BackColorError;
            labelF1.Text = textBoxFrequency.Text;
            if (string.IsNullOrEmpty(labelF1.Text))
            {
                textBoxFrequency.isError = true;
                labelF1.BackColor = textBoxRstRec.BackColorError;
            }
            else
            {
                // A parseable frequency clears both error flags and the error message; an
                // unparseable one sets both flags.
                if (checkFrequency())
                {
                    textBoxFrequency.isError = false;
                    textBoxFrequency.forceError = false;
                    labelF1.BackColor = textBoxRstRec.BackColorRequired;
                    errorProvider1.SetError(textBoxFrequency, null);
                }
                else
                {
                    textBoxFrequency.forceError = true;
                    textBoxFrequency.isError = true;
                    labelF1.BackColor = textBoxRstRec.BackColorError;
                }
            }
        }
        /// <summary>
        /// Returns false for empty or non-numeric text. Values below 1000 are multiplied by 1000,
        /// written back to both the box and the label, and the band is derived again. Example:
        /// 7.074 becomes 7074.
        /// </summary>
        private bool checkFrequency()
        {
            if (string.IsNullOrEmpty(labelF1.Text)) return false;
            double dd = 0;
            string txt = PROCKI.ConvDotToDecimalSep(labelF1.Text).Replace(" ", "").Trim();
            if (Double.TryParse(txt, out dd))
            {
                if (dd < 1000)
                {
                    dd *= 1000;
                    labelF1.Text = textBoxFrequency.Text = frequencyToNiceString(dd);
                    bandFromFrequency(dd);
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// An exact string match against the combo items selects the band. A non-empty name with no
        /// match is first written to the label and then cleared, so the label shows only bands the
        /// combo contains.
        /// </summary>
        private void findBand(string txt)
        {
            bool success = false;
            txt = txt.Trim();
            if (!string.IsNullOrEmpty(txt))
            {
                for (int i = 0; i < comboBoxBand.Items.Count; ++i)
                {

                    if (comboBoxBand.Items[i].ToString() == txt)
                    {
                        comboBoxBand.SelectedIndex = i;
                        success = true;
                        break;
                    }
                }
                labelB1.Text = txt;
            }
            if (!success)
            {
                comboBoxBand.SelectedIndex = -1;
                labelB1.Text = "";
            }
            if (!string.IsNullOrEmpty(labelB1.Text)) labelB1.BackColor = comboBoxBand.BackColor = textBoxRstRec.BackColorRequired;
            else labelB1.BackColor = comboBoxBand.BackColor = textBoxRstRec.BackColorError;
        }

    }
}
