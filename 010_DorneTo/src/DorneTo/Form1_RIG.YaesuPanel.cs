/*
 * Drives the Yaesu and Icom control panels of the rig form. A timer-driven sequence queries a
 * Yaesu radio's settings one text command at a time through the OmniRig rig object, and click
 * handlers open choice or slider dialogs and send the matching custom commands. updateFromFilter
 * and updateFromFilterOnOff turn dialog results, keyed by numeric function ids (0 to 8 for Yaesu
 * controls, from 100 for Icom), into commands, stored fields and button captions. The read
 * sequence keeps its step in timerReadYaesuCntr, which checkYaesuTimer advances by one, and
 * buttonTRX_LOAD_VALUES_Click resets all read state before starting a reader. Other handlers cover
 * band and mode selection, split, blind mode, SWR polling and the logbook window.
 */
using System;
using OmniRig;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Timers;
using Microsoft.VisualBasic;
using System.Management;
using System.Drawing.Drawing2D;
using System.Net.Http;
using Microsoft.Web.WebView2.WinForms;
using CyneRel;
using CydeVo;
using DorneTo.LOGBOOK;
using DorneTo.TRX_CONFIG;
using DorneTo.TRX_CONFIG.HAMLIB;

namespace DorneTo
{
    public partial class Form1_RIG : BaseForm
    {
        /// <summary>
        /// Runs one step of the Yaesu read sequence per tick: timerReadYaesuCntr selects which
        /// query to send (steps 0 to 20). A step only moves on when something else raises the
        /// counter (checkYaesuTimer does so while the timer runs) or when this method gives up on
        /// it. Every tick re-sends the current step's query, so a step that makes no progress is
        /// queried again on each tick until its stall limit is reached.
        /// </summary>
        private void timerReadYaesuValues_Tick(object sender, EventArgs e)
        {
            // With no OmniRig engine there is nothing to query, so the timer is stopped instead of
            // being left to fire.
            if (omniRigEngine == null)
            {
                timerYaesuReadValues.Stop();
                return;
            }
            // Tick budget for the whole read: after 200 ticks the sequence is abandoned, the step
            // index reset and the load button re-enabled, whatever step had been reached.
            timerReadYaesuValuesCounter += 1;
            if (timerReadYaesuValuesCounter > 200)
            {
                timerReadYaesuValuesCounter = 0;
                timerReadYaesuCntr = 0;
                timerYaesuReadValues.Stop();
                buttonTRX_LOAD_VALUES.Enabled = true;
                return;
            }
            // Stall detection: timerReadYaesuValuesOldCommandIDX remembers the step seen on the
            // previous tick. A new step resets the per-step count, and the same step again raises
            // it. Trace for step 0: the first tick sets the count to 0 and sends; the next three
            // ticks raise it to 1, 2 and 3 and resend; on the fifth tick it becomes 4, the step is
            // given up and step 1 is sent in that same tick.
            if (timerReadYaesuValuesOldCommandIDX != timerReadYaesuCntr)
            {
                timerReadYaesuValuesOldCommandIDX = timerReadYaesuCntr;
                timerReadYaesuValuesCommandCount = 0;
            }
            else
            {
                timerReadYaesuValuesCommandCount += 1;
                if (timerReadYaesuValuesCommandCount > 3)
                {
                    // On giving up, the control belonging to the stalled step is shown with "?"
                    // through offButton. The cases follow the query order of the second switch
                    // below, so steps 8 and 9 both mark the notch button, 10 and 11 the contour
                    // button, 12 and 13 the NB button, and 16 and 17 the DNR button.
                    switch (timerReadYaesuCntr)
                    {
                        case 0:
                            offButton(buttonYaesuPOWER, "?", false);
                            break;
                        case 1:
                            offButton(buttonYaesuRoofingFilter, "?", false);
                            break;
                        case 2:
                            offButton(buttonYaesuAntenaTuner, "?", false);
                            break;
                        case 3:
                            offButton(buttonYaesuAntenaNumber, "?", false);
                            break;
                        case 4:
                            offButton(buttonYaesuPreAmp, "?", false);
                            break;
                        case 5:
                            offButton(buttonYaesuATT, "?", false);
                            break;
                        case 6:
                            offButton(buttonYaesuAGC, "?", false);
                            break;
                        case 7:
                            offButton(buttonYaesuRX, "?", false);
                            break;
                        case 8:
                            offButton(buttonYaesuNotch, "?", false);
                            break;
                        case 9:
                            offButton(buttonYaesuNotch, "?", false);
                            break;
                        case 10:
                            // For step 10 the contour button is disabled and unlit directly, and
                            // its caption is left as it was.
                            buttonYaesuContour.Enabled = false;
                            buttonYaesuContour.Led_Checked = false;
                            break;
                        case 11:
                            offButton(buttonYaesuContour, "?", false);
                            break;
                        case 12:
                            // Step 12 likewise clears the NB LED and disables the button without
                            // changing its caption.
                            buttonYaesuNB.Led_Checked = false;
                            buttonYaesuNB.Enabled = false;
                            break;
                        case 13:
                            offButton(buttonYaesuNB, "?", false);
                            break;
                        case 14:
                            offButton(buttonYaesuShift, "?", false);
                            break;
                        case 15:
                            offButton(buttonYaesuWidth, "?", false);
                            break;
                        case 16:
                        case 17:
                            offButton(buttonYaesuDNR, "?", false);
                            break;

                        // Step 18 is read through yaesu.readRF_SQL, and no control is marked when
                        // it stalls.
                        case 18: break;
                        case 19:
                            offButton(buttonYaesuRF, "?", false);
                            break;
                        case 20:
                            offButton(buttonYaesuSQL, "?", false);
                            break;
                    }
                    // Advance past the stalled step; the query sent below then belongs to the next
                    // step.
                    timerReadYaesuCntr += 1;
                }
            }

            // Commands carry a VFO digit: "0" unless the model keeps separate settings per VFO, in
            // which case the form's current vfo string is used. Example with the default: "RA" +
            // "0" + ";" gives "RA0;".
            string vfo = "0";
            if (yaesu.separatedCfgForVFOs) vfo = this.vfo;

            // Sends the query for the current step, each with 0 and an empty string as the other
            // two SendCustomCommand arguments; no reply is read in this method.
            switch (timerReadYaesuCntr)
            {
                case 0: currentRig.SendCustomCommand("PC;", 0, ""); break;
                case 1:
                    // Models without the roofing filter skip this step: the button shows "-", the
                    // step advances, and the tick counter is lowered by one before the method
                    // calls itself, so the recursive call's increment leaves the 200-tick budget
                    // unchanged. The recursive call sees a new step index, resets the stall count
                    // and sends step 2's query at once.
                    if (yaesu.haveRF_Filter) currentRig.SendCustomCommand("RF" + vfo + ";", 0, "");
                    else
                    {
                        offButton(buttonYaesuRoofingFilter, "-", false);
                        timerReadYaesuCntr += 1;
                        timerReadYaesuValuesCounter -= 1;
                        timerReadYaesuValues_Tick(null, null);
                    }
                    break;
                case 2:
                    currentRig.SendCustomCommand("AC;", 0, "");
                    break;
                case 3:
                    // Same skip pattern for models without the antenna menu: mark "-", advance and
                    // re-enter at once with the tick budget kept.
                    if (yaesu.isAntenaMenuEnabled) currentRig.SendCustomCommand("AN" + vfo + ";", 0, "");
                    else
                    {
                        offButton(buttonYaesuAntenaNumber, "-", false);
                        timerReadYaesuCntr += 1;
                        timerReadYaesuValuesCounter -= 1;
                        timerReadYaesuValues_Tick(null, null);
                    }
                    break;
                case 4: currentRig.SendCustomCommand("PA" + vfo + ";", 0, ""); break;
                case 5:
                    currentRig.SendCustomCommand("RA" + vfo + ";", 0, "");
                    break;
                case 6:
                    currentRig.SendCustomCommand("GT" + vfo + ";", 0, "");
                    break;
                case 7:
                    // Only models with two receivers are asked for FR; the others mark the RX
                    // button "-" and go straight on to step 8 in the same tick.
                    if (yaesu.haveTwoRXes)  currentRig.SendCustomCommand("FR;", 0, "");
                    else
                    {
                        offButton(buttonYaesuRX, "-", false);
                        timerReadYaesuCntr += 1;
                        timerReadYaesuValuesCounter -= 1;
                        timerReadYaesuValues_Tick(null, null);
                    }
                    break;
                // Steps 8/9 and 10/11 send the same command with a trailing 0 and then 1, so each
                // of these two controls takes two steps of the sequence.
                case 8: currentRig.SendCustomCommand("BP" + vfo + "0;", 0, ""); break;
                case 9: currentRig.SendCustomCommand("BP" + vfo + "1;", 0, ""); break;
                case 10:
                    currentRig.SendCustomCommand("CO" + vfo + "0;", 0, "");
                    break;
                case 11:
                    currentRig.SendCustomCommand("CO" + vfo + "1;", 0, "");
                    break;
                case 12: currentRig.SendCustomCommand("NB" + vfo + ";", 0, ""); break;
                // Step 13 sends NL0; with a fixed 0 instead of the vfo digit the other steps use.
                case 13: currentRig.SendCustomCommand("NL0;", 0, ""); break;
                case 14:
                    currentRig.SendCustomCommand("IS" + vfo + ";", 0, "");
                    break;
                case 15:
                    currentRig.SendCustomCommand("SH" + vfo + ";", 0, "");
                    break;
                case 16:
                    currentRig.SendCustomCommand("NR" + vfo + ";", 0, "");
                    break;
                case 17:
                    currentRig.SendCustomCommand("RL" + vfo + ";", 0, "");
                    break;
                case 18: yaesu.readRF_SQL(currentRig); break;
                case 19: currentRig.SendCustomCommand("RG" + vfo + ";", 0, ""); break;
                case 20: currentRig.SendCustomCommand("SQ" + vfo + ";", 0, ""); break;
                // Past step 20 the read is complete: reset the index, stop, re-enable the load
                // button, and let runSWRTimer decide whether SWR polling should run now.
                default:
                    timerReadYaesuCntr = 0;
                    timerYaesuReadValues.Stop();
                    buttonTRX_LOAD_VALUES.Enabled = true;
                    runSWRTimer();
                    break;
            }
        }

        /// <summary>
        /// Converts the configured SWR period from seconds to the timer's milliseconds, e.g.
        /// periodSWR 2 gives an interval of 2000, and starts it without the checks that runSWRTimer
        /// makes.
        /// </summary>
        private void startTimerSWR()
        {
            timerSWR.Interval = TRX_OMNIRIG.periodSWR * 1000;
            timerSWR.Start();
        }

        private void runSWRTimer()
        {
            // SWR polling runs only when it is enabled in the OmniRig settings, OmniRig is the
            // active controller and rigController.doNothing() returns false; in every other case
            // the timer stops and an open SWR window is closed.
            if (TRX_OMNIRIG.getSWR && rigController.currentRigController == RIG_CONTROLLER.OMNIRIG && !rigController.doNothing())
            {
                // swrCode is 1 for models whose enum name starts with "IC", 0 for the rest, and -1
                // for NONE or UNKNOWN. Only whether it is at least 0 matters here, so the timer
                // starts for any model other than those two.
                int swrCode = -1;
                if (TRX_OMNIRIG.currentModel.ToString().StartsWith("IC")) swrCode = 1;
                else swrCode = 0;
                if (TRX_OMNIRIG.currentModel == TRXModels.NONE || TRX_OMNIRIG.currentModel == TRXModels.UNKNOWN) swrCode = -1;
                if (swrCode > -1)
                {
                    timerSWR.Interval = TRX_OMNIRIG.periodSWR * 1000;
                    timerSWR.Start();
                }
            }
            else
            {
                timerSWR.Stop();
                // The null, IsDisposed and Visible checks keep Close from being called on a window
                // that was never created or is already gone; FormSWR.isHidden is cleared only when
                // the window is closed here.
                if ((SWR != null) && (!SWR.IsDisposed) && SWR.Visible)
                {
                    SWR.Close();
                    FormSWR.isHidden = false;
                }
            }
        }

        /// <summary>
        /// Opens the slider dialog with function id 3, the id updateFromFilter handles as Shift,
        /// starting at YaesuShiftValue within -60 to 60.
        /// </summary>
        private void buttonYaesuShift_Click(object sender, EventArgs e)
        {
            FormFilter frm = new FormFilter(this, LANG.Lang.getText(this, "Shift frequency", "", ""), 3, YaesuShiftValue, -60, 60, 1, 20, true, true, 0, false, false, false, true);
            frm.ShowDialog(this);
        }
        private void buttonYaesuWidth_Click(object sender, EventArgs e)
        {
            // In AM or FM the width dialog is not opened and the button caption shows a warning
            // instead. Otherwise the dialog gets the current mode and the roofing-filter caption,
            // the same caption updateFromFilter case 4 reads to find the full band width.
            if ((currentRig.Mode != RigParamX.PM_AM) && (currentRig.Mode != RigParamX.PM_FM))
            {
                FormFilterWidth frm = new FormFilterWidth(this, LANG.Lang.getText(this, "BandWidth", "Band Width frequency", ""), 4, YaesuWidthValue, currentRig.Mode.ToString(), buttonYaesuRoofingFilter.TextSmall);
                frm.ShowDialog(this);
            }
            else buttonYaesuWidth.TextSmall = "! AM/FM !";
        }
        /// <summary>
        /// Id 0 is the notch case of updateFromFilter and updateFromFilterOnOff; range 1 to 320 in
        /// steps of 1, starting from the current LED state.
        /// </summary>
        private void buttonYaesuNotch_Click(object sender, EventArgs e)
        {
            FormFilter frm = new FormFilter(this, LANG.Lang.getText(this, "Notch Filter", "", ""), 0, YaesuNotchValue, 1, 320, 1, 10, buttonYaesuNotch.Led_Checked, false, 160, true, false, false, false);
            frm.ShowDialog(this);
        }
        /// <summary>
        /// updateFromFilter stores the contour value as the dialog value times 10, so it is divided
        /// by 10 here to give the dialog its own scale, e.g. a stored 1600 opens the dialog at 160.
        /// </summary>
        private void buttonYaesuContur_Click(object sender, EventArgs e)
        {
            FormFilter frm = new FormFilter(this, LANG.Lang.getText(this, "Contour Filter", "", ""), 1, (int)(YaesuContourValue / 10), 1, 320, 1, 10, buttonYaesuContour.Led_Checked, false, 160, true, false, false, false);
            frm.ShowDialog(this);
        }
        /// <summary>
        /// Id 2 is the noise-blanker level, range 0 to 10 in steps of 1.
        /// </summary>
        private void buttonYaesuNB_Click(object sender, EventArgs e)
        {
            FormFilter frm = new FormFilter(this, LANG.Lang.getText(this, "NBFilter", "NB - Noise Blanker Filter", ""), 2, YaesuNBValue, 0, 10, 1, 1, buttonYaesuNB.Led_Checked, false, 1, true, true, false, false);
            frm.ShowDialog(this);
        }
        /// <summary>
        /// Four choices map to four FR commands; the caption and LED are set locally from the
        /// choice, and the LED is off only for the choice where both bands are muted.
        /// </summary>
        private void buttonYaesuRX_Click(object sender, EventArgs e)
        {
            FormAsk ask = new FormAsk(this, LANG.Lang.getText(this, "SelectRX", "Select RX Function", "") + ":", 4, "MAIN Band MUTE/SUB Band MUTE", "MAIN Band RX/SUB Band MUTE", "MAIN Band MUTE/SUB Band RX", "MAIN Band RX/SUB Band RX", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
            if (ask.ShowDialog(this) == DialogResult.OK)
            {
                switch (ask.selectedButton)
                {
                    case 0:
                        currentRig.SendCustomCommand("FR11;", 0, "");
                        buttonYaesuRX.TextSmall = "None";
                        buttonYaesuRX.Led_Checked = false;
                        break;
                    case 1:
                        currentRig.SendCustomCommand("FR01;", 0, "");
                        buttonYaesuRX.TextSmall = "Main";
                        buttonYaesuRX.Led_Checked = true;
                        break;
                    case 2:
                        currentRig.SendCustomCommand("FR10;", 0, "");
                        buttonYaesuRX.TextSmall = "Sub";
                        buttonYaesuRX.Led_Checked = true;
                        break;
                    case 3:
                        currentRig.SendCustomCommand("FR00;", 0, "");
                        buttonYaesuRX.TextSmall = "Main/Sub";
                        buttonYaesuRX.Led_Checked = true;
                        break;
                }
            }
        }

        private void buttonYaesuSQL_Click(object sender, EventArgs e)
        {
            // RF and SQL share one control, so the squelch dialog (id 7) gets the inverse of
            // YaesuIsRF as its on state. When the model has no squelch dialog, the click just
            // switches the shared control to SQL and re-reads both values.
            if (yaesu.sqlFilterEnabled())
            {
                FormFilter frm = new FormFilter(this, "SQUELCH", 7, YaesuSQValue, 0, 100, 1, 1, !YaesuIsRF, false, 0, true, true, false, false);
                frm.ShowDialog(this);
            }
            else YaesuRF_SQLUpdate(false, true);
        }

        private void buttonYaesuRF_Click(object sender, EventArgs e)
        {
            // RF gain runs 0 to 255, except on TRXModels.FT_891 where the dialog maximum is 30; id
            // 8 is the RF case of updateFromFilter.
            int max = 255;
            if (TRX_OMNIRIG.currentModel == TRXModels.FT_891) max = 30;
            if (yaesu.rfFilterEnabled())
            {
                FormFilter frm = new FormFilter(this, "RF Gain", 8, YaesuRFValue, 0, max, 1, 1, YaesuIsRF, false, 0, true, true, false, false);
                frm.ShowDialog(this);
            }
            else YaesuRF_SQLUpdate(true, true);
        }

        /// <summary>
        /// Switches the shared RF/SQL control: val true means RF, false means SQL. On models other
        /// than TRXModels.FT_991A the choice is stored in YaesuIsRF and the two LEDs are always set
        /// opposite. On FT_991A val is not stored: the existing YaesuIsRF is sent again and the SQL
        /// button is shown OFF.
        /// </summary>
        private void YaesuRF_SQLUpdate(bool val, bool readValues)
        {
            if (!(TRX_OMNIRIG.currentModel == TRXModels.FT_991A))
            {
                YaesuIsRF = val;
                yaesu.setRF_SQL(currentRig, YaesuIsRF);
                buttonYaesuRF.Led_Checked = YaesuIsRF;
                buttonYaesuSQL.Led_Checked = !YaesuIsRF;
            }
            else
            {
                yaesu.setRF_SQL(currentRig, YaesuIsRF);
                buttonYaesuRF.Led_Checked = YaesuIsRF;
                offButton(buttonYaesuSQL, "OFF", true);
            }
            // When asked, queries SQ and then RG, pumping the message loop with two 20 ms sleeps
            // after each, then copies YaesuRFValue and YaesuSQValue into the captions; the
            // captions show whatever those fields hold once the waits end.
            if (readValues)
            {
                string vfo = "0";

                if (yaesu.separatedCfgForVFOs) vfo = this.vfo;
                currentRig.SendCustomCommand("SQ" + vfo + ";", 0, "");
                Application.DoEvents();
                Thread.Sleep(20);
                Application.DoEvents();
                Thread.Sleep(20);
                Application.DoEvents();
                currentRig.SendCustomCommand("RG" + vfo + ";", 0, "");
                Application.DoEvents();
                Thread.Sleep(20);
                Application.DoEvents();
                Thread.Sleep(20);
                Application.DoEvents();
                buttonYaesuRF.TextSmall = YaesuRFValue.ToString();
                buttonYaesuSQL.TextSmall = YaesuSQValue.ToString();
            }
        }

        private void blindModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A blind mode forced through Program.forceBlindMode cannot be toggled from the menu,
            // so the click is ignored then.
            if (!Program.forceBlindMode)
            {
                _blindMode = !_blindMode;
                blindModeToolStripMenuItem.Checked = _blindMode;
                setBlindMode();
            }
        }

        /// <summary>
        /// True when the user turned blind mode on or Program.forceBlindMode forces it; the rest of
        /// the form reads this property rather than _blindMode.
        /// </summary>
        public bool blindMode
        {
            get
            {
                return (_blindMode || Program.forceBlindMode);
            }
        }

        /// <summary>
        /// Applies blindMode to the whole form: message boxes, the blind info labels and the visual
        /// frequency controls all follow it, and the two rig buttons show only outside blind mode
        /// and with OmniRig as the controller.
        /// </summary>
        private void setBlindMode()
        {
            MessageBox.BLIND_MODE = blindMode;
            BlindInfo.Visible = BlindInfo2.Visible = blindMode;
            labelRig.Visible = !blindMode;
            buttonTX.Visible = !blindMode;
            button000.Visible = button500.Visible = !blindMode;
            panelFrequency.Visible = !blindMode;
            buttonSetFrequency.Visible = !blindMode;
            xButtonRig1.Visible = xButtonRig2.Visible = !blindMode && rigController.currentRigController == RIG_CONTROLLER.OMNIRIG;
            buttonVFO_B.Visible = !blindMode;

            if (blindMode)
            {
                // With VFO B hidden, VFO A is widened to reach VFO B's right edge, and its caption
                // names whichever VFO is active.
                buttonVFO_A.Width = buttonVFO_B.Right - buttonVFO_A.Left;
                if (VFO_A) buttonVFO_A.TextLarge = "VFO A";
                else buttonVFO_A.TextLarge = "VFO B";
                Text = "Rig and Log";
                // BackgroundWorker.RunWorkerAsync throws if the worker is already running, hence
                // the IsBusy check; in blind mode the beep worker starts regardless of loading.
                if (!backgroundWorkerBlindBeep.IsBusy) backgroundWorkerBlindBeep.RunWorkerAsync();
            }
            else
            {
                // Outside blind mode the beep worker is started too, but not while the form is
                // still loading, and VFO A goes back to VFO B's width with a fixed caption.
                if (!backgroundWorkerBlindBeep.IsBusy && !loading) backgroundWorkerBlindBeep.RunWorkerAsync();
                buttonVFO_A.Width = buttonVFO_B.Width;
                buttonVFO_A.TextLarge = "VFO A";
                Text = "Rig (TRX)";
            }
            // Both refresh calls run on either path, after all visibility changes are applied.
            updateBlindInfo();
            activeBlind();
        }

        public static string getYear()
        {
            return DateTime.Now.Year.ToString();
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Help opens only while clusters are not locked; the page address comes from the
            // language table, with a built-in fallback.
            if (!lockClusters)
                WineHelper.showInWebBrowser(LANG.Lang.getText(this, "OnlineHelp", "https://help.example/en/home-english/", ""));
        }

        private void labelBlindFrequency_Click(object sender, EventArgs e)
        {
            // Clicking the blind-mode frequency label opens the main context menu.
            Program.ShowContextSafe(contextMenuStrip1);
        }

        private void buttonBand_Click(object sender, EventArgs e)
        {
            // Returns when a rig controller exists and its doNothing() is true, or when there is
            // no rig object; it proceeds when rigController is null or doNothing() is false and
            // currentRig is set. setTRXMode and buttonMode_Click start with the same guard.
            if (!(rigController == null || !rigController.doNothing()) || currentRig == null) return;
            FormAsk ask;
            // Blind mode gets short band names, sighted mode adds the ranges. Both lists start
            // with an empty entry, so the bands are choices 1 to 15, and choice 0 sets nothing but
            // still reaches selectBand below.
            if (!blindMode) ask = new FormAsk(this, LANG.Lang.getText(this, "SelectBand ", "Select Band:", ""), 16, "", "160m - 1810 - 2000 kHz", "80m  - 3500 - 3800 kHz", "60m  - 5351 - 5366 kHz", "40m  - 7000 - 7200 kHz", "30m  - 10100 - 10150 kHz", "20m  - 14000 - 14350 kHz", "17m  - 18068 - 18168 kHz", "15m  - 21000 - 21450 kHz", "12m  - 24890 - 24990 kHz", "10m  - 28000 - 29700 kHz", "6m   - 50 - 50,5 MHz", "4m   - 70 - 70,3 MHz", "2m   - 144 - 146 MHz", "70cm - 430 - 440 MHz", "23cm - 1240 - 1300 MHz", "", "", "", "");
            else ask = new FormAsk(this, LANG.Lang.getText(this, "Select", "", "") + " Band:", 16, "", "160m", "80m", "60m", "40m", "30m", "20m", "17m", "15m", "12m", "10m", "6m", "4m", "2m", "70cm", "23cm", "", "", "", "");
            if (ask.ShowDialog(this) == DialogResult.OK)
            {
                switch (ask.selectedButton)
                {
                    // Each case sets the frequency in hertz, e.g. 1850000 for 160 m. If the
                    // default-SSB option is checked, USB becomes LSB on 160 to 40 m (cases 1 to
                    // 4), LSB becomes USB on 30 m to 4 m (cases 5 to 12), and either sideband
                    // becomes FM on 2 m, 70 cm and 23 cm; other modes stay. writeFrequency is
                    // called after any mode change.
                    case 1:
                        frequency = 1850000;
                        if (onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Checked && currentRig.Mode == OmniRig.RigParamX.PM_SSB_U)
                            setTRXMode(OmniRig.RigParamX.PM_SSB_L);
                        writeFrequency();
                        break;
                    case 2:
                        frequency = 3722000;
                        if (onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Checked && currentRig.Mode == OmniRig.RigParamX.PM_SSB_U)
                            setTRXMode(OmniRig.RigParamX.PM_SSB_L);
                        writeFrequency();
                        break;
                    case 3:
                        frequency = 5360000;
                        if (onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Checked && currentRig.Mode == OmniRig.RigParamX.PM_SSB_U)
                            setTRXMode(OmniRig.RigParamX.PM_SSB_L);
                        writeFrequency();
                        break;
                    case 4:
                        frequency = 7100000;
                        if (onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Checked && currentRig.Mode == OmniRig.RigParamX.PM_SSB_U)
                            setTRXMode(OmniRig.RigParamX.PM_SSB_L);
                        writeFrequency();
                        break;
                    case 5:
                        frequency = 10120000;
                        if (onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Checked && currentRig.Mode == OmniRig.RigParamX.PM_SSB_L)
                            setTRXMode(OmniRig.RigParamX.PM_SSB_U);
                        writeFrequency();
                        break;
                    case 6:
                        frequency = 14200000;
                        if (onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Checked && currentRig.Mode == OmniRig.RigParamX.PM_SSB_L)
                            setTRXMode(OmniRig.RigParamX.PM_SSB_U);
                        writeFrequency();
                        break;
                    case 7:
                        frequency = 18150000;
                        if (onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Checked && currentRig.Mode == OmniRig.RigParamX.PM_SSB_L)
                            setTRXMode(OmniRig.RigParamX.PM_SSB_U);
                        writeFrequency();
                        break;
                    case 8:
                        frequency = 21300000;
                        if (onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Checked && currentRig.Mode == OmniRig.RigParamX.PM_SSB_L)
                            setTRXMode(OmniRig.RigParamX.PM_SSB_U);
                        writeFrequency();
                        break;
                    case 9:
                        frequency = 24960000;
                        if (onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Checked && currentRig.Mode == OmniRig.RigParamX.PM_SSB_L)
                            setTRXMode(OmniRig.RigParamX.PM_SSB_U);
                        writeFrequency();
                        break;
                    case 10:
                        frequency = 29000000;
                        if (onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Checked && currentRig.Mode == OmniRig.RigParamX.PM_SSB_L)
                            setTRXMode(OmniRig.RigParamX.PM_SSB_U);
                        writeFrequency();
                        break;
                    case 11:
                        frequency = 50300000;
                        if (onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Checked && currentRig.Mode == OmniRig.RigParamX.PM_SSB_L)
                            setTRXMode(OmniRig.RigParamX.PM_SSB_U);
                        writeFrequency();
                        break;
                    case 12:
                        frequency = 70260000;
                        if (onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Checked && currentRig.Mode == OmniRig.RigParamX.PM_SSB_L)
                            setTRXMode(OmniRig.RigParamX.PM_SSB_U);
                        writeFrequency();
                        break;
                    case 13:
                        frequency = 145000000;
                        if (onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Checked && (currentRig.Mode == OmniRig.RigParamX.PM_SSB_L || currentRig.Mode == OmniRig.RigParamX.PM_SSB_U))
                            setTRXMode(OmniRig.RigParamX.PM_FM);
                        writeFrequency();
                        break;
                    case 14:
                        frequency = 435000000;
                        if (onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Checked && (currentRig.Mode == OmniRig.RigParamX.PM_SSB_L || currentRig.Mode == OmniRig.RigParamX.PM_SSB_U))
                            setTRXMode(OmniRig.RigParamX.PM_FM);
                        writeFrequency();
                        break;
                    case 15:
                        frequency = 1290000000;
                        if (onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Checked && (currentRig.Mode == OmniRig.RigParamX.PM_SSB_L || currentRig.Mode == OmniRig.RigParamX.PM_SSB_U))
                            setTRXMode(OmniRig.RigParamX.PM_FM);
                        writeFrequency();
                        break;
                }
                // These two run for every OK result, including a choice that matched no case.
                selectBand();
                updateBlindInfo();
            }
        }

        /// <summary>
        /// The extended mode enum is converted with rigEXToRigX and handled by the overload below.
        /// </summary>
        private string setTRXMode(RigParamEX mode) => setTRXMode(rigEXToRigX(mode));

        private string setTRXMode(RigParamX mode)
        {
            // Under the guard the rig is not touched, but the mode name is still returned.
            if (!(rigController == null || !rigController.doNothing()) || currentRig == null) return mode.ToString();
            try
            {
                // PM_UNKNOWN changes nothing. With a custom mode set (DV or WFM from
                // buttonMode_Click) the rig mode is not written and the caption shows the custom
                // name; otherwise the rig mode is set and the caption comes from niceModeString.
                if (mode != RigParamX.PM_UNKNOWN)
                {
                    if (string.IsNullOrEmpty(customMode))
                    {
                        currentRig.Mode = mode;
                        buttonMode.TextSmall = niceModeString(mode);
                    }
                    else buttonMode.TextSmall = customMode;
                }
            }
            catch (Exception e)
            {
                // Any failure while writing the mode is logged and not rethrown; the requested
                // mode name is returned either way.
                Log.AddException(e);
            }
            return mode.ToString();
        }

        private void buttonMode_Click(object sender, EventArgs e)
        {
            if (!(rigController == null || !rigController.doNothing()) || currentRig == null) return;
            FormAsk ask;
            // The two extra choices, DV and WFM, are offered only while the Icom group is visible.
            if (groupBoxIcom.Visible) ask = new FormAsk(this, LANG.Lang.getText(this, "SelectMode", "Select Mode:", ""), 11, "", "CW LSB", "CW USB", "SSB LSB", "SSB USB", "DIG LSB", "DIG USB", "FM", "AM", "DV", "WFM", "", "", "", "", "", "", "", "", "");
            else ask = new FormAsk(this, LANG.Lang.getText(this, "SelectMode", "Select Mode:", ""), 9, "", "CW LSB", "CW USB", "SSB LSB", "SSB USB", "DIG LSB", "DIG USB", "FM", "AM", "", "", "", "", "", "", "", "", "", "", "");
            if (ask.ShowDialog(this) == DialogResult.OK)
            {
                // mode defaults to SSB USB and customMode is cleared first, so an ordinary choice
                // replaces any earlier DV or WFM.
                OmniRig.RigParamX mode = OmniRig.RigParamX.PM_SSB_U;
                customMode = "";
                switch (ask.selectedButton)
                {
                    case 1:
                        mode = OmniRig.RigParamX.PM_CW_L;
                        break;
                    case 2:
                        mode = OmniRig.RigParamX.PM_CW_U;
                        break;
                    case 3:
                        mode = OmniRig.RigParamX.PM_SSB_L;
                        break;
                    case 4:
                        mode = OmniRig.RigParamX.PM_SSB_U;
                        break;
                    case 5:
                        mode = OmniRig.RigParamX.PM_DIG_L;
                        break;
                    case 6:
                        mode = OmniRig.RigParamX.PM_DIG_U;
                        break;
                    case 7:
                        mode = OmniRig.RigParamX.PM_FM;
                        break;
                    case 8:
                        mode = OmniRig.RigParamX.PM_AM;
                        break;
                    // DV and WFM are sent as Icom commands and set customMode while mode keeps its
                    // default; because customMode is now set, setTRXMode below only changes the
                    // caption and does not write that default to the rig. WFM also shows the Icom
                    // filter as FIL1.
                    case 9:
                        icom.sendIcomCommand(currentRig, "0617", "", 0);
                        customMode = "DV";
                        break;
                    case 10:
                        icom.sendIcomCommand(currentRig, "0606", "", 0);
                        customMode = "WFM";
                        onButton(ButtonIcomFilter, "FIL1", false);
                        break;
                }
                skipTimer = 3;
                setTRXMode(mode);
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The form closes when showAboutBox returns true.
            if (showAboutBox(this, false, false)) Close();
        }

        private void LogBookToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // A new logbook window is made when none exists or the static isClosed flag says
                // the last one closed. Creation is skipped while one is flagged visible or the
                // form is loading, and the visible flag is set before showing, so a repeated click
                // finds it set.
                if (formLogs == null || global::LOGBOOK.FormLOGS.isClosed)
                {
                    if (global::LOGBOOK.FormLOGS.isVisible || loading) return;
                    formLogs = new global::LOGBOOK.FormLOGS(this);
                    global::LOGBOOK.FormLOGS.isVisible = true;
                    formLogs.showCFG = firstOnlyLogBookSelectA;
                    Program.ShowForm(formLogs, 14, false, null);
                }
                else
                {
                    // An existing window is restored from minimized to the state it had before (or
                    // Normal if that too was minimized), focused, and switched to the logbook tab
                    // when firstOnlyLogBookSelectA is set.
                    if (formLogs.WindowState == FormWindowState.Minimized)
                    {
                        if (formLogs.oldState != FormWindowState.Minimized) formLogs.WindowState = formLogs.oldState;
                        else formLogs.WindowState = FormWindowState.Normal;
                    }
                    formLogs.Focus();
                    if (firstOnlyLogBookSelectA) formLogs.cfg(CFG_TABS.LOG_BOOK);
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }

        /// <summary>
        /// Switches a control on or off by function id without changing its level. It returns
        /// -99999999 except for ids 7 and 8, which return the current SQL or RF value after
        /// switching the shared control; ids 3, 4, 6 and 102 and any unknown id do nothing.
        /// </summary>
        internal int updateFromFilterOnOff(int functionID, bool isON)
        {
            string vfo = "0";
            if (yaesu.separatedCfgForVFOs) vfo = this.vfo;
            switch (functionID)
            {
                // Notch off sends BP with four zeros, "BP00000;" with vfo "0". Inside the else
                // branch isON is always true, so on is "1" and the command is "BP00001;".
                case 0:
                    if (!isON)
                    {
                        currentRig.SendCustomCommand("BP" + vfo + "0000;", 0, "");
                        buttonYaesuNotch.TextSmall = "OFF";
                    }
                    else
                    {
                        string on = "0";
                        if (isON) on = "1";
                        currentRig.SendCustomCommand("BP" + vfo + "000" + on + ";", 0, "");
                    }
                    buttonYaesuNotch.Led_Checked = isON;
                    break;
                case 1:
                    // Contour follows the same pattern one digit longer: "CO000000;" for off and
                    // "CO000001;" for on with vfo "0".
                    if (!isON)
                    {
                        currentRig.SendCustomCommand("CO" + vfo + "00000;", 0, "");
                        buttonYaesuContour.TextSmall = "OFF";
                    }
                    else
                    {
                        string on = "0";
                        if (isON) on = "1";
                        currentRig.SendCustomCommand("CO" + vfo + "0000" + on + ";", 0, "");
                    }
                    buttonYaesuContour.Led_Checked = isON;
                    break;
                case 2:
                    // NB uses a single digit after the vfo: "NB00;" off, "NB01;" on. Only the off
                    // branches of notch, contour and NB write "OFF" into the caption; the on
                    // branches keep the caption and just light the LED.
                    if (!isON)
                    {
                        currentRig.SendCustomCommand("NB" + vfo + "0;", 0, "");
                        buttonYaesuNB.TextSmall = "OFF";
                    }
                    else
                    {
                        string on = "0";
                        if (isON) on = "1";
                        currentRig.SendCustomCommand("NB" + vfo + on + ";", 0, "");
                    }
                    buttonYaesuNB.Led_Checked = isON;
                    break;
                // DNR updates caption and LED through onButton/offButton before sending NR with 1
                // or 0.
                case 5:
                    if (isON)
                    {
                        onButton(buttonYaesuDNR, "ON", false);
                        currentRig.SendCustomCommand("NR" + vfo + "1;", 0, "");
                    }
                    else
                    {
                        offButton(buttonYaesuDNR, "OFF", true);
                        currentRig.SendCustomCommand("NR" + vfo + "0;", 0, "");
                    }
                    break;
                // Id 7 is SQL, so on means the shared control is not RF: isON is inverted before
                // YaesuRF_SQLUpdate, which also re-reads both levels.
                case 7:
                    YaesuRF_SQLUpdate(!isON, true);
                    return YaesuSQValue;
                case 8:
                    YaesuRF_SQLUpdate(isON, true);
                    return YaesuRFValue;
                // Ids from 100 address the Icom panel through icom.sendIcomCommand with two byte
                // arguments and a "01" or "00" data string; the notch case also records its state
                // in icomManualNotch and, when on, calls icomNotchSettings.
                case 100:
                    if (isON)
                    {
                        icom.sendIcomCommand(currentRig, 0x16, 0x48, "01", 0);
                        icomManualNotch = true;
                        icomNotchSettings();
                    }
                    else
                    {
                        icom.sendIcomCommand(currentRig, 0x16, 0x48, "00", 0);
                        icomManualNotch = false;
                        offButton(buttonIcomNotch, "OFF", true);
                    }
                    break;
                case 101:
                    if (isON)
                    {
                        icom.sendIcomCommand(currentRig, 0x16, 0x40, "01", 0);
                        onButton(buttonIcomNR, "ON", false);
                    }
                    else
                    {
                        icom.sendIcomCommand(currentRig, 0x16, 0x40, "00", 0);
                        offButton(buttonIcomNR, "OFF", true);
                    }
                    break;
                case 103:
                    if (isON)
                    {
                        icom.sendIcomCommand(currentRig, 0x16, 0x44, "01", 0);
                        onButton(buttonIcomComp, "ON", false);
                    }
                    else
                    {
                        icom.sendIcomCommand(currentRig, 0x16, 0x44, "00", 0);
                        offButton(buttonIcomComp, "OFF", true);
                    }
                    break;
                case 3:
                    break;
                case 4:
                    break;
                case 6:
                    break;
                case 102:
                    break;
            }
            // Sentinel for ids that have no value to report.
            return -99999999;
        }

        /// <summary>
        /// Applies a level chosen in a dialog to the given function id: it sends the command and
        /// updates the stored field and caption. value2 is read only by the width id 4, as the
        /// width in hertz to compare and show.
        /// </summary>
        internal void updateFromFilter(int functionID, bool isON, int value,int value2=0)
        {
            string vfo = "0";
            if (yaesu.separatedCfgForVFOs)
                vfo = this.vfo;

            switch (functionID)
            {
                case 0:
                    // The notch value is zero-padded to three digits and prefixed with 1, and the
                    // caption shows ten times the value. Example: value 5 gives "005", command
                    // "BP01005;" with vfo "0", caption "50 Hz". When off nothing is sent and only
                    // the caption changes.
                    YaesuNotchValue = value;
                    if (isON)
                    {
                        string x = ((string)(value < 100 ? (value < 10 ? "00" : "0") : "") + (string)value.ToString());
                        currentRig.SendCustomCommand("BP"+vfo+"1"+x+";",0,"");
                        onButton(buttonYaesuNotch, (value * 10).ToString() + " Hz", false);
                    }
                    else offButton(buttonYaesuNotch, "OFF", true);
                    break;
                case 1:
                    // The contour field keeps value times 10, matching the divide by 10 in
                    // buttonYaesuContur_Click. Example: value 16 becomes 160, formatted "0160",
                    // command "CO010160;", caption "160 Hz".
                    YaesuContourValue = value * 10;
                    if (isON)
                    {
                        value *= 10;
                        string x = value.ToString("0000");
                        currentRig.SendCustomCommand("CO" + vfo + "1" + x + ";", 0, "");
                        onButton(buttonYaesuContour, (value).ToString() + " Hz", false);
                    }
                    else offButton(buttonYaesuContour, "OFF", true);
                    break;
                case 2:
                    // The NB level is padded to three digits, e.g. 7 gives "NL0007;" with vfo "0".
                    // When isON is false the field is stored but nothing is sent and the button is
                    // left as it is.
                    YaesuNBValue = value;
                    if (isON)
                    {
                        string x = ((string)((value < 100 ? (value < 10 ? "00" : "0") : "") + (string)value.ToString()));
                        currentRig.SendCustomCommand("NL" + vfo + x + ";", 0, "");
                        onButton(buttonYaesuNB, value.ToString(), false);
                    }
                    break;
                case 3:
                    // Shift is stored in dialog units and sent as value times 20 with a sign and
                    // four digits. Example: value -3 gives -60, padded to "0060", signed "-0060",
                    // command "IS00-0060;"; a zero result shows OFF.
                    YaesuShiftValue = value;
                    value *= 20;
                    string s = ((string)(Math.Abs(value) < 1000 ? Math.Abs(value) < 100 ? Math.Abs(value) < 10 ? "000" : "00" : "0" : "") + Math.Abs(value).ToString());
                    if (value < 0) s = "-" + s;
                    else s = "+" + s;
                    currentRig.SendCustomCommand("IS" + vfo + "0" + s + ";", 0, "");
                   
                    if (value == 0) offButton(buttonYaesuShift, "OFF", true);
                    else onButton(buttonYaesuShift, value.ToString() + " Hz", false);
                    break;
                case 4:
                    // YaesuWidthValue keeps one less than the value sent. The value is padded to
                    // two digits, e.g. 7 gives "SH0007;".
                    YaesuWidthValue = value - 1;
                    string s2 = ((string)(value < 10 ? "0" : "") + value.ToString());
                    currentRig.SendCustomCommand("SH" + vfo + "0" + s2 + ";", 0, "");
               
                    // The full width defaults to 3000 Hz and is narrowed by searching the
                    // roofing-filter caption, later matches winning and "500 Hz" counting as 600.
                    // If value2 equals that width the button shows OFF, otherwise the width:
                    // caption "600 Hz" with value2 600 shows OFF, with 450 shows "450 Hz".
                    int actualBandWidth = 3000;

                    if (yaesu.haveRF_Filter)
                    {
                        if (buttonYaesuRoofingFilter.TextSmall.IndexOf("3 kHz") > -1)
                            actualBandWidth = 3000;
                        if (buttonYaesuRoofingFilter.TextSmall.IndexOf("1_2 kHz") > -1)
                            actualBandWidth = 1200;
                        if (buttonYaesuRoofingFilter.TextSmall.IndexOf("600 Hz") > -1 || buttonYaesuRoofingFilter.TextSmall.IndexOf("500 Hz") > -1)
                            actualBandWidth = 600;
                        if (buttonYaesuRoofingFilter.TextSmall.IndexOf("300 Hz") > -1)
                            actualBandWidth = 300;
                    }

                    if (value2 == actualBandWidth)
                        offButton(buttonYaesuWidth, "OFF", true);
                    else onButton(buttonYaesuWidth, value2.ToString() + " Hz", false);
                    break;

                case 5:
                    // The DNR level is sent as two digits, e.g. 5 gives "RL005;", before the field
                    // and LED are updated.
                    currentRig.SendCustomCommand("RL" + vfo + value.ToString("00") +";",0,"");
                    YaesuDNRvalue = value;
                    if (isON)
                        onButton(buttonYaesuDNR,"ON",false);
                    else offButton(buttonYaesuDNR, "OFF", true);
                    break;
                case 6:
                    // Power goes through setYaesuPower, which also sets TRXpower and the caption.
                    setYaesuPower(value);
                    break;
                case 7:
                    // SQL and RF levels are sent as three digits, e.g. RF 30 gives "RG0030;"; no
                    // caption changes here.
                    YaesuSQValue = value;
                    currentRig.SendCustomCommand("SQ" + vfo + value.ToString("000") + ";", 0, "");
                    break;
                case 8:
                    YaesuRFValue = value;
                    currentRig.SendCustomCommand("RG" + vfo + value.ToString("000") + ";", 0, "");
                    break;
                /////////////////////////////ICOM
                case 100: //NOTCH
                    // Icom levels are sent as four-digit strings through sendIcomCommand with the
                    // two numeric arguments given in each case.
                    icomNotchValue = value;
                    icom.sendIcomCommand(currentRig, 20, 13, value.ToString("0000"), 0);
                    break;
                case 101: //NR
                    // NR is scaled by 17 before sending, e.g. 15 becomes 255, and icomNRValue
                    // keeps the scaled value.
                    icomNRValue = value * 17;
                    icom.sendIcomCommand(currentRig, 20, 6, icomNRValue.ToString("0000"), 0);
                    break;
                case 102: //POWER
                    setIcomPower(value);
                    break;
                case 103: //comp level
                    // The compressor level is scaled by 25.5, rounded up and capped at 255: 3
                    // gives 76.5 then 77, 10 gives 255.
                    int compLevel = (int)Math.Ceiling(value * 25.5);
                    if (compLevel > 255) compLevel = 255;
                    icom.sendIcomCommand(currentRig, 20, 14, compLevel.ToString("0000"), 0);
                    break;

                case 104: //AF Gain
                    // AF, RF and SQL scale a percentage by 2.55, rounded up and capped at 255: 50
                    // gives 127.5 then 128, 100 gives 255. The field and caption keep the
                    // percentage, not the scaled value.
                    int curAF = (int)Math.Ceiling(value * 2.55);
                    if (curAF > 255) curAF = 255;
                    icomAF = value;
                    onButton(buttonIcomAF, icomAF.ToString() + " %", true);
                    icom.sendIcomCommand(currentRig, 20, 1, curAF.ToString("0000"), 0);
                    break;

                case 105: //RF Gain
                    int curRF = (int)Math.Ceiling(value * 2.55);
                    if (curRF > 255) curRF = 255;
                    icomRF = value;
                    onButton(buttonIcomRF, icomRF.ToString() + " %", true);
                    icom.sendIcomCommand(currentRig, 20, 2, curRF.ToString("0000"), 0);
                    break;
                case 106: //SQL
                    int curSQL = (int)Math.Ceiling(value * 2.55);
                    if (curSQL > 255) curSQL = 255;
                    icomSQL = value;
                    onButton(buttonIcomSQL, icomSQL.ToString() + " %", true);
                    icom.sendIcomCommand(currentRig, 20, 3, curSQL.ToString("0000"), 0);
                    break;

            }


        }

        /// <summary>
        /// Setting the transmit power text also pushes it to the logbook window when one is open.
        /// </summary>
        public string TRXpower
        {
            get
            {
                return _trx;
            }
            set
            {
                _trx = value;
                if (formLogs != null && !formLogs.IsDisposed)
                    formLogs.UpdatePower(_trx);
        }

        }

        private void buttonTRX_LOAD_VALUES_Click(object sender, EventArgs e) {
            // The visible panel picks the reader: the other reader's timer is stopped and both
            // sets of counters are reset, with the old step index at -1 so the first tick sees a
            // new step. The button stays disabled until the read ends; for the Yaesu read,
            // timerReadYaesuValues_Tick re-enables it on completion or after 200 ticks.
            if (groupBoxIcom.Visible == true)
            {
                timerYaesuReadValues.Stop();
                timerReadYaesuValuesOldCommandIDX = -1;
                timerReadYaesuValuesCounter = 0; //reset command timer
                timerReadYaesuCntr = 0;          //and start reading values from Yaesu

                timerReadIcomValuesOldCommandIDX = -1;
                timerReadIcomValuesCounter = 0; //reset command timer
                timerReadIcomCntr = 0;          //and start reading values from icom
                timerIcomReadValues.Start();
                buttonTRX_LOAD_VALUES.Enabled = false;
            }
            else if (groupBoxYaesu.Visible == true)
            {
                timerIcomReadValues.Stop();
                timerReadIcomValuesOldCommandIDX = -1;
                timerReadIcomValuesCounter = 0; //reset command timer
                timerReadIcomCntr = 0;          //and start reading values from icom

                timerReadYaesuValuesOldCommandIDX = -1;
                timerReadYaesuValuesCounter = 0; //reset command timer
                timerReadYaesuCntr = 0;          //and start reading values from Yaesu
                timerYaesuReadValues.Start();
                buttonTRX_LOAD_VALUES.Enabled = false;
            }
        }

        private void buttonSplit_Click(object sender, EventArgs e) {
            // If neither VFO frequency can be written, split is shown as unavailable and turned
            // off on the rig, and no dialog is offered.
            if ((!currentRig.IsParamWriteable(OmniRig.RigParamX.PM_FREQA)) && (!currentRig.IsParamWriteable(OmniRig.RigParamX.PM_FREQB))) {
                buttonSplit.Led_Checked = false;
                buttonSplit.TextSmall = LANG.Lang.getText(this, "Unavailable");
                splitOption = SPLIT_OPTIONS.SPLIT_OFF;
                currentRig.Split = OmniRig.RigParamX.PM_SPLITOFF;
                return;
            }
            FormAsk f = new FormAsk(this, LANG.Lang.getText(this, "SelectSplitOption", "Select Split Option"), 7,
                                        LANG.Lang.getText(this, "Split OFF", "Split OFF"), LANG.Lang.getText(this, "Split Mannualy", "Split Mannualy"),
                                        "Split +5kHz progr.", "Split -5kHz progr.", "Split +10kHz prog.",
                                        "Split -10kHz prog.", "Split - select offset");
            if (f.ShowDialog() == DialogResult.OK) {
                // Any choice other than split OFF first makes VFO A active, calling wait10 after
                // the switch.
                if (f.selectedButton != 0) {
                    if (VFO_A == false) {
                        buttonVFO_A_Click(null, null);
                        wait10();
                    }
                }
                // Choices 1 to 5 turn split on at the rig and record which offset rule applies;
                // choice 0 turns it off.
                switch (f.selectedButton) {
                    case 0: //split OFF
                        currentRig.Split = OmniRig.RigParamX.PM_SPLITOFF;
                        splitOption = SPLIT_OPTIONS.SPLIT_OFF;
                        break;
                    case 1:
                        currentRig.Split = OmniRig.RigParamX.PM_SPLITON;
                        splitOption = SPLIT_OPTIONS.SPLIT_ON_MANUALLY;
                        break;
                    case 2:
                        currentRig.Split = OmniRig.RigParamX.PM_SPLITON;
                        splitOption = SPLIT_OPTIONS.SPLIT_PLUS5;
                        break;
                    case 3:
                        currentRig.Split = OmniRig.RigParamX.PM_SPLITON;
                        splitOption = SPLIT_OPTIONS.SPLIT_MINUS5;
                        break;
                    case 4:
                        currentRig.Split = OmniRig.RigParamX.PM_SPLITON;
                        splitOption = SPLIT_OPTIONS.SPLIT_PLUS10;
                        break;
                    case 5:
                        currentRig.Split = OmniRig.RigParamX.PM_SPLITON;
                        splitOption = SPLIT_OPTIONS.SPLIT_MINUS10;
                        break;
                    case 6:
                        // The custom-offset dialog starts from splitCustomOffset; only OK stores
                        // the new offset and turns split on, but the caption is refreshed either
                        // way.
                        SetFrequency f2 = new SetFrequency(this, splitCustomOffset, true, blindMode, false, 0, 0, true);
                        if (f2.ShowDialog() == DialogResult.OK) {
                            splitCustomOffset = f2.frequency;
                            splitOption = SPLIT_OPTIONS.SPLIT_ON_CUSTOM;
                            currentRig.Split = OmniRig.RigParamX.PM_SPLITON;
                        }
                        break;
                }
                // Only the caption is refreshed from splitOption, so the option just chosen is not
                // replaced by one derived from the rig.
                showSplitValue(true);
            }
        }

        /// <summary>
        /// Shows the split state on the button and then calls writeFrequency. Unless onlyText is
        /// set, the option is first reconciled with the rig: split on with no known option becomes
        /// manual, split off becomes OFF, and an offset option already set is kept while split is
        /// on.
        /// </summary>
        private void showSplitValue(bool onlyText = false) {
            if (!onlyText) {
                if (currentRig.Split == OmniRig.RigParamX.PM_SPLITON) {
                    if (splitOption == SPLIT_OPTIONS.SPLIT_UNKNOWN || splitOption == SPLIT_OPTIONS.SPLIT_OFF)
                        splitOption = SPLIT_OPTIONS.SPLIT_ON_MANUALLY;
                } else {
                    splitOption = SPLIT_OPTIONS.SPLIT_OFF;
                }
            }
            switch (splitOption) {
                case SPLIT_OPTIONS.SPLIT_UNKNOWN:
                    buttonSplit.Led_Checked = false;
                    buttonSplit.TextSmall = "?";
                    break;
                case SPLIT_OPTIONS.SPLIT_OFF:
                    buttonSplit.Led_Checked = false;
                    buttonSplit.TextSmall = "OFF";
                    break;
                case SPLIT_OPTIONS.SPLIT_ON_MANUALLY:
                    buttonSplit.Led_Checked = true;
                    buttonSplit.TextSmall = LANG.Lang.getText(this, "Manually", "Manually");
                    break;
                case SPLIT_OPTIONS.SPLIT_PLUS5:
                    buttonSplit.Led_Checked = true;
                    buttonSplit.TextSmall = "+5kHz";
                    break;
                case SPLIT_OPTIONS.SPLIT_MINUS5:
                    buttonSplit.Led_Checked = true;
                    buttonSplit.TextSmall = "-5kHz";
                    break;
                case SPLIT_OPTIONS.SPLIT_PLUS10:
                    buttonSplit.Led_Checked = true;
                    buttonSplit.TextSmall = "+10kHz";
                    break;
                case SPLIT_OPTIONS.SPLIT_MINUS10:
                    buttonSplit.Led_Checked = true;
                    buttonSplit.TextSmall = "-10kHz";
                    break;
                case SPLIT_OPTIONS.SPLIT_ON_CUSTOM:
                    buttonSplit.Led_Checked = true;
                    // Custom offsets above 1000 Hz show in kHz with one decimal, e.g. 2500 shows
                    // "2.5 kHz"; 1000 and below show in Hz, e.g. "1000 Hz".
                    if (splitCustomOffset > 1000)
                        buttonSplit.TextSmall = ((double)splitCustomOffset / 1000.0).ToString("0.0") + " kHz";
                    else
                        buttonSplit.TextSmall = splitCustomOffset.ToString() + " Hz";
                    break;
            }
            writeFrequency();
        }
        private void buttonYaesuAntenaTuner_Click(object sender, EventArgs e) {
            string antenaString = LANG.Lang.getText(this, "Antenna");
            string antenaQuestion = LANG.Lang.getText(this, "SelectTunerOption", "Select Tuner Option:");
            // The tuner menu depends on the model, and models not listed get no dialog. On every
            // listed model choice 0 sends "AC000;" and shows OFF.
            switch (TRX_OMNIRIG.currentModel) {
                case TRXModels.FT_710: {
                        FormAsk f = new FormAsk(this, antenaQuestion, 5,
                            "OFF " + antenaString + " Tuner",
                            "Int/Ext ON " + antenaString + " Tuner", //1
                            "Int/Ext Start tuning now", //2
                            "ATAS Tuning Start" //3
                            );
                        if (f.ShowDialog() == DialogResult.OK) {
                            switch (f.selectedButton) {
                                case 0:
                                    currentRig.SendCustomCommand("AC000;", 0, "");
                                    offButton(buttonYaesuAntenaTuner, "OFF", true);
                                    break;
                                case 1:
                                    currentRig.SendCustomCommand("AC001;", 0, "");
                                    onButton(buttonYaesuAntenaTuner, "ON", false);
                                    break;
                                case 2:
                                    // Tuning-start choices pass "AC" as the third
                                    // SendCustomCommand argument, unlike the other tuner commands.
                                    currentRig.SendCustomCommand("AC003;", 0, "AC");
                                    onButton(buttonYaesuAntenaTuner, "ON", false);
                                    break;
                                case 3:
                                    currentRig.SendCustomCommand("AC023;", 0, "AC");
                                    onButton(buttonYaesuAntenaTuner, "ON", false);
                                    break;
                            }
                        }
                        break;
                    }
                case TRXModels.FT_891: {
                        FormAsk f = new FormAsk(this, antenaQuestion, 5,
                            "OFF " + antenaString + " Tuner",
                            "External " + antenaString + " Tuner", //1
                            "ATAS " + antenaString + " Tuner", //2
                            "Lamp " + antenaString + " Tuner", //3
                            "Tuning Start");  //4
                        if (f.ShowDialog() == DialogResult.OK) {
                            // On this model choices 1 to 3 append a digit to the EX prefix held in
                            // c, and tuning start is choice 4.
                            string c = "EX1615";
                            switch (f.selectedButton) {
                                case 0:
                                    currentRig.SendCustomCommand("AC000;", 0, "");
                                    offButton(buttonYaesuAntenaTuner, "OFF", true);
                                    break;
                                case 1:
                                    currentRig.SendCustomCommand(c + "1", 0, "");
                                    onButton(buttonYaesuAntenaTuner, "External", false);
                                    break;
                                case 2:
                                    currentRig.SendCustomCommand(c + "2", 0, "");
                                    onButton(buttonYaesuAntenaTuner, "ATAS", false);
                                    break;
                                case 3:
                                    currentRig.SendCustomCommand(c + "3", 0, "");
                                    onButton(buttonYaesuAntenaTuner, "Lamp", false);
                                    break;
                                case 4:
                                    currentRig.SendCustomCommand("AC002;", 0, "AC");
                                    onButton(buttonYaesuAntenaTuner, "ON", false);
                                    break;
                            }
                        }
                        break;
                    }
                case TRXModels.FT_991A: {
                        FormAsk f = new FormAsk(this, antenaQuestion, 6,
                            "OFF " + antenaString + " Tuner",
                            "Internal " + antenaString + " Tuner", //1   
                            "External " + antenaString + " Tuner", //2
                            "ATAS " + antenaString + " Tuner", //3
                            "Lamp " + antenaString + " Tuner", //4
                            "Tuning Start");  //5
                        if (f.ShowDialog() == DialogResult.OK) {
                            // This model lists one more tuner source, so the EX choices run 1 to 4
                            // and tuning start moves to choice 5.
                            string c = "EX141";
                            switch (f.selectedButton) {
                                case 0:
                                    currentRig.SendCustomCommand("AC000;", 0, "");
                                    offButton(buttonYaesuAntenaTuner, "OFF", true);
                                    break;
                                case 1:
                                    currentRig.SendCustomCommand(c + "1", 0, "");
                                    onButton(buttonYaesuAntenaTuner, "Internal", false);
                                    break;
                                case 2:
                                    currentRig.SendCustomCommand(c + "2", 0, "");
                                    onButton(buttonYaesuAntenaTuner, "External", false);
                                    break;
                                case 3:
                                    currentRig.SendCustomCommand(c + "3", 0, "");
                                    onButton(buttonYaesuAntenaTuner, "ATAS", false);
                                    break;
                                case 4:
                                    currentRig.SendCustomCommand(c + "4", 0, "");
                                    onButton(buttonYaesuAntenaTuner, "Lamp", false);
                                    break;
                                case 5:
                                    currentRig.SendCustomCommand("AC002;", 0, "AC");
                                    onButton(buttonYaesuAntenaTuner, "ON", false);
                                    break;
                            }
                        }
                        break;
                    }
                // The three FTDX models share a three-choice menu: off, on and start tuning.
                case TRXModels.FTDX10:
                case TRXModels.FTDX101D:
                case TRXModels.FTDX101MP: {
                        FormAsk f = new FormAsk(this, antenaQuestion, 3,
                            "OFF " + antenaString + " Tuner",
                            "ON " + antenaString + " Tuner", //1
                            "Start tuning now" //2                           
                            );
                        if (f.ShowDialog() == DialogResult.OK) {
                            switch (f.selectedButton) {
                                case 0:
                                    currentRig.SendCustomCommand("AC000;", 0, "");
                                    offButton(buttonYaesuAntenaTuner, "OFF", true);
                                    break;
                                case 1:
                                    currentRig.SendCustomCommand("AC001;", 0, "");
                                    onButton(buttonYaesuAntenaTuner, "ON", false);
                                    break;
                                case 2:
                                    currentRig.SendCustomCommand("AC002;", 0, "AC");
                                    onButton(buttonYaesuAntenaTuner, "ON", false);
                                    break;
                            }
                        }
                        break;
                    }
            }
        }

        private void buttonYaesuAntenaNumber_Click(object sender, EventArgs e) {
            string antenaString = LANG.Lang.getText(this, "Antenna");
            // The list starts with an empty entry, so choices 1 to 3 are the antenna numbers and
            // are sent as-is. The vfo flag passed is always true here, unlike the preamp, ATT and
            // AGC handlers, which pass separatedCfgForVFOs.
            FormAsk f = new FormAsk(this, LANG.Lang.getText(this, "SelectAntenna", "Select Antenna Number") + ":", 4, "",
                                        antenaString + " 1", antenaString + " 2", antenaString + " 3");
            if (f.ShowDialog() == DialogResult.OK) {
                switch (f.selectedButton) {
                    case 1:
                        sendCustomCommandVFO("AN", 1, true);
                        buttonYaesuAntenaNumber.TextSmall = antenaString + " 1";
                        break;
                    case 2:
                        sendCustomCommandVFO("AN", 2, true);
                        buttonYaesuAntenaNumber.TextSmall = antenaString + " 2";
                        break;
                    case 3:
                        sendCustomCommandVFO("AN", 3, true);
                        buttonYaesuAntenaNumber.TextSmall = antenaString + " 3";
                        break;
                }
            }
        }
        private void buttonYaesuPreAmp_Click(object sender, EventArgs e) {
            string ampString2 = "AMP 2";
            int q1LineCount = 3;
            // Models with one preamp get a two-line list with the AMP 2 label blanked, so only IPO
            // and AMP 1 can be chosen; otherwise choices 0 to 2 are sent directly as the PA value.
            if (yaesu.haveOnePreamps) {
                ampString2 = "";
                q1LineCount = 2;
            }
            FormAsk f = new FormAsk(this, LANG.Lang.getText(this, "Select") + " Pre Amp:", q1LineCount, "IPO", "AMP 1", ampString2);
            if (f.ShowDialog() == DialogResult.OK) {
                switch (f.selectedButton) {
                    case 0:
                        sendCustomCommandVFO("PA", 0, yaesu.separatedCfgForVFOs);
                        buttonYaesuPreAmp.TextSmall = "IPO";
                        buttonYaesuPreAmp.Led_Checked = false;
                        break;
                    case 1:
                        sendCustomCommandVFO("PA", 1, yaesu.separatedCfgForVFOs);
                        buttonYaesuPreAmp.TextSmall = "AMP1";
                        buttonYaesuPreAmp.Led_Checked = true;
                        break;
                    case 2:
                        sendCustomCommandVFO("PA", 2, yaesu.separatedCfgForVFOs);
                        buttonYaesuPreAmp.TextSmall = "AMP2";
                        buttonYaesuPreAmp.Led_Checked = true;
                        break;
                }
            }
        }
        private void buttonYaesuATT_Click(object sender, EventArgs e) {
            // The choice index is sent as the RA value; only OFF leaves the LED dark.
            FormAsk f = new FormAsk(this, LANG.Lang.getText(this, "Select") + " ATT (RF Attenuator):", 4, "OFF", "6dB", "12dB", "18dB");
            if (f.ShowDialog() == DialogResult.OK) {
                switch (f.selectedButton) {
                    case 0:
                        sendCustomCommandVFO("RA", 0, yaesu.separatedCfgForVFOs);
                        offButton(buttonYaesuATT, "OFF", true);
                        break;
                    case 1:
                        sendCustomCommandVFO("RA", 1, yaesu.separatedCfgForVFOs);
                        onButton(buttonYaesuATT, "6dB", false);
                        break;
                    case 2:
                        sendCustomCommandVFO("RA", 2, yaesu.separatedCfgForVFOs);
                        onButton(buttonYaesuATT, "12dB", false);
                        break;
                    case 3:
                        sendCustomCommandVFO("RA", 3, yaesu.separatedCfgForVFOs);
                        onButton(buttonYaesuATT, "18dB", false);
                        break;
                }
            }
        }
        private void buttonYaesuAGC_Click(object sender, EventArgs e) {
            // The choice index is sent as the GT value, from 0 for OFF to 4 for AUTO.
            FormAsk f = new FormAsk(this, LANG.Lang.getText(this, "Select") + " AGC (Automatic Gain Control):", 5, "OFF", "FAST", "MID", "SLOW", "AUTO");
            if (f.ShowDialog() == DialogResult.OK) {
                switch (f.selectedButton) {
                    case 0:
                        sendCustomCommandVFO("GT", 0, yaesu.separatedCfgForVFOs);
                        offButton(buttonYaesuAGC, "OFF", true);
                        break;
                    case 1:
                        sendCustomCommandVFO("GT", 1, yaesu.separatedCfgForVFOs);
                        onButton(buttonYaesuAGC, "FAST", false);
                        break;
                    case 2:
                        sendCustomCommandVFO("GT", 2, yaesu.separatedCfgForVFOs);
                        onButton(buttonYaesuAGC, "MID", false);
                        break;
                    case 3:
                        sendCustomCommandVFO("GT", 3, yaesu.separatedCfgForVFOs);
                        onButton(buttonYaesuAGC, "SLOW", false);
                        break;
                    case 4:
                        sendCustomCommandVFO("GT", 4, yaesu.separatedCfgForVFOs);
                        onButton(buttonYaesuAGC, "AUTO", false);
                        break;
                }
            }
        }
        /// <summary>
        /// The TRXModels.FTDX10 list has no 1.2 kHz entry, so its choices 3 and 4 send RF values 4
        /// and 5, skipping 3; other models send the choice index directly as 1 to 5. Only the 12
        /// kHz choice leaves the LED dark.
        /// </summary>
        private void buttonYaesuRoofingFilter_Click(object sender, EventArgs e) {
            FormAsk f;
            if (TRX_OMNIRIG.currentModel == TRXModels.FTDX10)
                f = new FormAsk(this, LANG.Lang.getText(this, "Select") + " R.Fil. (Roofing Filter):", 6,
                          "", "12 kHz", "3 kHz", "500 Hz", "300 Hz (optional)");
            else
                f = new FormAsk(this, LANG.Lang.getText(this, "Select") + " R.Fil. (Roofing Filter):", 6,
                         "", "12 kHz", "3 kHz", "1.2 kHz (optional)", "600 Hz", "300 Hz (optional)");
            if (f.ShowDialog() == DialogResult.OK) {
                if (TRX_OMNIRIG.currentModel == TRXModels.FTDX10) {
                    switch (f.selectedButton) {
                        case 1:
                            sendCustomCommandVFO("RF", 1, true);
                            buttonYaesuRoofingFilter.TextSmall = "12 kHz";
                            buttonYaesuRoofingFilter.Led_Checked = false;
                            break;
                        case 2:
                            sendCustomCommandVFO("RF", 2, true);
                            buttonYaesuRoofingFilter.TextSmall = "3 kHz";
                            buttonYaesuRoofingFilter.Led_Checked = true;
                            break;
                        case 3:
                            sendCustomCommandVFO("RF", 4, true);
                            buttonYaesuRoofingFilter.TextSmall = "500 Hz";
                            buttonYaesuRoofingFilter.Led_Checked = true;
                            break;
                        case 4:
                            sendCustomCommandVFO("RF", 5, true);
                            buttonYaesuRoofingFilter.TextSmall = "300 Hz";
                            buttonYaesuRoofingFilter.Led_Checked = true;
                            break;

                    }
                } else {
                    switch (f.selectedButton) {
                        case 1:
                            sendCustomCommandVFO("RF", 1, true);
                            buttonYaesuRoofingFilter.TextSmall = "12 kHz";
                            buttonYaesuRoofingFilter.Led_Checked = false;
                            break;
                        case 2:
                            sendCustomCommandVFO("RF", 2, true);
                            buttonYaesuRoofingFilter.TextSmall = "3 kHz";
                            buttonYaesuRoofingFilter.Led_Checked = true;
                            break;
                        case 3:
                            sendCustomCommandVFO("RF", 3, true);
                            buttonYaesuRoofingFilter.TextSmall = "1.2 kHz";
                            buttonYaesuRoofingFilter.Led_Checked = true;
                            break;
                        case 4:
                            sendCustomCommandVFO("RF", 4, true);
                            buttonYaesuRoofingFilter.TextSmall = "600 Hz";
                            buttonYaesuRoofingFilter.Led_Checked = true;
                            break;
                        case 5:
                            sendCustomCommandVFO("RF", 5, true);
                            buttonYaesuRoofingFilter.TextSmall = "300 Hz";
                            buttonYaesuRoofingFilter.Led_Checked = true;
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Stores the power, sends it padded to three digits, e.g. 50 gives "PC050;", and shows it
        /// in watts; assigning TRXpower also updates an open logbook window.
        /// </summary>
        private void setYaesuPower(int i) {
            YaesuPowerValue = i;
            String ii = i.ToString("000");
            currentRig.SendCustomCommand("PC" + ii + ";", 0, "");
            TRXpower = YaesuPowerValue.ToString();
            buttonYaesuPOWER.TextSmall = TRXpower + " W";
            if (formLogs != null && !formLogs.IsDisposed) {
                formLogs.UpdatePower(TRXpower);
            }
        }
        private void buttonYaesuPOWER_Click(object sender, EventArgs e) {
            int q = 1;
            // On TRXModels.FTDX101MP every preset is doubled to 10, 50, 100, 150 and 200 W, and
            // the free slider's maximum becomes 200.
            if (TRX_OMNIRIG.currentModel == TRXModels.FTDX101MP) q = 2;
            FormAsk f = new FormAsk(this, LANG.Lang.getText(this, "SelectTXPOWER", "Select TX POWER") + ":", 7, "",
                       (5 * q) + " W", //1
                       (25 * q) + " W", //2
                       (50 * q) + " W", (75 * q) + " W", (100 * q) + " W",
                       LANG.Lang.getText(this, "FIXED"));
            if (f.ShowDialog() == DialogResult.OK) {
                switch (f.selectedButton) {
                    case 1:
                        setYaesuPower(5 * q);
                        break;
                    case 2:
                        setYaesuPower(25 * q);
                        break;
                    case 3:
                        setYaesuPower(50 * q);
                        break;
                    case 4:
                        setYaesuPower(75 * q);
                        break;
                    case 5:
                        setYaesuPower(100 * q);
                        break;
                    // The free choice opens the slider with id 6, which updateFromFilter routes to
                    // setYaesuPower.
                    case 6:
                        (new FormFilter(this, LANG.Lang.getText(this, "Power in  W"), 6, YaesuPowerValue, 0, 100 * q, 1, 1, false, false, 100 * q,false,true, true, true)).ShowDialog();
                        break;
                }
            }
        }
        private void buttonYaesuON_OFF_Click(object sender, EventArgs e) {
            FormAsk f = new FormAsk(this, LANG.Lang.getText(this, "Select") + " ON/OFF option:", 3, "Power OFF TRX", "Power ON TRX", LANG.Lang.getText(this, "showOmnirig", "Show omnirig dialog to restart"));
            if (f.ShowDialog() == DialogResult.OK) {
                switch (f.selectedButton) {
                    case 0:
                        // Power off needs a second confirmation; after it every other XButton in
                        // the Yaesu group is reset to "?", unlit and disabled, leaving only the
                        // ON/OFF button usable.
                        if (LANG.Lang.ShowQuestionAttention3(this, "TRXOFF", "Are You sure to switch power OFF TRX\r\nTurning On back may not be possible in the program.\r\nThen You must do it manually on TRX") == FastQuestionResult.btn1) {
                            currentRig.SendCustomCommand("PS0;", 0, "");
                            buttonYaesuON_OFF.TextSmall = "TRX OFF";
                            buttonYaesuON_OFF.Led_Checked = false;
                            foreach (Control c in groupBoxYaesu.Controls) {
                                if (c is XButton) {
                                    if (c.Name != "buttonYaesuON_OFF") {
                                        XButton b = (XButton)c;
                                        b.TextSmall = "?";
                                        b.Led_Checked = false;
                                        b.Enabled = false;
                                    }
                                }
                            }
                        }
                        break;
                    case 1:
                        if (LANG.Lang.ShowQuestionAttention3(this, "TRXON", "Are You sure to switch power ON TRX\r\nTurning On may not be possible in the program.\r\nThen You must do it manually on TRX\r\nSometimes after TRX on Omnirig need restart in dialog window") == FastQuestionResult.btn1) {
                            // Power on is sent twice, with twelve wait() calls between the two
                            // sends.
                            currentRig.SendCustomCommand("PS1;", 0, "");
                            for (int q = 0; q < 12; q++)
                                wait();
                            currentRig.SendCustomCommand("PS1;", 0, "");
                        }
                        break;
                    case 2:
                        // Shows the OmniRig dialog so OmniRig can be restarted from there.
                        omniRigEngine.DialogVisible = true;
                        break;
                }
            }
        }
        /// <summary>
        /// Advances the read sequence by one step, but only while the Yaesu read timer runs, so
        /// calls outside a read leave the step index untouched.
        /// </summary>
        private void checkYaesuTimer()
        {
            if (timerYaesuReadValues.Enabled)
                timerReadYaesuCntr++;
        }
    }
}
