/*
 * Polls a Yaesu transceiver through OmniRig, sending the CAT query for one step of an index that
 * runs from 0 to 20 on each timer tick. If a step isn't advanced within a few ticks, its button is
 * marked "?". Features the rig lacks are marked "-" and skipped at once. Polling stops and the
 * load button is re-enabled when the index passes the last query or the overall tick budget runs
 * out. A normal finish also starts or stops the SWR timer, and a shift button handler opens a
 * modal filter dialog.
 */
using System;
using System.Windows.Forms;
using LANG = ADMIN.LANG;

namespace DorneTo {
    public partial class Form1 : Form {
        /// <summary>
        /// Within this method timerReadYaesuCntr only moves forward on a timeout or a skipped
        /// feature, so while it stays put the same query is sent again on every tick.
        /// </summary>
        private void timerReadYaesuValues_Tick(object sender, EventArgs e) {
            if (omniRigEngine == null) {
                timerYaesuReadValues.Stop();
                return;
            }
            // timerReadYaesuValuesCounter is a budget for the whole pass, so on the 201st tick the
            // pass is abandoned wherever it stands.
            timerReadYaesuValuesCounter++;
            if (timerReadYaesuValuesCounter > 200) {//FT891 need more time
                timerReadYaesuValuesCounter = 0; //reset command timer
                timerReadYaesuCntr = 0;          //and start reading values from Yaesu
                timerYaesuReadValues.Stop();
                buttonTRX_LOAD_VALUES.Enabled = true;
                return;
            }
            // A new index resets the retry count, and an unchanged one counts another tick. For
            // example, the first tick on step 4 sets the count to 0 and sends PA. Ticks two to
            // four raise it to 1, 2 and 3 and send PA again. On the fifth tick it becomes 4, step
            // 4 is marked "?" and step 5 is sent in the same tick.
            if(timerReadYaesuValuesOldCommandIDX != timerReadYaesuCntr)
            {
                timerReadYaesuValuesOldCommandIDX = timerReadYaesuCntr;
                timerReadYaesuValuesCommandCount = 0;
            }
            else {
                timerReadYaesuValuesCommandCount++;
                if (timerReadYaesuValuesCommandCount > 3)
                {
                    // Cases 10 and 12 are the first of the paired contour and NB queries and only
                    // clear and disable their button. Cases 16 and 17 both mark DNR, and case 18
                    // leaves every button as it is.
                    switch (timerReadYaesuCntr)
                    {
                        case 0: offButton(buttonYaesuPOWER, "?"); break;
                        case 1: offButton(buttonYaesuRoofingFilter, "?"); break;
                        case 2: offButton(buttonYaesuAntenaTuner, "?"); break;
                        case 3: offButton(buttonYaesuAntenaNumber, "?"); break;
                        case 4: offButton(buttonYaesuPreAmp, "?"); break;
                        case 5: offButton(buttonYaesuATT, "?"); break;
                        case 6: offButton(buttonYaesuAGC, "?"); break;
                        case 7: offButton(buttonYaesuRX, "?"); break;
                        case 8: offButton(buttonYaesuNotch, "?"); break;
                        case 9: offButton(buttonYaesuNotch, "?"); break;
                        case 10: buttonYaesuContour.Enabled = false; buttonYaesuContour.Led_Checked = false; break;
                        case 11: offButton(buttonYaesuContour, "?"); break;
                        case 12: buttonYaesuNB.Led_Checked = false; buttonYaesuNB.Enabled = false; break;
                        case 13: offButton(buttonYaesuNB, "?"); break;
                        case 14: offButton(buttonYaesuShift, "?"); break;
                        case 15: offButton(buttonYaesuWidth, "?"); break;
                        case 16:
                        case 17: offButton(buttonYaesuDNR, "?"); break;
                        case 18: break;
                        case 19: offButton(buttonYaesuRF, "?"); break;
                        case 20: offButton(buttonYaesuSQL, "?"); break;
                    }
                    timerReadYaesuCntr++;
                }
            }
            // With separate per-VFO settings the current vfo selects the query target, otherwise
            // "0" is used, so step 4 then sends "PA0;".
            string filter;
            if (yaesu.separatedCfgForVFOs) filter = vfo; else filter = "0";
            switch (timerReadYaesuCntr) {
                case 0: currentRig.SendCustomCommand("PC;", 0, ""); break; //power
                // When the feature is absent the step is skipped. Its button shows "-", the index
                // advances, and the tick budget is decremented so that the recursive call's
                // increment nets to zero. The recursion then sends the next query within the same
                // tick.
                case 1:
                    if (yaesu.haveRF_Filter)
                        currentRig.SendCustomCommand("RF" + filter + ";", 0, "");
                    else
                    { offButton(buttonYaesuRoofingFilter, "-"); timerReadYaesuCntr++; timerReadYaesuValuesCounter--; timerReadYaesuValues_Tick(null, null); return; }
                    break;
                case 2: currentRig.SendCustomCommand("AC;", 0, ""); break; //antena tuner
                // Same skip as the roofing filter step when the antenna menu is disabled.
                case 3:
                    if (yaesu.isAntenaMenuEnabled)
                        currentRig.SendCustomCommand("AN" + filter + ";", 0, "");
                    else
                    { offButton(buttonYaesuAntenaNumber, "-"); timerReadYaesuCntr++; timerReadYaesuValuesCounter--; timerReadYaesuValues_Tick(null, null); return; }
                    break;
                case 4: currentRig.SendCustomCommand("PA" + filter + ";", 0, ""); break; //preamp
                case 5: currentRig.SendCustomCommand("RA" + filter + ";", 0, ""); break; //att
                case 6: currentRig.SendCustomCommand("GT" + filter + ";", 0, ""); break; //agc
                // Same skip when the rig has only one receiver.
                case 7:
                    if (!yaesu.haveTwoRXes)
                    { offButton(buttonYaesuRX, "-"); timerReadYaesuCntr++; timerReadYaesuValuesCounter--; timerReadYaesuValues_Tick(null, null); return; }
                    else
                        currentRig.SendCustomCommand("FR;", 0, "");
                    break;
                // Steps 8 and 9, and likewise 10 and 11, query the same function twice, with
                // sub-parameter 0 and then 1.
                case 8: currentRig.SendCustomCommand("BP" + filter + "0;", 0, ""); break; //manual notch off
                case 9: currentRig.SendCustomCommand("BP" + filter + "1;", 0, ""); break; //manual notch on
                case 10: currentRig.SendCustomCommand("CO" + filter + "0;", 0, ""); break; //contur off
                case 11: currentRig.SendCustomCommand("CO" + filter + "1;", 0, ""); break; //contur on
                 case 12: currentRig.SendCustomCommand("NB" + filter + ";", 0, ""); break; //nb
                case 13: currentRig.SendCustomCommand("NL0;", 0, ""); break;//nl allways off in omnirig, not exist on some radios
                case 14: currentRig.SendCustomCommand("IS" + filter + ";", 0, ""); break;//shift
                case 15: currentRig.SendCustomCommand("SH" + filter + ";", 0, ""); break;//width
                 case 16: currentRig.SendCustomCommand("NR" + filter + ";", 0, ""); break;//DNR
                 case 17: currentRig.SendCustomCommand("RL" + filter + ";", 0, ""); break;//CNB
                 // Step 18 hands the query to the yaesu object instead of building a command
                 // string here.
                 case 18: yaesu.readRF_SQL(currentRig);  break;
                case 19: currentRig.SendCustomCommand("RG" + filter + ";", 0, ""); break;
                case 20: currentRig.SendCustomCommand("SQ" + filter + ";", 0, ""); break;
                // Any index past 20 ends a complete pass, so the index is reset for the next pass
                // and SWR polling is reconsidered.
                default:
                    {
                        timerReadYaesuCntr = 0;              //and start reading values from Yaesu
                        timerYaesuReadValues.Stop();
                        buttonTRX_LOAD_VALUES.Enabled = true;
                        runSWRTimer();
                        break;
                    }
            }
        }

        private void startTimerSWR() {
            // periodSWR is in seconds, so a value of 5 gives a 5000 ms interval.
            timerSWR.Interval = TRX.periodSWR * 1000;
            timerSWR.Start();
        }
        private void runSWRTimer() {
            // SWR polling starts only while a Yaesu or Icom panel is shown. Turning it off also
            // closes an open SWR window and clears FormSWR.isHidden.
            if (TRX.getSWR) {
                if (groupBoxYaesu.Visible || groupBoxIcom.Visible)
                    startTimerSWR();
            } else {
                timerSWR.Stop();
                if (SWR != null && !SWR.IsDisposed && SWR.Visible) {
                    SWR.Close();
                    FormSWR.isHidden = false;
                }
            }
        }

        /// <summary>
        /// Opens FormFilter modally, so this handler returns only after the dialog closes. It
        /// passes the current YaesuShiftValue and the numbers -60 and 60.
        /// </summary>
        private void buttonYaesuShift_Click(object sender, EventArgs e) {
            (new FormFilter(this, LANG.Lang.getText(this, "Shift frequency"), 3, YaesuShiftValue, -60, 60, 1, 20, true, true, 0,false,false, false, true)).ShowDialog();
        }
    }
}
