/*
 * Keeps the frequency display, mode, band and TX indicator in step with the connected rig, and
 * writes user tuning back to it. A timer calls updateTRXValues, which reads the active VFO through
 * getFrequency, counts failed reads in badFrequency, then hands the value to showFreq and
 * selectBand. Digit clicks, wheel steps and the kHz buttons change the frequency field and go
 * through writeFrequency and writeVFO; these set inClicked and skipTimer so the next polls do not
 * overwrite the new value. The same file switches TX on and off from the button, the keyboard and
 * a time-limit timer, selects rig 1 or 2, and reports errors through setError.
 */
using OmniRig;
using System;
using System.Drawing;
using System.Windows.Forms;
using DorneTo.TRX_CONFIG;
using DorneTo.KEYBOARD;
using DorneTo.DIAG;
using DorneTo.Properties;

namespace DorneTo
{
    public partial class Form1_RIG : BaseForm
    {

        /// <summary>
        /// Reads the active VFO's own frequency when the rig says it is readable, otherwise the
        /// generic Freq. Returns -1 when there is no rig or any read throws, so callers treat any
        /// value of 0 or less as a failed read.
        /// </summary>
        long getFrequency() {
            try
            {
                if (currentRig == null)
                    return -1;
                if (VFO_A)
                {
                    if (currentRig.IsParamReadable(RigParamX.PM_FREQA))
                        return currentRig.FreqA;
                }
                else
                {
                    if (currentRig.IsParamReadable(RigParamX.PM_FREQB))
                        return currentRig.FreqB;
                }
                return currentRig.Freq;
            }
            catch { }
            return -1;
        }

        /// <summary>
        /// Polls without force, so the click and skip guards in updateTRXValues still apply.
        /// </summary>
        private void timerGetFrequency_Tick(object sender, EventArgs e)
        {
            updateTRXValues(false);

        }

        /// <summary>
        /// Each poll syncs the VFO flag, reads the frequency, tracks failed reads, updates the log
        /// window, the mode text and the TX button colour, and then redraws the digits and the
        /// band. A true force bypasses inClicked and skipTimer and is meant for callers that need a
        /// read right away.
        /// </summary>
        void updateTRXValues(bool force)
        {
            if (rigController != null && rigController.doNothing())
                return;

            if (currentRig == null)
                return;

            // The counter reaches 100 only after 100 failed reads in a row. This block sits ahead
            // of the guards, so the error text is shown even on a skipped poll.
            if (badFrequency == 100)
            {
                s8.Value = "F";
                s7.Value = "r";
                s6.Value = " ";
                s5.Value = "E";
                s4.Value = "r";
                s3.Value = "r";
                s2.Value = "o";
                s1.Value = "r";
                s0.Value = " ";
                sDot.Visible = false;
                // The label is saved only when prev is empty, so showing the error again does not
                // replace the saved rig name with the error text.
                if (string.IsNullOrEmpty(prev))
                    prev = labelRig.Text;
                labelRig.Text = LANG.Lang.getText(this, "frErr", "Can't read frequency");
                labelRig.ForeColor = Color.FromArgb(255, 255, 192);
            }
            try
            {
                // inClicked is true while a click or wheel handler is writing. skipTimer is set to
                // 4 by writeFrequency, so the four ticks after a write return here and leave the
                // new value on screen.
                if (force == false)
                {
                    if (inClicked)
                        return;
                    if (skipTimer > 0)
                    {
                        skipTimer--;
                        return;
                    }
                }
                // Follows a VFO change made on the rig itself. All three A-side values select A
                // and all three B-side values select B; any other value leaves the flag and the
                // LEDs as they are.
                switch (currentRig.Vfo)
                {
                    case RigParamX.PM_VFOA:
                    case RigParamX.PM_VFOAA:
                    case RigParamX.PM_VFOAB:
                        if (VFO_A == false || buttonVFO_B.Led_Checked == true)
                        {
                            VFO_A = true;
                            buttonVFO_A.Led_Checked = VFO_A;
                            buttonVFO_B.Led_Checked = !VFO_A;
                        }
                        break;
                    case RigParamX.PM_VFOB:
                    case RigParamX.PM_VFOBB:
                    case RigParamX.PM_VFOBA:
                        if (VFO_A == true || buttonVFO_A.Led_Checked == true)
                        {
                            VFO_A = false;
                            buttonVFO_A.Led_Checked = VFO_A;
                            buttonVFO_B.Led_Checked = !VFO_A;
                        }
                        break;
                }

                long f;
                // In transponder mode the shown value is the rig frequency plus transponderOffset,
                // and writeFrequency subtracts the same offset. For example, with an offset of
                // 1000 a rig at 7000000 is shown as 7001000.
                if (workWithTransponderToolStripMenuItem.Checked == false)
                {
                    f = getFrequency();
                }
                else
                {
                    f = getFrequency() + transponderOffset;
                }

                // Failed reads 1 to 100 toggle the dot, so it blinks. The poll after the counter
                // reaches 100 shows the error text, and two more failures take the counter to 102,
                // where it stays with the dot hidden.
                if (f <= 0)
                {
                    if (badFrequency < 100)
                    {
                        badFrequency++;
                        sDot.Visible = !sDot.Visible;
                    }
                    else
                    {
                        if (badFrequency < 102)
                        {
                            badFrequency++;
                            sDot.Visible = false;
                        }
                    }
                    return;
                }
                // The label is put back only from 102, the state reached after the error text has
                // been shown.
                if (badFrequency == 102)
                {
                    labelRig.Text = prev;
                    labelRig.ForeColor = Color.Silver;
                }
                badFrequency = 0;

                frequency = f;

                if (formLogs != null && formLogs.IsDisposed == false)
                    formLogs.updateValuesFromTRX(false);

                // A non-empty customMode replaces the mode that the rig reports.
                if (string.IsNullOrEmpty(customMode))
                {
                    buttonMode.TextSmall = niceModeString(currentRig.Mode);
                }
                else
                    buttonMode.TextSmall = customMode;

                // Tx is a bit set, so TX and RX are tested separately. A poll repaints the button
                // only while canUpdateButton is true. A repaint or a click clears it, and it is
                // set again only when this read equals the previous one, so right after a change
                // of state one poll passes without a repaint.
                RigParamX txs = currentRig.Tx;
                if ((txs & RigParamX.PM_TX) == RigParamX.PM_TX)
                {
                    try
                    {
                        // While the rig reports TX, the log window is told on every poll, not only
                        // on the change.
                        if (formLogs != null && formLogs.IsDisposed == false)
                            formLogs.StartTX();
                    }
                    catch (Exception er)
                    {
                        Log.AddException(er);
                    }
                    if (canUpdateButton == true)
                    {
                        buttonTX.gradientBottom = Color.FromArgb(64, 0, 0);
                        buttonTX.gradientHighLight = Color.FromArgb(255, 192, 192);
                        buttonTX.gradientTop = Color.Red;
                        buttonTX.updateColors();
                        canUpdateButton = false;
                    }
                }
                if ((txs & RigParamX.PM_RX) == RigParamX.PM_RX)
                {
                    if (canUpdateButton == true)
                    {
                        buttonTX.gradientBottom = Color.FromArgb(0, 64, 0);
                        buttonTX.gradientHighLight = Color.Lime;
                        buttonTX.gradientTop = Color.FromArgb(0, 192, 0);
                        buttonTX.updateColors();
                        canUpdateButton = false;
                    }
                }

                if (canUpdateButton == false && oldIsTx == txs)
                    canUpdateButton = true;
                oldIsTx = txs;
                showFreq(false);
                selectBand();
            }
            catch (Exception ee)
            {
                setError("Get Frequency ERR", ee);
            }
        }

        /// <summary>
        /// Integer division turns the frequency into whole thousands, which are then matched
        /// against inclusive ranges. For example, 14074000 gives 14074 and "20m", while 3850000
        /// gives 3850, which lies above the 80m range and shows "-".
        /// </summary>
        private void selectBand()
        {
            try
            {
                long f = frequency / 1000;
                switch (f)
                {
                    case long n when (n >= 1810 && n <= 2000):
                        buttonBand.TextSmall = "160m";
                        break;
                    case long n when (n >= 3500 && n <= 3800):
                        buttonBand.TextSmall = "80m";
                        break;
                    case long n when (n >= 5351 && n <= 5367):
                        buttonBand.TextSmall = "60m";
                        break;
                    case long n when (n >= 7000 && n <= 7200):
                        buttonBand.TextSmall = "40m";
                        break;
                    case long n when (n >= 10100 && n <= 10150):
                        buttonBand.TextSmall = "30m";
                        break;
                    case long n when (n >= 14000 && n <= 14350):
                        buttonBand.TextSmall = "20m";
                        break;
                    case long n when (n >= 18068 && n <= 18168):
                        buttonBand.TextSmall = "17m";
                        break;
                    case long n when (n >= 21000 && n <= 21450):
                        buttonBand.TextSmall = "15m";
                        break;
                    case long n when (n >= 24890 && n <= 24990):
                        buttonBand.TextSmall = "12m";
                        break;
                    case long n when (n >= 28000 && n <= 29700):
                        buttonBand.TextSmall = "10m";
                        break;
                    case long n when (n >= 50000 && n <= 52000):
                        buttonBand.TextSmall = "6m";
                        break;
                    case long n when (n >= 70000 && n <= 70300):
                        buttonBand.TextSmall = "4m";
                        break;
                    case long n when (n >= 144000 && n <= 146000):
                        buttonBand.TextSmall = "2m";
                        break;
                    case long n when (n >= 430000 && n <= 440000):
                        buttonBand.TextSmall = "70cm";
                        break;
                    case long n when (n >= 1240000 && n <= 1300000):
                        buttonBand.TextSmall = "23cm";
                        break;
                    default:
                        buttonBand.TextSmall = "-";
                        break;
                }

            }
            catch (Exception ex)
            {
                setError("Select Band ERR", ex);
            }
        }
        /// <summary>
        /// Redraws only when the value changed or force is set. The number is left-padded with '*'
        /// to 12 characters and spread so that s0 holds the last digit. For example, 7074000
        /// becomes "*****7074000": s0 to s2 show 0, s3 shows 4, s6 shows 7, and s7 to s11 show '*'.
        /// </summary>
        void showFreq(bool force)
        {
            try
            {
                if (force || lastFreq != frequency)
                {
                    updateBlindInfo();
                    lastFreq = frequency;
                    string s = frequency.ToString();
                    // A negative value such as -1 would show a minus sign, so it is replaced by 12
                    // stars, all blank digits.
                    if (frequency < 0) s = "************";
                    sDot.Visible = s.Length >= 4;
                    while (s.Length < 12) s = "*" + s;
                    s0.Value = s[11].ToString();
                    s1.Value = s[10].ToString();
                    s2.Value = s[9].ToString();
                    s3.Value = s[8].ToString();
                    s4.Value = s[7].ToString();
                    s5.Value = s[6].ToString();
                    s6.Value = s[5].ToString();
                    s7.Value = s[4].ToString();
                    s8.Value = s[3].ToString();
                    s9.Value = s[2].ToString();
                    s10.Value = s[1].ToString();
                    s11.Value = s[0].ToString();
                }
            }
            catch (Exception er)
            {
                setError("Show Frequency ERR", er);
            }
        }
        /// <summary>
        /// Passes the enum member's name, so the text follows the names in RigParamX.
        /// </summary>
        public string niceModeString(RigParamX mode)
        {
            return niceModeString(mode.ToString());
        }
        /// <summary>
        /// The order matters: "_L" and "_U" must become " LSB" and " USB" before the remaining
        /// underscores turn into spaces. For example, "PM_SSB_U" becomes "SSB USB".
        /// </summary>
        public string niceModeString(string mode)
        {
            string s = mode.Replace("PM_", "").Replace("_L", " LSB").Replace("_U", " USB").Replace('_', ' ');
            return s;
        }

        /// <summary>
        /// Drops the part below 1000 and adds 500, so 7074321 becomes 7074500. inClicked keeps a
        /// poll from running over the write.
        /// </summary>
        private void button500_Click(object sender, EventArgs e)
        {
            if (rigController != null && rigController.doNothing())
                return;

            if (currentRig == null)
                return;
            inClicked = true;
            frequency = 500 + ((frequency / 1000) * 1000);
            writeFrequency();
            inClicked = false;
        }

        /// <summary>
        /// Drops the part below 1000, so 7074321 becomes 7074000.
        /// </summary>
        private void button000_Click(object sender, EventArgs e)
        {
            if (rigController != null && rigController.doNothing())
                return;

            if (currentRig == null)
                return;
            inClicked = true;
            frequency = (frequency / 1000) * 1000;
            writeFrequency();
            inClicked = false;
        }
        /// <summary>
        /// In the non-Hamlib path, with split off or manual, only the active VFO is written, and
        /// Freq is used when that VFO is not writable. With a fixed or custom split, the active VFO
        /// gets freq and the other VFO gets freq plus the offset. For example, with B active,
        /// SPLIT_MINUS5 and 14200000, B gets 14200000 and A gets 14195000.
        /// </summary>
        void writeVFO(long freq)
        {
            if (rigController != null && rigController.doNothing())
                return;

            if (currentRig == null) return;
            // Hamlib path: sets the main frequency, then lets SetSplitMode place the transmit side
            // at freq + diff. Manual split leaves the transmit side alone.
            if (rigController.currentRigController == TRX_CONFIG.RIG_CONTROLLER.HAMLIB)
            {
                currentRig.Freq = freq;
                if (splitOption != SPLIT_OPTIONS.SPLIT_OFF && splitOption != SPLIT_OPTIONS.SPLIT_UNKNOWN)
                {
                    // SPLIT_ON_MANUALLY keeps diff at 0, but the check below skips SetSplitMode
                    // for it anyway.
                    long diff = 0;
                    switch (splitOption)
                    {
                        case SPLIT_OPTIONS.SPLIT_PLUS5:
                            diff = 5000;
                            break;

                        case SPLIT_OPTIONS.SPLIT_MINUS5:
                            diff = -5000;
                            break;

                        case SPLIT_OPTIONS.SPLIT_PLUS10:
                            diff = 10000;
                            break;

                        case SPLIT_OPTIONS.SPLIT_MINUS10:
                            diff = -10000;
                            break;

                        case SPLIT_OPTIONS.SPLIT_ON_CUSTOM:
                            diff = splitCustomOffset;
                            break;

                        default:
                            break;

                    }

                    if (splitOption != SPLIT_OPTIONS.SPLIT_ON_MANUALLY)
                        currentRig.SetSplitMode(freq, freq + diff);
                }
            }
            else
            {
                if (splitOption == SPLIT_OPTIONS.SPLIT_OFF || splitOption == SPLIT_OPTIONS.SPLIT_ON_MANUALLY)
                {
                    if (VFO_A)
                    {
                        if (currentRig.IsParamWriteable(RigParamX.PM_FREQA)) currentRig.FreqA = freq; else currentRig.Freq = freq;
                    }
                    else
                    {
                        if (currentRig.IsParamWriteable(RigParamX.PM_FREQB)) currentRig.FreqB = freq; else currentRig.Freq = freq;
                    }
                }
                else
                {
                    if (VFO_A)
                    {
                        currentRig.FreqA = freq;
                        switch (splitOption)
                        {
                            case SPLIT_OPTIONS.SPLIT_PLUS5:
                                currentRig.FreqB = freq + 5000;
                                break;

                            case SPLIT_OPTIONS.SPLIT_MINUS5:
                                currentRig.FreqB = freq - 5000;
                                break;

                            case SPLIT_OPTIONS.SPLIT_PLUS10:
                                currentRig.FreqB = freq + 10000;
                                break;

                            case SPLIT_OPTIONS.SPLIT_MINUS10:
                                currentRig.FreqB = freq - 10000;
                                break;

                            case SPLIT_OPTIONS.SPLIT_ON_CUSTOM:
                                currentRig.FreqB = freq + splitCustomOffset;
                                break;

                            // Options without a case here leave the other VFO unchanged.
                            default:
                                break;
                        }
                    }
                    else
                    {
                        currentRig.FreqB = freq;
                        switch (splitOption)
                        {
                            case SPLIT_OPTIONS.SPLIT_PLUS5:
                                currentRig.FreqA = freq + 5000;
                                break;

                            case SPLIT_OPTIONS.SPLIT_MINUS5:
                                currentRig.FreqA = freq - 5000;
                                break;

                            case SPLIT_OPTIONS.SPLIT_PLUS10:
                                currentRig.FreqA = freq + 10000;
                                break;

                            case SPLIT_OPTIONS.SPLIT_MINUS10:
                                currentRig.FreqA = freq - 10000;
                                break;

                            case SPLIT_OPTIONS.SPLIT_ON_CUSTOM:
                                currentRig.FreqA = freq + splitCustomOffset;
                                break;

                            default:
                                break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The fixed offsets are applied in writeVFO as ±5000 and ±10000; SPLIT_ON_CUSTOM uses
        /// splitCustomOffset.
        /// </summary>
        public enum SPLIT_OPTIONS { SPLIT_UNKNOWN, SPLIT_OFF, SPLIT_MINUS5, SPLIT_MINUS10, SPLIT_PLUS5, SPLIT_PLUS10, SPLIT_ON_MANUALLY, SPLIT_ON_CUSTOM };

        /// <summary>
        /// Values below 1 are ignored. Others are clamped into the field itself, between 1000 and
        /// 999999999999, the largest value that fits the 12 display digits. The transponder offset
        /// is removed before writeVFO, skipTimer holds off the next four polls, and updateBlindInfo
        /// runs even when the write throws.
        /// </summary>
        void writeFrequency()
        {
            try
            {
                if (frequency < 1)
                    return;

                if (frequency < 1000) frequency = 1000;
                if (frequency > 999999999999) frequency = 999999999999;
                if (workWithTransponderToolStripMenuItem.Checked == false)
                {
                    writeVFO(frequency);
                }
                else
                {
                    long f = frequency - transponderOffset;
                    writeVFO(f);
                }

                showFreq(false);
                //getting from the rig always old frequency
                skipTimer = 4;

                if (formLogs != null && formLogs.IsDisposed == false)
                    formLogs.updateValuesFromTRX(false);
            }
            catch (Exception ee)
            {
                setError("Write Frequency ERR", ee);
            }
            updateBlindInfo();
        }
        /// <summary>
        /// Runs the first step immediately, so a press tunes at once, and then leaves the repeats
        /// to timer2.
        /// </summary>
        void startT2()
        {
            t2Cntr = 0;
            timer2.Interval = 500;
            timer2.Start();
            timer2_Tick(null, null);
        }
        /// <summary>
        /// A freqDelta of 0, set by stopT2, ends the repeat. The first step sets the interval to
        /// 400 ms, then 300 and 200, and from the fourth step on it stays at 100 ms. t2Cntr stops
        /// at 10, so the switch no longer changes it.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (freqDelta == 0)
            {
                timer2.Stop();
                return;
            }
            if (t2Cntr < 10)
                t2Cntr++;
            switch (t2Cntr)
            {
                case 1:
                    timer2.Interval = 400;
                    break;
                case 2:
                    timer2.Interval = 300;
                    break;
                case 3:
                    timer2.Interval = 200;
                    break;
                case 4:
                    timer2.Interval = 100;
                    break;
            }
            inClicked = true;
            frequency += freqDelta;
            writeFrequency();
            inClicked = false;
            timer2.Start();
        }
        /// <summary>
        /// Clearing freqDelta also makes any tick that is already queued stop the timer.
        /// </summary>
        void stopT2()
        {
            timer2.Stop();
            freqDelta = 0;
            t2Cntr = 0;
        }
        /// <summary>
        /// The digit's Tag is parsed as the step for each repeat. The left button raises the
        /// frequency, or, with the split-click option on, raises it in the upper half of the digit
        /// and lowers it in the lower half. The right button always lowers it. Other buttons leave
        /// freqDelta as it is, which after a MouseUp is 0, so the first tick stops the timer.
        /// </summary>
        private void s1_MouseDown(object sender, MouseEventArgs e)
        {
            inClicked = true;
            SelvaRa.SevenSegment seg = (SelvaRa.SevenSegment)sender;
            seg.Focus();   // Mono gives the wheel to the focused control, so the wheel then tunes this digit
            int delta = int.Parse(seg.Tag.ToString());
            if (e.Button == MouseButtons.Left)
            {
                if (leftMouseButtoToolStripMenuItem.Checked)
                {
                    if (e.Y < seg.Height / 2)
                        freqDelta = delta;
                    else
                        freqDelta = -delta;
                }
                else
                    freqDelta = delta;
            }
            if (e.Button == MouseButtons.Right)
            {
                freqDelta = -delta;
            }
            inClicked = false;
            startT2();
        }

        /// <summary>
        /// Releasing the button ends the auto-repeat that MouseDown started.
        /// </summary>
        private void s1_MouseUp(object sender, MouseEventArgs e)
        {
            stopT2();
        }

        /// <summary>
        /// Each wheel event moves the frequency by one Tag step, whatever the size of e.Delta. A
        /// zero Delta still rewrites the unchanged value. Parse or write errors are logged, and
        /// inClicked is cleared after the catch in every case.
        /// </summary>
        private void s0_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                int fd = e.Delta;
                inClicked = true;
                SelvaRa.SevenSegment seg = (SelvaRa.SevenSegment)sender;
                long delta = long.Parse(seg.Tag.ToString());
                if (fd > 0)
                {
                    frequency += delta;
                }
                if (fd < 0)
                {
                    frequency -= delta;
                }
                writeFrequency();
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
            inClicked = false;
        }


        /// <summary>
        /// While dwn is true, the form follows the cursor's offset from sx and sy, starting at lx
        /// and ly. For example, with sx at 100 and the cursor at 130, dx is -30 and Left becomes lx
        /// + 30.
        /// </summary>
        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            if (dwn == true)
            {
                int dx = sx - Control.MousePosition.X;
                int dy = sy - Control.MousePosition.Y;
                Left = lx - dx;
                Top = ly - dy;
            }
        }
        /// <summary>
        /// Makes OmniRig rig 1 current, marks it in the menu and in TRX_OMNIRIG, saves the
        /// settings, refreshes the panel and the SWR timer, checks the rig status and highlights
        /// the Rig1 button. selectRig2ToolStripMenuItem_Click mirrors this for rig 2.
        /// </summary>
        private void selectRig1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (omniRigEngine != null)
            {
                try
                {
                    currentRig = omniRigEngine.Rig1;
                    selectRig1ToolStripMenuItem.Checked = true;
                    selectRig2ToolStripMenuItem.Checked = false;
                    TRX_OMNIRIG.currentRig = DorneTo.TRX_CONFIG.TRXRig.RIG1;
                    labelRig.Text = currentRig.RigType;

                    SAVE();
                    showTRXBox(ShowTRXPanelToolStripMenuItem.Checked);
                    if (TRX_OMNIRIG.getSWR)
                        timerSWR.Enabled = true;
                    checkRigError();
                    currentRig.SendCustomCommand("\r\n", 0, "");

                    xButtonRig1.ForeColor = Color.FromArgb(255, 224, 192);
                    xButtonRig2.ForeColor = Color.FromArgb(168, 168, 168);

                    xButtonRig1.AlwaysDrawOutline = true;
                    xButtonRig2.AlwaysDrawOutline = false;
                }
                catch(Exception ex)
                {
                    setError("Select Rig1 ERR", ex);
                }
            }
        }

        /// <summary>
        /// errText with its spaces removed is the translation key, and errText itself is the
        /// fallback. A given text is logged only when it differs from the last one, so an error
        /// repeated on every poll is logged once. With an exception, the button shows the text and
        /// lastErr keeps the exception. Without one, it is treated as a rig status error and the
        /// button shows a generic OmniRig message. An empty or null errText does nothing.
        /// </summary>
        void setError(string errText, Exception ex)
        {
            if (!string.IsNullOrEmpty(errText))
            {
                errText = LANG.Lang.getText(this, errText.Replace(" ", ""), errText);
                if (ex != null)
                {
                    if (lastErrText != errText)
                    {
                        Log.Add("ERR:" + errText);
                        Log.AddException(ex);
                        lastErrText = errText;
                    }
                    lastErr = ex;
                    xButtonErr.Text = errText;
                    lastRigErrorStatus = "";
                }
                else
                {
                    if (lastErrText != errText)
                    {
                        Log.Add("OMNIRIG ERROR: " + errText);

                        lastErrText = errText;
                    }
                    lastRigErrorStatus = errText;
                    xButtonErr.Text = LANG.Lang.getText(this, "OmnirigERR", "Omnirig ERR.");
                    lastErr = null;
                }
                xButtonErr.Visible = true;
            }
        }

        /// <summary>
        /// Same steps as the rig 1 handler, with the menu items and button highlight swapped.
        /// </summary>
        private void selectRig2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (omniRigEngine != null)
            {
                try
                {
                    currentRig = omniRigEngine.Rig2;
                    selectRig1ToolStripMenuItem.Checked = false;
                    selectRig2ToolStripMenuItem.Checked = true;
                    TRX_OMNIRIG.currentRig = DorneTo.TRX_CONFIG.TRXRig.RIG2;
                    labelRig.Text = currentRig.RigType;

                    SAVE();
                    showTRXBox(ShowTRXPanelToolStripMenuItem.Checked);
                    if (TRX_OMNIRIG.getSWR)
                        timerSWR.Enabled = true;
                    checkRigError();
                    currentRig.SendCustomCommand("\r\n", 0, "");

                    xButtonRig1.ForeColor = Color.FromArgb(168, 168, 168);
                    xButtonRig2.ForeColor = Color.FromArgb(255, 224, 192);

                    xButtonRig1.AlwaysDrawOutline = false;
                    xButtonRig2.AlwaysDrawOutline = true;
                }
                catch (Exception ex)
                {
                    setError("Select Rig2 ERR", ex);
                }
            }
        }

        /// <summary>
        /// Returns true and reports through setError whenever the current rig is not online. It
        /// reads currentRig without a null check, so callers assign it first.
        /// </summary>
        bool checkRigError()
        {
            if (currentRig.Status != OmniRig.RigStatusX.ST_ONLINE)
            {
                lastRigErrorStatus = currentRig.StatusStr.ToString();
                setError("Rig ERROR", null);
                return true;
            }
            return false;
        }

        /// <summary>
        /// In press-to-talk mode a click does nothing here, because MouseDown and MouseUp drive TX.
        /// canUpdateButton is still cleared first, so the next poll does not repaint the button.
        /// </summary>
        private void buttonTX_Click(object sender, EventArgs e)
        {
            if (rigController != null && rigController.doNothing())
                return;
            if (currentRig == null)
                return;
            canUpdateButton = false;
            if (tXOnlyWhenPressedToolStripMenuItem.Checked)
                return;
            tx = !tx;
            if (tx)
                startTX();
            else
                stopTX(false);
        }
        /// <summary>
        /// Passing true for isFht leaves the fht form open; every other call closes and disposes
        /// it.
        /// </summary>
        public void stopTX(bool isFht = false)
        {
            if (rigController != null && rigController.doNothing())
                return;
            if (currentRig == null)
                return;
            try
            {
                if (currentRig != null)
                    currentRig.Tx = OmniRig.RigParamX.PM_RX;
            }
            catch { }
            // The rig is put to receive and the TX time limit stopped first in every case; when
            // the log is the main window the panel's own TX state and button are left untouched.
            timerStopTx.Stop();
            if (logIsMainWindow)
                return;
            try
            {
                if (isFht == false && fht != null && !fht.IsDisposed)
                {
                    try
                    {
                        fht.Close();
                        fht.Dispose();
                    }
                    catch (Exception ex)
                    {
                        Log.AddException(ex);
                    }
                }
                tx = false;
                buttonTX.gradientBottom = Color.FromArgb(0, 64, 0);
                buttonTX.gradientHighLight = Color.Lime;
                buttonTX.gradientTop = Color.FromArgb(0, 192, 0);
                buttonTX.updateColors();
            }
            catch(Exception ex)
            {
                setError("STOP TX ERR", ex);
            }
        }
        /// <summary>
        /// Sets tx, keys the rig, paints the button red and tells the log window. It then starts
        /// timerStopTx, whose tick ends the transmission.
        /// </summary>
        public void startTX()
        {
            if (rigController != null && rigController.doNothing())
                return;
            if (currentRig == null)
                return;
            try
            {
                tx = true;
                currentRig.Tx = OmniRig.RigParamX.PM_TX;
                buttonTX.gradientBottom = Color.FromArgb(64, 0, 0);
                buttonTX.gradientHighLight = Color.FromArgb(255, 192, 192);
                buttonTX.gradientTop = Color.Red;
                buttonTX.updateColors();

                try
                {
                    if (formLogs != null && formLogs.IsDisposed == false)
                        formLogs.StartTX();
                }
                catch (Exception ee)
                {
                    Log.AddException(ee);
                }

                timerStopTx.Start();
            }
            catch(Exception ex)
            {
                setError("Start TX ERR", ex);
            }
        }
        /// <summary>
        /// A single tick is enough, because stopTX stops this timer.
        /// </summary>
        private void timerStopTx_Tick(object sender, EventArgs e)
        {
            stopTX(false);
        }

        /// <summary>
        /// Under Wine, TopMost is not changed, but the menu state is still saved.
        /// </summary>
        private void alwaysOnTopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (WineHelper.runInWine == false)
                TopMost = alwaysOnTopToolStripMenuItem.Checked;
            SAVE();
        }

        private void hideInTaskBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ShowInTaskbar = !hideInTaskBarToolStripMenuItem.Checked;
            SAVE();
        }

        /// <summary>
        /// When the menu button itself raised the event, the menu opens through
        /// Program.ShowContextSafe. Otherwise, for example with a null sender or another control,
        /// it opens at the menu button's corner. Selecting the first item lets the keyboard move
        /// through the menu right away.
        /// </summary>
        private void buttonMenu_Click(object sender, EventArgs e)
        {
            if(sender == null || (sender as Control) == null || (sender as Control).Name != nameof(buttonMenu))
                contextMenuStrip1.Show(this.buttonMenu, 0, 0);
            else
                Program.ShowContextSafe(contextMenuStrip1);
            contextMenuStrip1.Select();
            contextMenuStrip1.Items[0].Select();
        }

        /// <summary>
        /// In press-to-talk mode, TX lasts only while the button is held.
        /// </summary>
        private void buttonTX_MouseDown(object sender, MouseEventArgs e)
        {
            if (!tXOnlyWhenPressedToolStripMenuItem.Checked)
                return;
            startTX();
        }

        private void buttonTX_MouseUp(object sender, MouseEventArgs e)
        {
            if (!tXOnlyWhenPressedToolStripMenuItem.Checked)
                return;
            stopTX(false);
        }

        #region KEYBOARD_TRX_TX
        /// <summary>
        /// Returns true only when TX starts and the fht form is shown for another form. With
        /// txOnPressed, every key down sets TX, so key repeats just start it again, and key up ends
        /// it. Otherwise each press toggles TX. Does nothing when the log is the main window.
        /// </summary>
        public bool localKeyboardTXKeyDown(KeyEventArgs e, bool anotherForm = false)
        {
            if (logIsMainWindow)
                return false;
            bool retValue = false;

            if (KeyboardShortCut.proccedLocalKeyboardShortcut(e.Alt, e.Control, e.Shift, e.KeyCode))
            {
                if (KeyboardShortCut.txOnPressed)
                    tx = true;
                else
                    tx = !tx;
                if (tx)
                {
                    startTX();
                    if (anotherForm)
                    {
                        if (fht == null || fht.IsDisposed)
                            fht = new KEYBOARD.FormHookTX(this);
                        Program.ShowForm(fht, 12, false, null);
                        retValue = true;
                    }
                }
                else
                {
                    stopTX(false);
                    if (fht != null && fht.IsDisposed == false)
                    {
                        fht.Close();
                        fht.Dispose();
                    }
                }
            }
            return retValue;
        }
        /// <summary>
        /// Ends TX only in hold-to-transmit mode; in toggle mode the next key down turns it off.
        /// </summary>
        public void localKeyboardTXKeyUp(KeyEventArgs e, bool anotherForm = false)
        {
            if (logIsMainWindow)
                return;

            if (KeyboardShortCut.proccedLocalKeyboardShortcut(e.Alt, e.Control, e.Shift, e.KeyCode))
            {
                if (KeyboardShortCut.txOnPressed)
                {
                    stopTX(false);
                    if (anotherForm)
                    {
                        if (fht != null && fht.IsDisposed == false)
                        {
                            fht.Close();
                            fht.Dispose();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps one diagnostics window. The FormClosed handler clears the reference, so the next
        /// call creates a new window instead of showing a disposed one.
        /// </summary>
        public void showDiag(Form own)
        {
            if (formDiag == null)
            {
                formDiag = new FormDiag();
                formDiag.FormClosed += (object s, FormClosedEventArgs e) => formDiag = null;
                formDiag.Show(own);
            }
            else
            {
                Program.ShowForm(formDiag, 10);
            }
        }
        /// <summary>
        /// Closing fires the handler from showDiag, which sets formDiag back to null.
        /// </summary>
        public void hideDiag()
        {
            if (formDiag != null)
            {
                formDiag.Close();
            }
        }
        #endregion
    }
}
