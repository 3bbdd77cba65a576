using System;
using System.Windows.Forms;
using LANG = ADMIN.LANG;

namespace DorneTo {
    public partial class Form1 : Form {
        /// <summary>
        /// Only one brand's read sequence runs at a time. The other brand's timer is stopped, and
        /// both sets of step and retry state are reset, so each load starts at step 0. If neither
        /// panel is visible, nothing happens.
        /// </summary>
        private void buttonTRX_LOAD_VALUES_Click(object sender, EventArgs e) {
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
                // Stays disabled until the read sequence ends or times out. The Yaesu tick
                // re-enables it in both cases.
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
            // Split is refused only when neither VFO A nor VFO B frequency can be written. If
            // either one can be written, the dialog is offered.
            if ((!currentRig.IsParamWriteable(OmniRig.RigParamX.PM_FREQA)) && (!currentRig.IsParamWriteable(OmniRig.RigParamX.PM_FREQB))) {
                buttonSplit.Led_Checked = false;
                buttonSplit.TextSmall = LANG.Lang.getText(this, "Unavailable");
                splitOption = SPLIT_OPTIONS.SPLIT_OFF;
                currentRig.Split = OmniRig.RigParamX.PM_SPLITOFF;
                return;
            }
            // The seven labels map to selectedButton 0 to 6, and the switch below depends on that
            // order.
            FormAsk f = new FormAsk(this, LANG.Lang.getText(this, "SelectSplitOption", "Select Split Option"), 7,
                                        LANG.Lang.getText(this, "Split OFF", "Split OFF"), LANG.Lang.getText(this, "Split Mannualy", "Split Mannualy"),
                                        "Split +5kHz progr.", "Split -5kHz progr.", "Split +10kHz prog.",
                                        "Split -10kHz prog.", "Split - select offset");
            if (f.ShowDialog() == DialogResult.OK) {
                // Every choice except OFF first makes VFO A active through its own button handler
                // and waits. This happens before split is touched, even if the custom offset
                // dialog is later cancelled.
                if (f.selectedButton != 0) {
                    if (VFO_A == false) {
                        buttonVFO_A_Click(null, null);
                        wait10();
                    }
                }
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
                        // If this dialog is cancelled, splitOption, splitCustomOffset and the
                        // rig's split state are all left as they were.
                        SetFrequency f2 = new SetFrequency(this, splitCustomOffset, true, blindMode, false, 0, 0, true);
                        if (f2.ShowDialog() == DialogResult.OK) {
                            splitCustomOffset = f2.frequency;
                            splitOption = SPLIT_OPTIONS.SPLIT_ON_CUSTOM;
                            currentRig.Split = OmniRig.RigParamX.PM_SPLITON;
                        }
                        break;
                }
                // onlyText skips reading currentRig.Split, so the option just chosen is shown as
                // set here.
                showSplitValue(true);
            }
        }

        /// <summary>
        /// With onlyText false, splitOption is brought into line with the rig's reported split
        /// state before the button text is drawn.
        /// </summary>
        private void showSplitValue(bool onlyText = false) {
            if (!onlyText) {
                // The rig reports only on or off, not which offset was used. So a program-chosen
                // offset option is kept while split stays on.
                if (currentRig.Split == OmniRig.RigParamX.PM_SPLITON) {
                    // Split that was switched on outside this program has no known option, so it
                    // is shown as manual.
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
                    // Offsets above 1000 Hz are shown in kHz with one decimal, for example 1500
                    // gives "1.5 kHz". Exactly 1000, and any negative offset, stay in Hz, for
                    // example -2000 gives "-2000 Hz".
                    if (splitCustomOffset > 1000)
                        buttonSplit.TextSmall = ((double)splitCustomOffset / 1000.0).ToString("0.0") + " kHz";
                    else
                        buttonSplit.TextSmall = splitCustomOffset.ToString() + " Hz";
                    break;
            }
            // Runs on every call, including text-only updates from the split dialog.
            writeFrequency();
        }
        private void buttonYaesuAntenaTuner_Click(object sender, EventArgs e) {
            string antenaString = LANG.Lang.getText(this, "Antenna");
            string antenaQuestion = LANG.Lang.getText(this, "SelectTunerOption", "Select Tuner Option:");
            // Each model gets its own option list and command set. Models not listed here get no
            // dialog at all.
            switch (TRX.currentModel) {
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
                                    // Only the tuning-start commands pass "AC" as the reply
                                    // terminator. The on/off commands pass an empty string.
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
                            // Values 1 to 3 are appended to this menu prefix to select the tuner
                            // type. OFF and tuning start use AC commands instead.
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
                            // Values 1 to 4 are appended to this menu prefix to select the tuner
                            // type. OFF and tuning start use AC commands instead.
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
            // The first label is blank, so index 0 does nothing. Only antennas 1 to 3 send a
            // command.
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
            // Radios with a single preamp get two buttons and a blank third label, so only IPO and
            // AMP 1 can be chosen.
            if (yaesu.haveOnePreamps) {
                ampString2 = "";
                q1LineCount = 2;
            }
            FormAsk f = new FormAsk(this, LANG.Lang.getText(this, "Select") + " Pre Amp:", q1LineCount, "IPO", "AMP 1", ampString2);
            if (f.ShowDialog() == DialogResult.OK) {
                switch (f.selectedButton) {
                    case 0:
                        // The per-VFO form of the command is chosen by yaesu.separatedCfgForVFOs.
                        // The same holds for ATT and AGC below.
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
        private void buttonYaesuRoofingFilter_Click(object sender, EventArgs e) {
            FormAsk f;
            // The first label is blank in both lists, so index 0 sends nothing.
            if (TRX.currentModel == TRXModels.FTDX10)
                f = new FormAsk(this, LANG.Lang.getText(this, "Select") + " R.Fil. (Roofing Filter):", 6,
                          "", "12 kHz", "3 kHz", "500 Hz", "300 Hz (optional)");
            else
                f = new FormAsk(this, LANG.Lang.getText(this, "Select") + " R.Fil. (Roofing Filter):", 6,
                         "", "12 kHz", "3 kHz", "1.2 kHz (optional)", "600 Hz", "300 Hz (optional)");
            if (f.ShowDialog() == DialogResult.OK) {
                // On FTDX10 the dialog position and the command value differ. Position 3 ("500
                // Hz") sends 4 and position 4 ("300 Hz") sends 5. On other models the position
                // equals the value.
                if (TRX.currentModel == TRXModels.FTDX10) {
                    switch (f.selectedButton) {
                        case 1:
                            sendCustomCommandVFO("RF", 1, true);
                            buttonYaesuRoofingFilter.TextSmall = "12 kHz";
                            // The 12 kHz filter is the only choice that turns the LED off.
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
        /// Power goes out as three digits, for example 5 gives "PC005;" and 200 gives "PC200;". The
        /// value is stored before sending, so YaesuPowerValue always holds the last requested
        /// setting.
        /// </summary>
        private void setYaesuPower(int i) {
            YaesuPowerValue = i;
            String ii = i.ToString("000");
            currentRig.SendCustomCommand("PC" + ii + ";", 0, "");
            TRXpower = YaesuPowerValue.ToString();
            buttonYaesuPOWER.TextSmall = TRXpower + " W";
            // The logbook is updated only while its form exists and has not been disposed.
            if (formLogs != null && !formLogs.IsDisposed) {
                formLogs.UpdatePower(TRXpower);
            }
        }
        private void buttonYaesuPOWER_Click(object sender, EventArgs e) {
            int q = 1;
            // On FTDX101MP every preset and the custom maximum are doubled. That gives 10, 50,
            // 100, 150 and 200 W, with a 200 W limit.
            if (TRX.currentModel == TRXModels.FTDX101MP) q = 2;
            // The first label is blank, so index 0 does nothing.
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
                    // Custom power starts from the current YaesuPowerValue and is limited to 0 to
                    // 100*q W.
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
                        // Power-off is only sent after a second confirmation, because turning the
                        // radio back on from here may not work.
                        if (LANG.Lang.ShowQuestionAttention3(this, "TRXOFF", "Are You sure to switch power OFF TRX\r\nTurning On back may not be possible in the program.\r\nThen You must do it manually on TRX") == FastQuestionResult.Yes) {
                            currentRig.SendCustomCommand("PS0;", 0, "");
                            buttonYaesuON_OFF.TextSmall = "TRX OFF";
                            buttonYaesuON_OFF.Led_Checked = false;
                            // Every other XButton in the Yaesu panel is disabled and marked "?".
                            // That leaves the ON/OFF button as the only control that can still be
                            // used while the radio is off.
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
                        if (LANG.Lang.ShowQuestionAttention3(this, "TRXON", "Are You sure to switch power ON TRX\r\nTurning On may not be possible in the program.\r\nThen You must do it manually on TRX\r\nSometimes after TRX on Omnirig need restart in dialog window") == FastQuestionResult.Yes) {
                            // PS1 is sent twice, with twelve wait() calls between the two sends.
                            // The second send is a further attempt if the first is not acted on.
                            // Button states are not restored here.
                            currentRig.SendCustomCommand("PS1;", 0, "");
                            for (int q = 0; q < 12; q++)
                                wait();
                            currentRig.SendCustomCommand("PS1;", 0, "");
                        }
                        break;
                    case 2:
                        // Shows the OmniRig dialog so the rig connection can be restarted by hand,
                        // for example after powering on.
                        omniRigEngine.DialogVisible = true;
                        break;
                }
            }
        }
        /// <summary>
        /// Moves the read sequence on by one step. It does nothing while the read timer is stopped,
        /// so a call after the sequence ends does not move the start step of the next load.
        /// </summary>
        private void checkYaesuTimer()
        {
            if (timerYaesuReadValues.Enabled)
                timerReadYaesuCntr++;
        }

        /// <summary>
        /// Each tick sends the command for the current step, timerReadYaesuCntr. The step advances
        /// through checkYaesuTimer or through the retry limit below. Steps 0 to 20 each read one
        /// setting, and any higher step ends the sequence.
        /// </summary>
        private void timerReadYaesuValues_Tick(object sender, EventArgs e) {
            if (omniRigEngine == null) {
                timerYaesuReadValues.Stop();
                return;
            }
            // Counts every tick of the whole sequence, retries included. It is not reset per step.
            timerReadYaesuValuesCounter++;
            if (timerReadYaesuValuesCounter > 200) {//FT891 need more time
                timerReadYaesuValuesCounter = 0; //reset command timer
                timerReadYaesuCntr = 0;          //and start reading values from Yaesu
                timerYaesuReadValues.Stop();
                buttonTRX_LOAD_VALUES.Enabled = true;
                return;
            }
            // A new step resets its retry count. The first send of a step counts as 0.
            if(timerReadYaesuValuesOldCommandIDX != timerReadYaesuCntr)
            {
                timerReadYaesuValuesOldCommandIDX = timerReadYaesuCntr;
                timerReadYaesuValuesCommandCount = 0;
            }
            else {
                timerReadYaesuValuesCommandCount++;
                // A step is sent four times in total. On the fifth tick without progress, its
                // button is marked unknown and the next step's command is sent in the same tick.
                // OldCommandIDX is not updated, so the next tick starts the new step at retry 0.
                if (timerReadYaesuValuesCommandCount > 3)
                {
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
                        // Steps 8 and 9, notch off and on, share one button. The same holds for
                        // contour at 10 and 11, and NB at 12 and 13.
                        case 9: offButton(buttonYaesuNotch, "?"); break;
                        case 10: buttonYaesuContour.Enabled = false; buttonYaesuContour.Led_Checked = false; break;
                        case 11: offButton(buttonYaesuContour, "?"); break;
                        case 12: buttonYaesuNB.Led_Checked = false; buttonYaesuNB.Enabled = false; break;
                        case 13: offButton(buttonYaesuNB, "?"); break;
                        case 14: offButton(buttonYaesuShift, "?"); break;
                        case 15: offButton(buttonYaesuWidth, "?"); break;
                        case 16:
                        case 17: offButton(buttonYaesuDNR, "?"); break;
                        // Step 18 reads RF/SQL through yaesu.readRF_SQL and leaves the buttons
                        // alone when it fails.
                        case 18: break;
                        case 19: offButton(buttonYaesuRF, "?"); break;
                        case 20: offButton(buttonYaesuSQL, "?"); break;
                    }
                    timerReadYaesuCntr++;
                }
            }
            string filter;
            // Per-VFO commands get the current VFO as their parameter. Otherwise "0" is used, for
            // example "PA0;".
            if (yaesu.separatedCfgForVFOs) filter = vfo; else filter = "0";
            switch (timerReadYaesuCntr) {
                case 0: currentRig.SendCustomCommand("PC;", 0, ""); break; //power
                case 1:
                    if (yaesu.haveRF_Filter)
                        currentRig.SendCustomCommand("RF" + filter + ";", 0, "");
                    else
                    { offButton(buttonYaesuRoofingFilter, "-"); timerReadYaesuCntr++; timerReadYaesuValuesCounter--; timerReadYaesuValues_Tick(null, null); return; }
                    break;
                case 2: currentRig.SendCustomCommand("AC;", 0, ""); break; //antena tuner
                case 3:
                    if (yaesu.isAntenaMenuEnabled)
                        currentRig.SendCustomCommand("AN" + filter + ";", 0, "");
                    else
                    { offButton(buttonYaesuAntenaNumber, "-"); timerReadYaesuCntr++; timerReadYaesuValuesCounter--; timerReadYaesuValues_Tick(null, null); return; }
                    break;
                case 4: currentRig.SendCustomCommand("PA" + filter + ";", 0, ""); break; //preamp
                case 5: currentRig.SendCustomCommand("RA" + filter + ";", 0, ""); break; //att
                case 6: currentRig.SendCustomCommand("GT" + filter + ";", 0, ""); break; //agc
                case 7:
                    if (!yaesu.haveTwoRXes)
                    { offButton(buttonYaesuRX, "-"); timerReadYaesuCntr++; timerReadYaesuValuesCounter--; timerReadYaesuValues_Tick(null, null); return; }
                    else
                        currentRig.SendCustomCommand("FR;", 0, "");
                    break;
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
                 case 18: yaesu.readRF_SQL(currentRig);  break;
                case 19: currentRig.SendCustomCommand("RG" + filter + ";", 0, ""); break;
                case 20: currentRig.SendCustomCommand("SQ" + filter + ";", 0, ""); break;
                // Past step 20 the sequence is complete. The step is reset for the next load, the
                // load button is re-enabled, and SWR polling starts or stops according to
                // settings. The total tick counter is reset by the load button instead.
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
            // periodSWR is in seconds, for example 2 gives a 2000 ms interval. A Windows Forms
            // timer rejects intervals below 1 ms, so periodSWR must be at least 1.
            timerSWR.Interval = TRX.periodSWR * 1000;
            timerSWR.Start();
        }
        /// <summary>
        /// Polling starts only while one of the rig panels is visible. Turning SWR off stops the
        /// timer and closes a visible SWR window, clearing FormSWR.isHidden.
        /// </summary>
        private void runSWRTimer() {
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

        private void buttonYaesuShift_Click(object sender, EventArgs e) {
            (new FormFilter(this, LANG.Lang.getText(this, "Shift frequency"), 3, YaesuShiftValue, -60, 60, 1, 20, true, true, 0,false,false, false, true)).ShowDialog();
        }
    }
}
