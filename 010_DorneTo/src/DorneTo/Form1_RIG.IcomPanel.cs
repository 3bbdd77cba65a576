/*
 * Runs the Icom side panel of the rig form. Click handlers open FormAsk or filter dialogs, send
 * commands through icom.sendIcomCommand, and set XButton captions and LEDs through onButton and
 * offButton. Reading the rig's state is a polled loop: each tick of timerIcomReadValues sends the
 * query for step timerReadIcomCntr. IcomTRXGetCommand parses each reply, updates buttons and
 * shared fields such as icomAF, icomNBDepth and manualNotchWidth, and moves to the next step
 * through checkIcomTimer. A step with no recognised reply is marked "?" after a few ticks and
 * skipped. Choosing a filter takes two steps: the click stores icomFilter and sends a query, and
 * the reply handler sends the actual filter change.
 */
using LANG;
using DorneTo.Dialogs;
using DorneTo.KEYBOARD;
using DorneTo.TRX_CONFIG;
using System;
using System.Windows.Forms;

namespace DorneTo {
    public partial class Form1_RIG {



        /// <summary>
        /// Sends the chosen pre-amp level as the data byte of the 0x16 0x02 command. Turning a
        /// pre-amp level on also shows the attenuator as off, the reverse of buttonIcomATT_Click,
        /// which turns the pre-amp button off. Only the attenuator button changes here; no
        /// attenuator command is sent.
        /// </summary>
        private void buttonIcomP_AMP_Click(object sender, EventArgs e) {
            FormAsk f;
            // Below 144000000 the dialog gets a count of 3 and the third label "AMP 2". Otherwise
            // the count is 2 and the third label is "Cancel", so AMP 2 is offered only below that
            // frequency.
            if (frequency < 144000000) f = new FormAsk(this, Lang.getText(this, "Select") + " Pre Amp:", 3, "OFF", "AMP 1", "AMP 2");
            else f = new FormAsk(this, Lang.getText(this, "Select") + " Pre Amp:", 2, "OFF", "AMP 1", "Cancel");
            if (f.ShowDialog() == DialogResult.OK) {
                // The selected index becomes the data byte: 0 sends "00", 1 sends "01", 2 sends
                // "02". Any other index changes neither the rig nor the buttons.
                switch (f.selectedButton) {
                    case 0:
                        icom.sendIcomCommand(currentRig, 0x16, 0x02, "00");
                        offButton(buttonIcomP_AMP, "OFF", true);
                        break;
                    case 1:
                        //AMP1
                        icom.sendIcomCommand(currentRig, 0x16, 0x02, "01");
                        onButton(buttonIcomP_AMP, "P.AMP1", false);
                        offButton(buttonIcomATT, "OFF", true);
                        break;
                    case 2:
                        //AMP2
                        icom.sendIcomCommand(currentRig, 0x16, 0x02, "02");
                        onButton(buttonIcomP_AMP, "P.AMP2", false);
                        offButton(buttonIcomATT, "OFF", true);
                        break;
                    default:
                        break;
                }
            }
        }

        private void buttonIcomATT_Click(object sender, EventArgs e) {
            // The button caption acts as the on/off state. Only "ON" and "OFF" are handled, so
            // while polling has left the caption at "?" or another text, a click does nothing.
            switch (buttonIcomATT.TextSmall) {
                case "ON":
                    icom.sendIcomCommand(currentRig, 0x11, 0x00, "");
                    offButton(buttonIcomATT, "OFF", true);
                    break;
                case "OFF":
                    // The attenuation value comes from icom.IcomATT and is appended to "11" as one
                    // hex command string. The pre-amp button is then shown as off, because the
                    // panel treats the two as exclusive.
                    icom.sendIcomCommand(currentRig, "11" + icom.IcomATT);
                    onButton(buttonIcomATT, "ON", false);
                    offButton(buttonIcomP_AMP, "OFF", true);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Offers AGC modes with the 0x16 0x12 command, where the index n becomes data "0n". The
        /// first choice, index 0 which sends "00", is labelled "OFF" only for IC_7300; for other
        /// models its label is empty.
        /// </summary>
        private void buttonIcomAGC_Click(object sender, EventArgs e) {
            string s = "";
            if (TRX_OMNIRIG.currentModel == TRXModels.IC_7300)
                s = "OFF";
            FormAsk f = new FormAsk(this, Lang.getText(this, "Select") + " AGC (Automatic Gain Control):", 4, s, "FAST", "MID", "SLOW");
            if (f.ShowDialog() == DialogResult.OK) {
                switch (f.selectedButton) {
                    case 0:
                        icom.sendIcomCommand(currentRig, 0x16, 0x12, "00");
                        offButton(buttonIcomAGC, "OFF", true);
                        break;
                    case 1:
                        icom.sendIcomCommand(currentRig, 0x16, 0x12, "01");//1=Fast
                        onButton(buttonIcomAGC, "FAST", false);
                        break;
                    case 2:
                        icom.sendIcomCommand(currentRig, 0x16, 0x12, "02");//2=Mid
                        onButton(buttonIcomAGC, "MID", false);
                        break;
                    case 3:
                        icom.sendIcomCommand(currentRig, 0x16, 0x12, "03");//3=Slow
                        onButton(buttonIcomAGC, "SLOW", false);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Sets the notch filter to off, auto or one of three manual widths, or opens a detailed
        /// notch dialog. icomManualNotch is kept in step with what was sent so icomNotchSettings
        /// can redraw the button later from stored state.
        /// </summary>
        private void buttonIcomNotch_Click(object sender, EventArgs e) {
            FormAsk f = new FormAsk(this, Lang.getText(this, "NotchFilterOpt", "Select Notch Filter Option"), 6, "Notch OFF", "Notch Auto", "Notch Manual WIDE", "Notch Manual MID", "Notch Manual NARROW", Lang.getText(this, "ManualNotch", "Manual Notch Filter Settings"));
            if (f.ShowDialog() == DialogResult.OK) {
                switch (f.selectedButton) {
                    case 0:
                        // Switching off sends both the manual-notch off and the auto-notch off,
                        // because either one alone may still be active on the rig.
                        icom.sendIcomCommand(currentRig, 0x16, 0x48, "00");//0=ManualNotch Off  1=Manual On
                        icom.sendIcomCommand(currentRig, 0x16, 0x41, "00");//0=AutoNotch OFF 1=AutoNotch ON
                        offButton(buttonIcomNotch, "OFF", true);
                        icomManualNotch = false;
                        break;
                    case 1:
                        // Only auto notch is sent here; icomManualNotch is cleared locally without
                        // sending a manual-off command.
                        icom.sendIcomCommand(currentRig, 0x16, 0x41, "01");
                        onButton(buttonIcomNotch, "AUTO", false);
                        icomManualNotch = false;
                        break;
                    case 2:
                        // Each manual choice first enables manual notch (0x48), then sends its
                        // width on 0x57: 00 for wide, 01 for mid, 02 for narrow.
                        icom.sendIcomCommand(currentRig, 0x16, 0x48, "01");//0=ManualNotch Off  1=Manual On
                        icom.sendIcomCommand(currentRig, 0x16, 0x57, "00");//00=wide,01=mid,02=narrow
                        onButton(buttonIcomNotch, "M:WIDE", false);
                        icomManualNotch = true;
                        break;
                    case 3:
                        icom.sendIcomCommand(currentRig, 0x16, 0x48, "01");//0=ManualNotch Off  1=Manual On
                        icom.sendIcomCommand(currentRig, 0x16, 0x57, "01");//00=wide,01=mid,02=narrow
                        onButton(buttonIcomNotch, "M:MID", false);
                        icomManualNotch = true;
                        break;
                    case 4:
                        icom.sendIcomCommand(currentRig, 0x16, 0x48, "01");//0=ManualNotch Off  1=Manual On
                        icom.sendIcomCommand(currentRig, 0x16, 0x57, "02");//00=wide,01=mid,02=narrow
                        onButton(buttonIcomNotch, "M:NARROW", false);
                        icomManualNotch = true;
                        break;
                    case 5:
                        // Only opens FormFilter, seeded with icomNotchValue (range 0–255, filled
                        // by polling step 5) and the current LED state; this branch sends nothing
                        // itself.
                        FormFilter fo = new FormFilter(this, Lang.getText(this, "Notch Filter"), 100, icomNotchValue, 0, 255, 1, 1, buttonIcomNotch.Led_Checked, false, 128, true, true, false, false);
                        fo.ShowDialog();
                        break;

                }
            }
        }



        /// <summary>
        /// Decodes one reply frame into p0 (command), p1 (sub-command) and data as hex strings,
        /// then updates buttons and fields. Replies to the polled commands call checkIcomTimer,
        /// which lets the tick handler move to the next step. Example: a frame whose hex is "FEFE"
        /// + 4 header chars + "161202FD" becomes "161202" after trimming, so p0 = "16", p1 = "12",
        /// data = "02", and the AGC button shows MID.
        /// </summary>
        private void IcomTRXGetCommand(object command, byte[] br) {
            if (br != null) {
                // Frames of 5 bytes or fewer, and frames not starting with FE FE, are ignored
                // without touching any button or the polling step.
                if (br.Length > 5) {
                    if (br[0] == 0xFE && br[1] == 0xFE) {
                        string hex0 = "";
                        // hex0 holds the command that was sent, as uppercase hex, so an echo of it
                        // inside the reply can be removed before parsing.
                        if (command is byte[]) {
                            byte[] inputBytes = command as byte[];
                            if (inputBytes != null && inputBytes.Length > 0) {
                                hex0 = PROCKI.bytesToHexString(inputBytes).ToUpper();
                            }
                        }
                        // Any well-formed frame shows that the rig answers, so the power button
                        // shows TRX ON and the memory button is enabled. The ON/OFF handler
                        // disables these buttons when powering off.
                        buttonIcomON_OFF.TextSmall = "TRX ON";
                        buttonIcomON_OFF.Led_Checked = true;
                        buttonIcomMemory.Enabled = true;
                        string hex = PROCKI.bytesToHexString(br).ToUpper();
                        if (!string.IsNullOrEmpty(hex) && !string.IsNullOrEmpty(hex0)) {
                            // string.Replace removes every occurrence of the command's hex, not
                            // just the echo at the start. Nothing is removed when either string is
                            // empty.
                            hex = hex.Replace(hex0, "");
                        }
                        // Drops the first 8 hex characters (4 header bytes), then the last 2 (the
                        // final byte). A 16-character string ends up as 6 characters: p0, p1 and a
                        // one-byte data field.
                        if (hex.Length > 8) hex = hex.Substring(8);
                        if (hex.Length > 3) hex = hex.Substring(0, hex.Length - 2);
                        // After trimming, a string of exactly 4 characters still passes, with data
                        // = "". Shorter results are ignored.
                        if (hex.Length > 3) {
                            string data = hex.Substring(4);
                            string p0 = hex.Substring(0, 2);
                            string p1 = hex.Substring(2, 2);
                            switch (p0) {
                                // The 15 12 reading is turned into an SWR value. This branch does
                                // not call checkIcomTimer, so it never moves the polling step.
                                case "15":
                                    switch (p1) {
                                        case "12":
                                            setSWR(icom.SWRstringToDouble(data));
                                            break;
                                        default: break;
                                    }
                                    break;
                                // Tuner state under 1C 01: 00 is off, 01 is on, 02 is tuning. Any
                                // other data only advances the polling step.
                                case "1C":
                                    checkIcomTimer();
                                    switch (p1) {
                                        case "01":
                                            switch (data) {
                                                case "00":
                                                    offButton(buttonIcomTune, "OFF", true);
                                                    break;
                                                case "01":
                                                    onButton(buttonIcomTune, "ON", true);
                                                    break;
                                                case "02":
                                                    onButton(buttonIcomTune, "Tune", true);
                                                    break;
                                            }
                                            break;
                                        default: break;
                                    }
                                    break;
                                // In 1A replies the first four hex digits name the item and the
                                // rest is its value. They are compared with icom.IcomNB(true) for
                                // NB depth and icom.IcomNB(false) for NB width.
                                case "1A":
                                    checkIcomTimer();
                                    // Data shorter than 6 characters carries no value. It still
                                    // advances the step, because checkIcomTimer ran first.
                                    if (data.Length >= 6) {
                                        string dt0 = data.Substring(0, 4);
                                        string dt1 = data.Substring(4);
                                        if (dt0 == icom.IcomNB(true)) {
                                            if (!int.TryParse(dt1, out icomNBDepth)) icomNBDepth = 5; //default DEPTH is 5.
                                        } else if (dt0 == icom.IcomNB(false)) {
                                            if (!int.TryParse(dt1, out icomNBWidth)) icomNBWidth = 128; //defalt WIDTH is 128.
                                        } else {
                                            // Any other 1A item goes to icom.readed1A. The Data
                                            // Mod button is enabled only when that call returns
                                            // true.
                                            if (icom.readed1A(dt0, dt1)) {
                                                buttonIcomDataMod.Enabled = true;
                                            }
                                        }
                                    }
                                    break;
                                // The 16 group holds switch-like settings. Most cases enable their
                                // button when the first reply arrives, since polling or the ON/OFF
                                // handler may have disabled it.
                                case "16":
                                    checkIcomTimer();
                                    switch (p1) {
                                        case "02":
                                            buttonIcomP_AMP.Enabled = true;
                                            switch (data) {
                                                case "00":
                                                    offButton(buttonIcomP_AMP, "OFF", true);
                                                    break;
                                                case "01":
                                                    // The caption "P.AMP 1" has a space here, unlike
                                                    // "P.AMP1" set by the click handler; the ATT handler
                                                    // does not depend on this caption.
                                                    onButton(buttonIcomP_AMP, "P.AMP 1", false);
                                                    break;
                                                case "02":
                                                    onButton(buttonIcomP_AMP, "P.AMP 2", false);
                                                    break;
                                            }
                                            break;
                                        case "12":
                                            buttonIcomAGC.Enabled = true;
                                            switch (data) {
                                                case "00":
                                                    offButton(buttonIcomAGC, "OFF", true);
                                                    break;
                                                case "01":
                                                    onButton(buttonIcomAGC, "FAST", false);
                                                    break;
                                                case "02":
                                                    onButton(buttonIcomAGC, "MID", false);
                                                    break;
                                                case "03":
                                                    onButton(buttonIcomAGC, "SLOW", false);
                                                    break;
                                            }
                                            break;
                                        case "22":
                                            // Stores NB on/off, then redraws the NB button from
                                            // that field through icomNBSettings.
                                            icomNBonOff = (data == "01");
                                            icomNBSettings();
                                            break;
                                        case "40":
                                            buttonIcomNR.Enabled = true;
                                            if (data == "01")
                                                onButton(buttonIcomNR, "ON", false);
                                            else
                                                offButton(buttonIcomNR, "OFF", true);
                                            break;
                                        case "41":
                                            // The notch button is redrawn only on this auto-notch
                                            // reply. icomNotchSettings also reads icomManualNotch
                                            // and manualNotchWidth, set by the 48 and 57 cases
                                            // below. Polling asks for those first: steps 3 and 4
                                            // send 72 and 87, the decimal forms of 0x48 and 0x57,
                                            // before step 6 sends 65, which is 0x41.
                                            icomAutoNotch = (data == "01");
                                            icomNotchSettings();
                                            break;
                                        case "44":
                                            if (data == "01")
                                                onButton(buttonIcomComp, "ON", true);
                                            else
                                                offButton(buttonIcomComp, "OFF", true);
                                            break;
                                        case "48":
                                            // The 48 and 57 cases only store state; they do not
                                            // redraw the button.
                                            icomManualNotch = (data == "01");
                                            break;
                                        case "57":
                                            manualNotchWidth = data;
                                            break;
                                        // Transmit bandwidth reply: 00, 01 and 02 set WIDE, MID
                                        // and NAR. Other data leaves the caption unchanged.
                                        case "58":
                                            switch (data) {
                                                case "00":
                                                    onButton(buttonIcomTBW, "WIDE", true);
                                                    break;
                                                case "01":
                                                    onButton(buttonIcomTBW, "MID", true);
                                                    break;
                                                case "02":
                                                    onButton(buttonIcomTBW, "NAR", true);
                                                    break;
                                            }
                                            break;
                                        default: break;
                                    }
                                    break;
                                // Level values are parsed as decimal digits: data "0128" gives
                                // 128. Data containing hex letters fails TryParse and changes
                                // nothing, but the polling step has already advanced.
                                case "14":
                                    checkIcomTimer();
                                    if (int.TryParse(data, out int val)) {
                                        switch (p1) {
                                            case "01":
                                                // The 0–255 level is shown as a truncated
                                                // percentage: 255 / 2.55 = 100, and 128 / 2.55 =
                                                // 50.19, shown as 50.
                                                icomAF = (int)(val / 2.55);
                                                onButton(buttonIcomAF, icomAF.ToString() + " %", true);
                                                break;
                                            case "02":
                                                icomRF = (int)(val / 2.55);
                                                onButton(buttonIcomRF, icomRF.ToString() + " %", true);
                                                break;
                                            case "03":
                                                icomSQL = (int)(val / 2.55);
                                                onButton(buttonIcomSQL, icomSQL.ToString() + " %", true);
                                                break;
                                            case "06":
                                                icomNRValue = val;
                                                break;
                                            case "07":
                                                icomPBT1Filter = val;
                                                break;
                                            case "08":
                                                icomPBT2Filter = val;
                                                break;
                                            case "0A":
                                                // The power percentage also becomes TRXpower through
                                                // icom.getPowerFromPercent. It is pushed to the logs
                                                // window only while that window exists and is not
                                                // disposed.
                                                icomPOWERValue = (int)(val / 2.55);
                                                onButton(buttonIcomPower, icomPOWERValue.ToString() + " %", true);
                                                TRXpower = icom.getPowerFromPercent(icomPOWERValue).ToString();
                                                if (formLogs != null)
                                                    if (!formLogs.IsDisposed)
                                                        formLogs.UpdatePower(TRXpower);
                                                break;
                                            case "0E":
                                                // The compressor uses a 0–10 scale instead of a
                                                // percentage: 255 / 25.5 = 10, and 128 / 25.5 =
                                                // 5.01, truncated to 5. This matches the 0–10 range
                                                // in buttonIcomComp_Click.
                                                double divide = 25.5;
                                                icomCOMPValue = (int)(val / divide);
                                                break;
                                            case "12":
                                                icomNBLevel = val;
                                                break;
                                            case "0D":
                                                icomNotchValue = val;
                                                break;
                                            default:break;
                                        }
                                    }
                                    break;
                                // For the attenuator only p1 decides: "00" means off, anything
                                // else means on. Data is ignored.
                                case "11":
                                    checkIcomTimer();
                                    buttonIcomATT.Enabled = true;
                                    if (p1 == "00")
                                        offButton(buttonIcomATT, "OFF", true);
                                    else
                                        onButton(buttonIcomATT, "ON", false);
                                    break;
                                // A 04 reply has two uses. While polling runs, it shows the
                                // current filter. Otherwise it completes a filter change that
                                // ButtonIcomFilter_Click started.
                                case "04":
                                    if (timerIcomReadValues.Enabled) {
                                        checkIcomTimer();
                                        ButtonIcomFilter.Enabled = true;
                                        // Data 01–03 sets FIL1–FIL3. p1 sets customMode only for
                                        // 06 (WFM) and 17 (DV); other p1 values leave customMode
                                        // as it was.
                                        switch (data) {
                                            case "01":
                                                onButton(ButtonIcomFilter, "FIL1", false);
                                                break;
                                            case "02":
                                                onButton(ButtonIcomFilter, "FIL2", false);
                                                break;
                                            case "03":
                                                onButton(ButtonIcomFilter, "FIL3", false);
                                                break;
                                        }
                                        switch (p1) {
                                            case "06":
                                                customMode = "WFM";
                                                break;
                                            case "17":
                                                customMode = "DV";
                                                break;
                                            default:break;
                                        }
                                    } else if (icomFilter > 0) {
                                        switch (icomFilter) {
                                            case 1:
                                                onButton(ButtonIcomFilter, "FIL1", false);
                                                icom.sendIcomCommand(currentRig, "06" + p1 + "01");
                                                break;
                                            case 2:
                                                onButton(ButtonIcomFilter, "FIL2", false);
                                                icom.sendIcomCommand(currentRig, "06" + p1 + "02");
                                                break;
                                            case 3:
                                                onButton(ButtonIcomFilter, "FIL3", false);
                                                icom.sendIcomCommand(currentRig, "06" + p1 + "03");
                                                break;
                                            default:break;
                                        }
                                    }
                                    break;
                                default: break;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Enables the NB button and shows it on or off from icomNBonOff, which the 16 22 reply
        /// sets.
        /// </summary>
        private void icomNBSettings() {
            buttonIcomNB.Enabled = true;
            if (icomNBonOff)
                onButton(buttonIcomNB, "ON", false);
            else
                offButton(buttonIcomNB, "OFF", true);
        }
        /// <summary>
        /// Auto notch takes priority and clears icomManualNotch. Otherwise the manual width code
        /// "00", "01" or "02" picks the caption, and with manual off the button shows OFF.
        /// </summary>
        private void icomNotchSettings() {
            buttonIcomNotch.Enabled = true;
            if (icomAutoNotch) {
                onButton(buttonIcomNotch, "AUTO", false);
                icomManualNotch = false;
            } else {
                if (icomManualNotch) {
                    // An empty or unknown manualNotchWidth matches no case, so the caption stays
                    // as it was.
                    switch (manualNotchWidth) {
                        case "00":
                            onButton(buttonIcomNotch, "M:WIDE", false);
                            break;
                        case "01":
                            onButton(buttonIcomNotch, "M:MID", false);
                            break;
                        case "02":
                            onButton(buttonIcomNotch, "M:NARROW", false);
                            break;
                    }
                } else offButton(buttonIcomNotch, "OFF", true);
            }
        }

        /// <summary>
        /// Opens the three-slider NB dialog. Level and width are converted from 0–255 to percent,
        /// and depth is passed as icomNBDepth + 1, so the stored default of 5 arrives as 6.
        /// </summary>
        private void buttonIcomNB_Click(object sender, EventArgs e) {
            FormFilter3 f = new FormFilter3(this, Lang.getText(this, "NoiseBallancer", "Noise Balancer (NB) Filter"), 101,
                buttonIcomNB.Led_Checked, (int)(icomNBLevel / 2.55), icomNBDepth + 1, (int)(icomNBWidth / 2.55), "LEVEL:", "DEPTH:", "WIDTH:",
                0, 100, 1, 10, 0, 100, true);
            f.ShowDialog();
        }

        /// <summary>
        /// Advances the polling step. The tick handler watches timerReadIcomCntr change to see that
        /// the last query got an answer.
        /// </summary>
        private void checkIcomTimer() {
            timerReadIcomCntr++;
        }

        private void buttonYaesuDNR_Click(object sender, EventArgs e) {
            // Opens the Yaesu DNR dialog over the range 1–15, seeded with YaesuDNRvalue and the
            // button's LED state.
            FormFilter fo = new FormFilter(this, Lang.getText(this, "DNRFilter", "DNR - Digital Noise Reduction Filter"), 5, YaesuDNRvalue, 1, 15, 1, 1, buttonYaesuDNR.Led_Checked, false, 1, true, true, false, false);
            fo.ShowDialog();
        }

        private void buttonIcomNR_Click(object sender, EventArgs e) {
            // icomNRValue is kept as the rig's 0–255 value. Dividing by 17 maps it to the dialog's
            // 0–15 range: 255 / 17 = 15, and 128 / 17 = 7.
            FormFilter fo = new FormFilter(this, Lang.getText(this, "NRFilter", "NR - Noise Reduction Filter"), 101, icomNRValue / 17, 0, 15, 1, 1, buttonIcomNR.Led_Checked, true, 7, true, true, false, false);
            fo.ShowDialog();
        }

        /// <summary>
        /// Index 0 has an empty label and is ignored. Indices 1–4 set fixed percentages through
        /// setIcomPower, and 5 opens a fine-grained 0–100 dialog.
        /// </summary>
        private void buttonIcomPower_Click(object sender, EventArgs e) {
            FormAsk f = new FormAsk(this, Lang.getText(this, "SelectTXPOWERicom", "Select TX POWER in") + " % :", 6, "", "25 %", "50 %", "75 %", "100 %", Lang.getText(this, "FIXED"));
            if (f.ShowDialog() == DialogResult.OK) {
                switch (f.selectedButton) {
                    case 1:
                        setIcomPower(25);
                        break;
                    case 2:
                        setIcomPower(50);
                        break;
                    case 3:
                        setIcomPower(75);
                        break;
                    case 4:
                        setIcomPower(100);
                        break;
                    case 5:
                        FormFilter fo = new FormFilter(this, Lang.getText(this, "PowerInP", "Power in %"), 102, icomPOWERValue, 0, 100, 1, 1, buttonIcomPower.Led_Checked, false, 100, false, true, true, true);
                        fo.ShowDialog();
                        break;
                }
            }
        }

        /// <summary>
        /// Converts a percentage to the rig's 0–255 level, rounding up. 25 gives 63.75, rounded to
        /// 64; 50 gives 127.5, rounded to 128; 100 gives 255. Values above 100 are clamped first,
        /// and negative values end at 0 after the conversion.
        /// </summary>
        private void setIcomPower(int newPWR) {
            if (newPWR > 100) newPWR = 100;
            double mnoz = 2.55;
            int data = (int)Math.Ceiling(newPWR * mnoz);
            if (data < 0) data = 0;
            if (data > 255) data = 255;
            // The level is sent as four decimal digits, for example "0128", the same form the 14
            // reply parser reads back.
            icom.sendIcomCommand(currentRig, 0x14, 0x0A, data.ToString("0000"));
            // Caption, icomPOWERValue and TRXpower are updated at once without waiting for a
            // reply. Unlike the 0A reply path, the logs window is not updated here.
            buttonIcomPower.TextSmall = newPWR.ToString() + " %";
            icomPOWERValue = newPWR;
            TRXpower = icom.getPowerFromPercent(icomPOWERValue).ToString();
        }

        private void buttonIcomTune_Click(object sender, EventArgs e) {
            string ant = Lang.getText(this, "Antenna");
            // "N/A" is set by polling step 27 when the tuner query never gets an answer. A click
            // then only beeps.
            if (buttonIcomTune.TextSmall != "N/A") {
                string msg = Lang.getText(this, "SelectTunerOption", "Select Tuner Option:");
                // Offers tuner off, on or start tuning, sent under 1C 01 with data 00, 01 or 02.
                FormAsk f = new FormAsk(this, msg, 3, "OFF " + ant + " Tuner", "ON " + ant + " Tuner", "Start tuning now");
                if (f.ShowDialog() == DialogResult.OK) {
                    switch (f.selectedButton) {
                        case 0:
                            icom.sendIcomCommand(currentRig, 0x1C, 0x01, "00");
                            offButton(buttonIcomTune, "OFF", true);
                            break;
                        case 1:
                            icom.sendIcomCommand(currentRig, 0x1C, 0x01, "01");
                            onButton(buttonIcomTune, "ON", false);
                            break;
                        case 2:
                            icom.sendIcomCommand(currentRig, 0x1C, 0x01, "02");
                            onButton(buttonIcomTune, "Tune", false);
                            break;
                        default:break;
                    }
                }
            } else System.Console.Beep();
        }

        /// <summary>
        /// The compressor dialog covers 0–10, the same scale the 0E reply produces by dividing by
        /// 25.5.
        /// </summary>
        private void buttonIcomComp_Click(object sender, EventArgs e) {
            FormFilter fo = new FormFilter(this, Lang.getText(this, "Select") + " Spech Compressor Level (COMP)", 103, icomCOMPValue, 0, 10, 1, 1, buttonIcomComp.Led_Checked, true, 5, true, true, false, false);
            fo.ShowDialog();
        }

        private void buttonIcomTBW_Click(object sender, EventArgs e) {
            // Index 0 has an empty label and is ignored. 1–3 send 00–02 on 0x16 0x58, the same
            // codes the 16 58 reply decodes.
            FormAsk f = new FormAsk(this, Lang.getText(this, "Select") + " Transmit Bandwidth Width (TBW) option:", 4, "", "WIDE", "MID", "NAR");
            if (f.ShowDialog() == DialogResult.OK) {
                switch (f.selectedButton) {
                    case 1:
                        icom.sendIcomCommand(currentRig, 0x16, 0x58, "00");
                        onButton(buttonIcomTBW, "WIDE", false);
                        break;
                    case 2:
                        icom.sendIcomCommand(currentRig,0x16, 0x58, "01");
                        onButton(buttonIcomTBW, "MID", false);
                        break;
                    case 3:
                        icom.sendIcomCommand(currentRig, 0x16, 0x58, "02");
                        onButton(buttonIcomTBW, "NAR", false);
                        break;
                    default:break;
                }
            }
        }

        /// <summary>
        /// Choosing filters 1–3 works in two steps. icomFilter is stored and a 04 query sent, and
        /// the reply handler sends the 06 command with the current mode. Indices 4 and 5 send a
        /// sharp or soft setting, and 6 opens the PBT dialog.
        /// </summary>
        private void ButtonIcomFilter_Click(object sender, EventArgs e) {
            FormAsk f = new FormAsk(this, Lang.getText(this, "Select") + " filter :", 7, "", "Filter 1 - 3.0kHz", "Filter 2 - 2.4kHz", "Filter 3 - 1.8kHz", "Set filter type SHARP", "Set  filter type Soft", "Twin PBT Parameters");
            if (f.ShowDialog() == DialogResult.OK) {
                icomFilter = f.selectedButton;
                icom.sendIcomCommand(currentRig, "04", "", 13);
                switch (f.selectedButton) {
                    case 4:
                        icom.sendIcomCommand(currentRig, 0x16, 0x56, "00");
                        break;
                    case 5:
                        icom.sendIcomCommand(currentRig, 0x16, 0x56, "01");
                        break;
                    case 6:
                        // The PBT values are stored on the rig's 0–255 scale and shown as percent,
                        // so 128 appears as 50.
                        FormFilter3 ff = new FormFilter3(this, "Twin PBT", 102, (int)(icomPBT1Filter / 2.55), (int)(icomPBT2Filter / 2.55), "PBT1:", "PBT2:", 0, 100, 0, 100, true);
                        ff.ShowDialog();
                        break;

                    default:
                        icomFilter = f.selectedButton;
                        icom.sendIcomCommand(currentRig, "04", "", 13);
                        break;

                }
        }
        }

        private void tXOnlyWhenPressedToolStripMenuItem_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// Works as a one-shot timer: it stops itself and clears doubleButton.
        /// </summary>
        private void timerDoubleButton_Tick(object sender, EventArgs e) {
            timerDoubleButton.Enabled = false;
            doubleButton = "";
        }

        private void xButtonMem_Click(object sender, EventArgs e) {
            // Keeps one memory window: it is reused while open and created again only when null or
            // disposed.
            if (fm == null || fm.IsDisposed) {
                fm = new FormMem(this);
                fm.Show();
            } else fm.Activate();
        }

        private void showPanelToolStripMenuItem_Click(object sender, EventArgs e) {
            showTRXBox(this.ShowTRXPanelToolStripMenuItem.Checked);
        }

        internal void TRXConfigPanelToolStripMenuItem_Click(object sender, EventArgs e) {
            // The panel and the SWR timer are refreshed only after the config is confirmed; a new
            // controller or rigctld address starts the rig again.
            FormTRXConfig config = new FormTRXConfig(this);
            if (config.ShowDialog() == DialogResult.OK) {
                showTRXBox(ShowTRXPanelToolStripMenuItem.Checked);
                runSWRTimer();
                if (config.controllerChanged) {
                    rigController = new RIGsController();
                    initializeRIG(false);
                }
            }
        }



        /// <summary>
        /// Resets every XButton directly inside the group box to "?" and disabled. Other control
        /// types are left alone.
        /// </summary>
        private void disableXButons(GroupBox groupBox) {
            if (groupBox.Controls != null) {
                foreach (Control c in groupBox.Controls) {
                    if (c is XButton) {
                        XButton c0 = (XButton)c;
                        c0.TextSmall = "?";
                        c0.Enabled = false;
                    }
                }
            }
        }


        /// <summary>
        /// Offers model-specific data-mod presets, a manual settings dialog, or nothing for the
        /// blank index 0. IC_705 gets five choices, and other models get four.
        /// </summary>
        private void buttonIcomDataMod_Click(object sender, EventArgs e) {
            FormAsk f;
            if (TRX_OMNIRIG.currentModel == TRXModels.IC_705)
                f = new FormAsk(this, Lang.getText(this, "Select") + " Data Mod:", 5, "", "Defaults for USB", "Defaults for WIFI", "Defaults for INTERNAL MIC", "Settings Mannually");
            else
                f = new FormAsk(this, Lang.getText(this, "Select") + " Data Mod:", 4, "", "Defaults for PC RS/USB", "Defaults for MIC", "Settings Mannually");
            if (f.ShowDialog() == DialogResult.OK) {
                // The action depends on the model. Models other than IC_705, IC_7100 and IC_7300
                // see the dialog, but nothing is sent.
                switch (TRX_OMNIRIG.currentModel) {
                    case TRXModels.IC_705:
                        switch (f.selectedButton) {
                            case 1: icom.setDataMod(currentRig, ICOM_OMNIRIG.DataMods.USB, ICOM_OMNIRIG.DataMods.USB, 128, 128); break;
                            case 2: icom.setDataMod(currentRig, ICOM_OMNIRIG.DataMods.WLAN, ICOM_OMNIRIG.DataMods.WLAN, 128, 128); break;
                            case 3: icom.setDataMod(currentRig, ICOM_OMNIRIG.DataMods.MIC, ICOM_OMNIRIG.DataMods.MIC, 128, 128); break;
                            case 4: new FormIcomDataMods(this).ShowDialog(); break;
                        }
                        break;
                    case TRXModels.IC_7100:
                        switch (f.selectedButton) {
                            case 1: icom.setDataMod(currentRig, ICOM_OMNIRIG.DataMods.USB, ICOM_OMNIRIG.DataMods.USB, 128, 128); break;
                            case 2: icom.setDataMod(currentRig, ICOM_OMNIRIG.DataMods.USB, ICOM_OMNIRIG.DataMods.MIC, 128, 128); break;
                            case 3: new FormIcomDataMods(this).ShowDialog(); break;
                        }
                        break;
                    case TRXModels.IC_7300:
                        switch (f.selectedButton) {
                            // For IC_7300, index 1 pairs USB with MIC_USB, while IC_7100 pairs USB
                            // with USB. Index 2 is the same USB and MIC pair on both models.
                            case 1: icom.setDataMod(currentRig, ICOM_OMNIRIG.DataMods.USB, ICOM_OMNIRIG.DataMods.MIC_USB, 128, 128); break;
                            case 2: icom.setDataMod(currentRig, ICOM_OMNIRIG.DataMods.USB, ICOM_OMNIRIG.DataMods.MIC, 128, 128); break;
                            case 3: new FormIcomDataMods(this).ShowDialog(); break;
                        }
                        break;
                    default: break;
                }
            }
        }



        private void buttonIcomAF_Click(object sender, EventArgs e) {
            FormFilter fo = new FormFilter(this, "AF " + Lang.globalText("in") + " %", 104, icomAF, 0, 100, 1, 1, false, false, 100, false, true, true, true);
            fo.ShowDialog();
        }

        private void buttonIcomRF_Click(object sender, EventArgs e) {
            FormFilter fo = new FormFilter(this, "RF " + Lang.globalText("in") + " %", 105, icomRF, 0, 100, 1, 1, false, false, 100, false, true, true, true);
            fo.ShowDialog();
        }

        private void buttonIcomSQL_Click(object sender, EventArgs e) {
            FormFilter fo = new FormFilter(this, "SQL " + Lang.globalText("in") + " %", 106, icomSQL, 0, 100, 1, 1, false, false, 100, false, true, true, true);
            fo.ShowDialog();
        }

        private void button1_Click(object sender, EventArgs e) {
            // Sends this fixed command string on every click, with no dialog or button update.
            icom.sendIcomCommand(currentRig, "080000");
        }

        private void buttonIcomMemory_Click(object sender, EventArgs e) {
            new FormIcomMemory(this).ShowDialog();
        }

        /// <summary>
        /// Offers power off, power on, the rig engine's own dialog, or the TRX configuration.
        /// </summary>
        private void buttonIcomON_OFF_Click(object sender, EventArgs e) {
            FormAsk f = new FormAsk(this, Lang.getText(this, "Select") + " ON/OFF option:", 4, "Power OFF TRX", "Power ON TRX", "Show omnirig dialog to restart", "Icom Configuration");
            if (f.ShowDialog() == DialogResult.OK) {
                switch (f.selectedButton) {
                    case 0:
                        // Power off is sent only after confirmation. Then every XButton in
                        // groupBoxIcom except the power button is reset to "?", unlit and
                        // disabled. They come back one by one as IcomTRXGetCommand receives
                        // replies.
                        if (Lang.ShowQuestionAttention3(this, "TRXOFF", "Are You sure to switch power OFF TRX\r\nTurning On back may not be possible in the program.\r\nThen You must do it manually on TRX") == FastQuestionResult.btn1) {
                            icom.sendIcomCommand(currentRig, 0x18, 0x00);
                            offButton(buttonIcomON_OFF, "TRX OFF", true);
                            foreach (Control c in this.groupBoxIcom.Controls) {
                                if (c is XButton) {
                                    if (c.Name != "buttonIcomON_OFF") {
                                        XButton xb = (XButton)c;
                                        xb.TextSmall = "?";
                                        xb.Led_Checked = false;
                                        xb.Enabled = false;
                                    }
                                }
                            }
                        }
                        break;
                    case 1:
                        if (Lang.ShowQuestionAttention3(this, "TRXON", "Are You sure to switch power ON TRX\r\nTurning On may not be possible in the program.\r\nThen You must do it manually on TRX\r\nSometimes after TRX on Omnirig need restart in dialog window") == FastQuestionResult.btn1) {
                            // Power on is only sent. No button changes until a reply frame arrives
                            // and IcomTRXGetCommand sets TRX ON.
                            icom.sendIcomCommand(currentRig, 0x18, 0x01);
                        }
                        break;
                    case 2:
                        omniRigEngine.DialogVisible = true;
                        break;
                    case 3:
                        if (new FormTRXConfig(this).ShowDialog() == DialogResult.OK) {

                        }                        
                        break;
                    default:break;

                }
            }
        }

        /// <summary>
        /// The Yaesu data-mod dialog gets a fifth choice, "MOD AUTO", only when yaesu.haveModAuto
        /// is true. FT_891 and FT_991A get a fixed three-choice dialog instead.
        /// </summary>
        private void buttonYaesuMod_Click(object sender, EventArgs e) {
            FormAsk f;
            string obm_button = "";
            int button = 4;
            if (yaesu.haveModAuto) {
                obm_button = "MOD AUTO";
                button = 5;
            }
            if (TRX_OMNIRIG.currentModel == TRXModels.FT_891 || TRX_OMNIRIG.currentModel == TRXModels.FT_991A)
                f = new FormAsk(this, Lang.getText(this, "Select") + " Data Mod:", 3, "", "MOD FOR MIC", "MOD FOR REAR");
            else
                f = new FormAsk(this, Lang.getText(this, "Select") + " Data Mod:", button, "", "MOD FOR MIC", "MOD FOR DATA/REAR", "MOD FOR USB", obm_button);
            // The selected index is passed straight to yaesu.setDataMod, including 0 for the blank
            // first choice.
            if (f.ShowDialog() == DialogResult.OK) yaesu.setDataMod(currentRig, f.selectedButton);
        }

        /// <summary>
        /// Hotkeys are reloaded only when the keyboard dialog returns OK. Any exception is logged
        /// and not rethrown.
        /// </summary>
        private void KeyboardShortcutToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                if (new FormKeyboardConfig(this).ShowDialog() == DialogResult.OK)
                    KeyboardShortCut.LOAD_HOTKEY(this);                
            } catch (Exception ex) { Log.AddException(ex);}
        }

        /// <summary>
        /// Marks Up and Down as input keys so the focused attenuator button takes them instead of
        /// moving focus. Up turns the attenuator on and the pre-amp off; Down turns the attenuator
        /// off.
        /// </summary>
        private void buttonIcomATT_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
            if (e.KeyData == Keys.Up) {
                e.IsInputKey = true;
                icom.sendIcomCommand(currentRig, "11" + icom.IcomATT);
                onButton(buttonIcomATT, "ON", false);
                offButton(buttonIcomP_AMP, "OFF", true);
            }
            if (e.KeyData == Keys.Down) {
                e.IsInputKey = true;
                icom.sendIcomCommand(currentRig, 0x11, 0x00);
                offButton(buttonIcomATT, "OFF", true);
            }
        }

        /// <summary>
        /// Arrow keys pressed with Ctrl, Alt or Shift are marked as input keys. The base handler
        /// runs only for keys not marked here.
        /// </summary>
        private void Form1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
            if (e.Control || e.Alt || e.Shift) {
                if (e.KeyData == Keys.Up || e.KeyData == Keys.Right || e.KeyData == Keys.Down || e.KeyData == Keys.Left)
                    e.IsInputKey = true;
            }
            if (!e.IsInputKey) base.OnPreviewKeyDown(e);
        }

        /// <summary>
        /// A state machine of 28 steps, numbered 0–27, that reads the rig's settings one query per
        /// tick. timerReadIcomCntr is the current step and advances when IcomTRXGetCommand accepts
        /// a reply. If a step stays unchanged too long, its button is marked unknown and the step
        /// is skipped.
        /// </summary>
        private void timerIcomReadValues_Tick(object sender, EventArgs e)
        {
            // Without the rig engine no query can be sent, so polling stops and leaves the
            // counters as they are.
            if (omniRigEngine == null)
            {
                timerIcomReadValues.Stop();
                return;
            }

            // The timer is stopped at the start of each tick and restarted at the end only when a
            // query was sent. So the finished and given-up paths leave it stopped.
            timerIcomReadValues.Stop();
            timerReadIcomValuesCounter++;
            // After 200 ticks in total the run is abandoned: both counters are reset and the
            // load-values button is enabled so the user can start again.
            if (timerReadIcomValuesCounter > 200)
            {
                timerReadIcomValuesCounter = 0;
                timerReadIcomCntr = 0;
                buttonTRX_LOAD_VALUES.Enabled = true;
            }
            else
            {
                // A changed step means a reply arrived since the last tick, so the retry count
                // restarts for the new step.
                if(timerReadIcomValuesOldCommandIDX != timerReadIcomCntr)
                { timerReadIcomValuesOldCommandIDX = timerReadIcomCntr; timerReadIcomValuesCommandCount = 0; }
                else
                {
                    timerReadIcomValuesCommandCount++;
                    // A step gets one tick to send plus four unchanged ticks. On the fifth tick at
                    // the same step the count reaches 4, which exceeds 3, and the step is skipped.
                    if(timerReadIcomValuesCommandCount>3)
                    {
                        // Each step has its own button to show as "?". Steps 18 and 19 instead
                        // reset the PBT values to 128, and step 27 marks the tuner "N/A", which
                        // makes buttonIcomTune_Click only beep.
                        switch (timerReadIcomCntr)
                        {
                            case 0: offButton(buttonIcomP_AMP, "?", false); break;
                            case 1: offButton(buttonIcomATT, "?", false); break;
                            case 2: offButton(buttonIcomAGC, "?", false); break;
                            case 3:
                            case 4:
                            case 5:
                            case 6: offButton(buttonIcomNotch, "?", false); break;
                            case 7:
                            case 8:
                            case 9:
                            case 10: offButton(buttonIcomNB, "?", false); break;
                            case 11:
                            case 12: offButton(buttonIcomNR, "?", false); break;
                            case 13: offButton(buttonIcomPower, "?",false); break;
                            case 14: offButton(buttonIcomTBW, "?", false); break;
                            case 15:
                            case 16: offButton(buttonIcomComp, "?", false); break;
                            case 17: offButton(ButtonIcomFilter, "?", false); break;
                            case 18: icomPBT1Filter = 128; break;
                            case 19: icomPBT2Filter = 128; break;
                            case 20:
                            case 21:
                            case 22:
                            case 23: offButton(buttonIcomDataMod, "?", false); break;
                            case 24: offButton(buttonIcomAF, "?", false); break;
                            case 25: offButton(buttonIcomRF, "?", false); break;
                            case 26: offButton(buttonIcomSQL, "?", false); break;
                            case 27: offButton(buttonIcomTune, "N/A", false); break;


                        }
                        // Skipping a step moves timerReadIcomCntr directly. On the next tick it
                        // differs from the stored old index, so the retry count resets.
                        timerReadIcomCntr++;
                    }
                }
                // The decimal arguments 22, 20 and 28 equal 0x16, 0x14 and 0x1C, the command
                // groups the reply parser matches as "16", "14" and "1C".
                switch (timerReadIcomCntr)
                {
                    case 0: icom.sendIcomCommand(currentRig, 22, 02, "", 9); break;                      // PreAmp
                    case 1: icom.sendIcomCommand(currentRig, "11", "", 13); break;                       // Attenuator
                    case 2: icom.sendIcomCommand(currentRig, 22, 18, "", 9); break;                      // AGC
                    case 3: icom.sendIcomCommand(currentRig, 22, 72, "", 9); break;                      // NFilter Auto/Manuael
                    case 4: icom.sendIcomCommand(currentRig, 22, 87, "", 11); break;                     // Notch Filter Manual Width
                    case 5: icom.sendIcomCommand(currentRig, 20, 13, "", 11); break;                     // Notchc Filter Value
                    case 6: icom.sendIcomCommand(currentRig, 22, 65, "", 9); break;                      // NB On/Off
                    case 7: icom.getNBLevel(currentRig); break;                     // NB Level
                    case 8: icom.getNBDepth(currentRig); break;                     // NB Depth
                    case 9: icom.getNBWidth(currentRig); break;                     // NB Width
                    case 10: icom.sendIcomCommand(currentRig, 22, 34, "", 9); break;
                    case 11: icom.sendIcomCommand(currentRig, 20, 6, "", 11); break;                     // NR Level
                    case 12: icom.sendIcomCommand(currentRig, 22, 64, "", 9); break;
                    case 13: icom.sendIcomCommand(currentRig, 20, 10, "", 11); break;                    // SWR/PWR
                    case 14: icom.sendIcomCommand(currentRig, 22, 88, "", 9); break;                     // TWBETR
                    case 15: icom.sendIcomCommand(currentRig, 20, 14, "", 11); break;                    // Comp Level
                    case 16: icom.sendIcomCommand(currentRig, 22, 68, "", 9); break;                     // Comp On/Off
                    // icomFilter is set to -1 before the filter query, so the non-polling branch
                    // of the 04 reply handler matches no filter and sends nothing for this query.
                    case 17: icomFilter = -1; icom.sendIcomCommand(currentRig, "04", "", 13); break;     // Data Mode Filter 
                    case 18: icom.sendIcomCommand(currentRig, 20, 7, "", 11); break;                     // PBT1
                    case 19: icom.sendIcomCommand(currentRig, 20, 8, "", 11); break;                     // PBT2
                    case 20: icom.askDataMod(currentRig, 0); break;                // DataMode,
                    case 21: icom.askDataMod(currentRig, 1); break;                // DataModeInPUT,
                    case 22: icom.askDataMod(currentRig, 2); break;                // DataOutPut
                    case 23: icom.askDataMod(currentRig, 3); break; 
                    case 24: icom.sendIcomCommand(currentRig, 20, 1, "", 11); break;                     // AF
                    case 25: icom.sendIcomCommand(currentRig, 20, 2, "", 11); break;                     // RF
                    case 26: icom.sendIcomCommand(currentRig, 20, 3, "", 11); break;                     // SQL
                    case 27: icom.sendIcomCommand(currentRig, 28, 1, "", 11); break;                     // Tunner

                    // Past step 27 the run is finished: the counter resets, the timer stays
                    // stopped, the load button is enabled, and the SWR timer starts. The method
                    // returns so the timer is not restarted.
                    default: timerReadIcomCntr = 0; timerIcomReadValues.Stop(); buttonTRX_LOAD_VALUES.Enabled = true; runSWRTimer(); return;
                }
                // The timer restarts only after a query was sent, so the next tick can check
                // whether the step advanced.
                timerIcomReadValues.Start();
            }
        }
    }
}
