/*
 * Handles the panel buttons and menu items of the main form that drive the connected transceiver
 * held in currentRig, sending Yaesu text commands through SendCustomCommand and Icom commands
 * through icom.sendIcomCommand. Filter buttons open FormFilter dialogs tagged with a numeric
 * function ID, and updateFromFilterOnOff switches on those same IDs (0, 1, 2, 5, 7, 8 for Yaesu,
 * 100, 101, 103 for Icom) to turn a function on or off and refresh its button. Choice buttons open
 * FormAsk and act on its selectedButton index after an OK result. RF gain and squelch share the
 * single YaesuIsRF flag, which YaesuRF_SQLUpdate keeps in step with both button LEDs. Blind mode
 * swaps the visual controls for the blind-info labels and starts the beep worker.
 */
using System;
using System.Windows.Forms;
using System.Timers;

namespace DorneTo
{
    public partial class Form1 : Form
    {
        private void buttonYaesuWidth_Click(object sender, EventArgs e)
        {
            // AM and FM get no width dialog; the button caption only reports that the width is
            // fixed in those modes.
            if (currentRig.Mode == OmniRig.RigParamX.PM_AM || currentRig.Mode == OmniRig.RigParamX.PM_FM)
            {
                buttonYaesuWidth.TextSmall = "const AM/FM";
            }
            else
            {
                        // The dialog gets the current width value, the rig mode as text and the
                        // roofing filter caption, so it can show the width against the active mode
                        // and filter.
                        new FormFilterWidth(this, ADMIN.LANG.Lang.getText(this, "BandWidth", "Band Width frequency", ""), 4, YaesuWidthValue, currentRig.Mode.ToString(), buttonYaesuRoofingFilter.TextSmall).ShowDialog();
            }
        }

        private void buttonYaesuNotch_Click(object sender, EventArgs e)
        {
            // Function ID 0 here is the same ID that updateFromFilterOnOff handles as the notch
            // on/off case; the current LED state is passed as the dialog's initial on/off state.
            new FormFilter(this, ADMIN.LANG.Lang.getText(this, "Notch Filter", "", ""), 0, YaesuNotchValue, 1, 320, 1, 10, buttonYaesuNotch.Led_Checked, false).ShowDialog();
        }
        private void buttonYaesuContur_Click(object sender, EventArgs e)
        {
            // ID 1 matches the contour case in updateFromFilterOnOff; the stored contour value is
            // passed divided by 10, so 150 is shown as 15.
            new FormFilter(this, ADMIN.LANG.Lang.getText(this, "Contour Filter", "", ""), 1, YaesuContourValue / 10, 1, 320, 1, 10, buttonYaesuContour.Led_Checked, false).ShowDialog();
        }
        private void buttonYaesuNB_Click(object sender, EventArgs e)
        {
            // ID 2 matches the noise blanker case; its range is 0 to 10 in steps of 1.
            new FormFilter(this, ADMIN.LANG.Lang.getText(this, "NBFilter", "NB - Noise Blanker Filter", ""), 2, YaesuNBValue, 0, 10, 1, 1, buttonYaesuNB.Led_Checked, false, 1, true, true).ShowDialog();
        }

        private void buttonYaesuRX_Click(object sender, EventArgs e)
        {
            // The four choices map by index 0 to 3 onto the four FR commands in the switch below,
            // in the same order as the captions.
            FormAsk ask = new FormAsk(this, ADMIN.LANG.Lang.getText(this, "SelectRX", "Select RX Function", "") + ":", 4, "MAIN Band MUTE/SUB Band MUTE", "MAIN Band RX/SUB Band MUTE", "MAIN Band MUTE/SUB Band RX", "MAIN Band RX/SUB Band RX");

            if (ask.ShowDialog() == DialogResult.OK)
            {
                switch (ask.selectedButton)
                {
                    // Each case sends one FR command and then mirrors the choice on the button:
                    // the LED is off only for the both-muted choice, and the short caption names
                    // the band that receives.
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

        /// <summary>
        /// When the squelch dialog is available it opens with ID 7, range 0 to 100, and starts
        /// checked when squelch rather than RF is active; otherwise the click just switches the
        /// shared control to squelch and reads both levels back.
        /// </summary>
        private void buttonYaesuSQL_Click(object sender, EventArgs e)
        {
            if (yaesu.sqlFilterEnabled())
                new FormFilter(this,
                    "SQUELCH",
                    7,
                    YaesuSQValue,
                    0, 100,
                    1, 1,
                    !YaesuIsRF,
                    false, 0,true,true).ShowDialog();
            else YaesuRF_SQLUpdate(false, true);
        }

        private void buttonYaesuRF_Click(object sender, EventArgs e)
        {
            // The RF gain upper limit is 255, except on the FT-891 where the dialog allows only 0
            // to 30.
            int max = 255;
            if (TRX.currentModel == TRXModels.FT_891) max = 30;

            // ID 8 matches the RF case in updateFromFilterOnOff; the dialog starts checked when RF
            // is the active side of the shared RF/SQL control.
            if (yaesu.rfFilterEnabled())
                new FormFilter(this,
                    "RF Gain",
                    8,
                    YaesuRFValue,
                    0, max,
                    1, 1,
                    YaesuIsRF,
                    false,0, true, true).ShowDialog();
            else YaesuRF_SQLUpdate(true, true);
        }

        /// <summary>
        /// Chooses between RF gain (val true) and squelch (val false) for the shared control and,
        /// when readValues is set, queries both levels from the rig and copies YaesuRFValue and
        /// YaesuSQValue into the button captions.
        /// </summary>
        private void YaesuRF_SQLUpdate(bool val, bool readValues)
        {
            // On every model except the FT-991A the new choice is stored and the two LEDs are set
            // as exact opposites, so only one of RF and SQL appears active.
            if (TRX.currentModel != TRXModels.FT_991A)
            {
                YaesuIsRF = val;
                yaesu.setRF_SQL(currentRig, YaesuIsRF);
                buttonYaesuRF.Led_Checked = YaesuIsRF;
                buttonYaesuSQL.Led_Checked = !YaesuIsRF;
            }
            else
            {
                // On the FT-991A val is not stored: the current YaesuIsRF is sent again, the RF
                // LED follows it and the SQL button is forced to OFF.
                yaesu.setRF_SQL(currentRig, YaesuIsRF);
                buttonYaesuRF.Led_Checked = YaesuIsRF;
                offButton(buttonYaesuSQL, "OFF", true);
            }
            if (readValues)
            {
                // VFO digit defaults to "0"; only rigs with separate settings per VFO use the
                // form's current vfo, so the queries become e.g. "SQ0;" and "RG0;".
                string vfo = "0";
                if (yaesu.separatedCfgForVFOs)
                    vfo = this.vfo;
                currentRig.SendCustomCommand("SQ" + vfo + ";", 0, "");
                // Pumps the message loop and waits twice for 20 ms after each query, about 40 ms
                // per command, so incoming data can be handled before the captions read the stored
                // values.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
                Application.DoEvents();
                currentRig.SendCustomCommand("RG" + vfo + ";", 0, "");
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
                Application.DoEvents();
                // Captions are set only after both queries and waits, from whatever the fields
                // hold at that moment.
                buttonYaesuRF.TextSmall = YaesuRFValue.ToString();
                buttonYaesuSQL.TextSmall = YaesuSQValue.ToString();
            }
        }

        private void blindModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // When the program forces blind mode the menu cannot turn it off, so the toggle is
            // ignored.
            if (!Program.forceBlindMode)
            {
                _blindMode = !_blindMode;
                blindModeToolStripMenuItem.Checked = _blindMode;
                setBlindMode();
            }
        }

        /// <summary>
        /// Applies the current blindMode value to the whole form: the shared MessageBox flag, the
        /// visibility of each frequency and rig control, the VFO A button layout, the window title
        /// and the beep worker, then refreshes the blind info.
        /// </summary>
        private void setBlindMode()
        {
            MessageBox.BLIND_MODE = blindMode;
            BlindInfo.Visible = blindMode;
            BlindInfo2.Visible = blindMode;
            labelRig.Visible = !blindMode;
            buttonTX.Visible = !blindMode;
            buttonMenu.Visible = !blindMode;
            button000.Visible = !blindMode;
            button500.Visible = !blindMode;
            panelFrequency.Visible = !blindMode;
            buttonSetFrequency.Visible = !blindMode;
            // In blind mode VFO B is hidden and VFO A alone carries the VFO state.
            xButtonRig1.Visible = xButtonRig2.Visible = !blindMode;
            buttonVFO_B.Visible = !blindMode;

            if (blindMode)
            {
                // VFO A is stretched to end where VFO B ends, and its caption names whichever VFO
                // is active since the B button is gone.
                buttonVFO_A.Width = buttonVFO_B.Right - buttonVFO_A.Left;
                if (VFO_A) buttonVFO_A.TextLarge = "VFO A"; else buttonVFO_A.TextLarge = "VFO B";
                this.Text = "Rig and Log";
                // The beep worker is started only if it is not already running, because
                // RunWorkerAsync throws on a busy BackgroundWorker.
                if (!backgroundWorkerBlindBeep.IsBusy)
                    backgroundWorkerBlindBeep.RunWorkerAsync();
            }
            else
            {
                // Leaving blind mode also starts the beep worker, but not while the form is still
                // loading.
                if (!backgroundWorkerBlindBeep.IsBusy && !loading)
                    backgroundWorkerBlindBeep.RunWorkerAsync();

                // Restores VFO A to the same width as VFO B and the fixed "VFO A" caption.
                buttonVFO_A.Width = buttonVFO_B.Width;
                buttonVFO_A.TextLarge = "VFO A";
                this.Text = "DORRARO Rig and Log (c)'" + getYear() + " John Sample";
            }
            // Both paths end by refreshing the blind labels and calling activeBlind, so the labels
            // match the mode just set.
            updateBlindInfo();
            activeBlind();
        }

        //HELP
        public static string getYear()
        {
            // Returns the current local year as text, used in the normal window title.
            return DateTime.Now.Year.ToString();
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://rigandlog.example");
        }

        private void labelBlindFrequency_Click(object sender, EventArgs e)
        {
            // Opens the context menu at the mouse pointer's screen position.
            contextMenuStrip1.Show(Cursor.Position.X, Cursor.Position.Y);
        }

        private void buttonBand_Click(object sender, EventArgs e)
        {
            FormAsk ask;
            // Both band lists have 16 entries with an empty first entry, so indexes 1 to 15 are
            // the bands from 160m to 23cm; blind mode shows only the band names.
            if (!blindMode)
                ask = new FormAsk(this, ADMIN.LANG.Lang.getText(this, "SelectBand ", "Select Band:", ""), 16, "", "160m - 1810 - 2000 kHz", "80m  - 3500 - 3800 kHz", "60m  - 5351 - 5366 kHz", "40m  - 7000 - 7200 kHz", "30m  - 10100 - 10150 kHz", "20m  - 14000 - 14350 kHz", "17m  - 18068 - 18168 kHz", "15m  - 21000 - 21450 kHz", "12m  - 24890 - 24990 kHz", "10m  - 28000 - 29700 kHz", "6m   - 50 - 50,5 MHz", "4m   - 70 - 70,3 MHz", "2m   - 144 - 146 MHz", "70cm - 430 - 440 MHz","23cm - 1240 - 1300 MHz");
            else ask = new FormAsk(this, ADMIN.LANG.Lang.getText(this, "Select", "", "") + " Band:", 16,"", "160m", "80m", "60m", "40m", "30m", "20m", "17m", "15m", "12m", "10m", "6m", "4m", "2m", "70cm","23cm");
            if (ask.ShowDialog() == DialogResult.OK)
            {
                // Each case sets a fixed frequency in Hz inside its band (case 1: 1850000 Hz =
                // 1.85 MHz in 160m) and then calls writeFrequency.
                switch (ask.selectedButton)
                {
                    // For 160m to 40m (cases 1 to 4), if the default-sideband option is checked,
                    // USB is switched to LSB; other modes are left as they are.
                    case 1:
                        frequency = 1850000;
                        if(onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Checked && currentRig.Mode == OmniRig.RigParamX.PM_SSB_U)
                            setTRXMode(RigParamEX.PM_SSB_L);
                            writeFrequency();
                        break;
                    case 2:
                        frequency = 3722000;
                        if (onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Checked && currentRig.Mode == OmniRig.RigParamX.PM_SSB_U)
                            setTRXMode(RigParamEX.PM_SSB_L);
                        writeFrequency();
                        break;
                    case 3:
                        frequency = 5360000;
                        if (onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Checked && currentRig.Mode == OmniRig.RigParamX.PM_SSB_U)
                            setTRXMode(RigParamEX.PM_SSB_L);
                        writeFrequency();
                        break;
                    case 4:
                        frequency = 7100000;
                        if (onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Checked && currentRig.Mode == OmniRig.RigParamX.PM_SSB_U)
                            setTRXMode(RigParamEX.PM_SSB_L);
                        writeFrequency();
                        break;
                    // For 30m to 4m (cases 5 to 12) the option switches LSB to USB instead.
                    case 5:
                        frequency = 10120000;
                        if (onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Checked && currentRig.Mode == OmniRig.RigParamX.PM_SSB_L)
                            setTRXMode(RigParamEX.PM_SSB_U);
                        writeFrequency();
                        break;
                    case 6:
                        frequency = 14200000;
                        if (onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Checked && currentRig.Mode == OmniRig.RigParamX.PM_SSB_L)
                            setTRXMode(RigParamEX.PM_SSB_U);
                        writeFrequency();
                        break;
                    case 7:
                        frequency = 18150000;
                        if (onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Checked && currentRig.Mode == OmniRig.RigParamX.PM_SSB_L)
                            setTRXMode(RigParamEX.PM_SSB_U);
                        writeFrequency();
                        break;
                    case 8:
                        frequency = 21300000;
                        if (onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Checked && currentRig.Mode == OmniRig.RigParamX.PM_SSB_L)
                            setTRXMode(RigParamEX.PM_SSB_U);
                        writeFrequency();
                       break;
                    case 9:
                        frequency = 24960000;
                        if (onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Checked && currentRig.Mode == OmniRig.RigParamX.PM_SSB_L)
                            setTRXMode(RigParamEX.PM_SSB_U);
                        writeFrequency();
                        break;
                    case 10:
                        frequency = 29000000;
                        if (onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Checked && currentRig.Mode == OmniRig.RigParamX.PM_SSB_L)
                            setTRXMode(RigParamEX.PM_SSB_U);
                        writeFrequency();
                        break;
                    case 11:
                        frequency = 50300000;
                        if (onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Checked && currentRig.Mode == OmniRig.RigParamX.PM_SSB_L)
                            setTRXMode(RigParamEX.PM_SSB_U);
                        writeFrequency();
                        break;
                    case 12:
                        frequency = 70260000;
                        if (onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Checked && currentRig.Mode == OmniRig.RigParamX.PM_SSB_L)
                            setTRXMode(RigParamEX.PM_SSB_U);
                        writeFrequency();
                        break;
                    // For 2m, 70cm and 23cm (cases 13 to 15) either sideband is switched to FM
                    // when the option is checked.
                    case 13:
                        frequency = 145000000;
                        if (onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Checked && (currentRig.Mode == OmniRig.RigParamX.PM_SSB_L || currentRig.Mode == OmniRig.RigParamX.PM_SSB_U))
                            setTRXMode(RigParamEX.PM_FM);
                        writeFrequency();
                        break;
                    case 14:
                        frequency = 435000000;
                        if (onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Checked && (currentRig.Mode == OmniRig.RigParamX.PM_SSB_L || currentRig.Mode == OmniRig.RigParamX.PM_SSB_U))
                            setTRXMode(RigParamEX.PM_FM);
                        writeFrequency();
                        break;
                    case 15:
                        frequency = 1290000000;
                        if (onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Checked && (currentRig.Mode == OmniRig.RigParamX.PM_SSB_L || currentRig.Mode == OmniRig.RigParamX.PM_SSB_U))
                            setTRXMode(RigParamEX.PM_FM);
                        writeFrequency();
                        break;
                }
                // selectBand and updateBlindInfo run after any OK result, including an index that
                // matches no case and so leaves the frequency unchanged.
                selectBand();
                updateBlindInfo();
            }
        }
        //MODES
        private string setTRXMode(RigParamEX mode)
        {
            // PM_UNKNOWN changes nothing on the rig or the button but is still returned as text.
            if (mode != RigParamEX.PM_UNKNOWN)
            {
                // With a custom mode active (set for DV or WFM) the rig mode is not written; the
                // button shows the custom name instead.
                if (customMode == "")
                {
                    currentRig.Mode = rigEXToRigX(mode);
                    buttonMode.TextSmall = niceModeString(mode);
                }
                else buttonMode.TextSmall = customMode;
            }

            // Returns the name of the enum value requested, whether or not it was applied.
            return mode.ToString();
        }
        private void buttonMode_Click(object sender, EventArgs e)
        {
            FormAsk ask;
            // The Icom panel's visibility decides whether the list has 11 entries including DV and
            // WFM, or 9 entries without them.
            if (groupBoxIcom.Visible)
                ask = new FormAsk(this, ADMIN.LANG.Lang.getText(this, "SelectMode", "Select Mode:", ""), 11, "", "CW LSB", "CW USB", "SSB LSB", "SSB USB", "DIG LSB", "DIG USB", "FM", "AM", "DV", "WFM");
            else ask = new FormAsk(this, ADMIN.LANG.Lang.getText(this, "SelectMode", "Select Mode:", ""), 9, "", "CW LSB", "CW USB", "SSB LSB", "SSB USB", "DIG LSB", "DIG USB", "FM", "AM");
            if (ask.ShowDialog() == DialogResult.OK)
            {
                // Defaults to USB, so an index that matches no case selects USB.
                OmniRig.RigParamX x = OmniRig.RigParamX.PM_SSB_U;
                // Clearing customMode first lets a normal choice replace an earlier DV or WFM
                // selection.
                customMode = "";
                switch (ask.selectedButton)
                {
                    case 1:
                        x = OmniRig.RigParamX.PM_CW_L;
                        break;
                    case 2:
                        x = OmniRig.RigParamX.PM_CW_U;
                        break;
                    case 3:
                        x = OmniRig.RigParamX.PM_SSB_L;
                        break;
                    case 4:
                        x = OmniRig.RigParamX.PM_SSB_U;
                        break;
                    case 5:
                        x = OmniRig.RigParamX.PM_DIG_L;
                        break;
                    case 6:
                        x = OmniRig.RigParamX.PM_DIG_U;
                        break;
                    case 7:
                        x = OmniRig.RigParamX.PM_FM;
                        break;
                    case 8:
                        x = OmniRig.RigParamX.PM_AM;
                        break;
                    // DV and WFM are sent as Icom commands and recorded in customMode; x keeps its
                    // USB default, but setTRXMode then only shows the custom name and does not
                    // send it.
                    case 9:
                        icom.sendIcomCommand(currentRig, "0617", "", 0);
                        customMode = "DV";
                        break;
                    case 10:
                        icom.sendIcomCommand(currentRig, "0606", "", 0);
                        customMode = "WFM";
                        // Choosing WFM also turns the Icom filter button on with the FIL1 caption.
                        onButton(ButtonIcomFilter, "FIL1", false);
                        break;
                }
                skipTimer = 2;
                // The cast between the two enum types maps by numeric value, so it depends on both
                // enums using the same numbers for each mode.
                setTRXMode((RigParamEX)x);
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The main form closes when the about box returns true.
            if (showAboutBox(this))
                Close();
        }

        private void LogBookToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // A new log window is built only when there is none or the previous one is closed,
                // and not while one is already flagged visible or the main form is loading.
                if (formLogs == null || LOGBOOK.FormLOGS.isClosed)
                {
                    if (LOGBOOK.FormLOGS.isVisible || loading) return;
                    formLogs = new LOGBOOK.FormLOGS(this);
                    // The static visible flag is set before Show, so a second click during
                    // creation does not open a second window.
                    global::LOGBOOK.FormLOGS.isVisible = true;
                    formLogs.showCFG = firstOnlyLogBookSelectA;
                    formLogs.Show();
                    formLogs.Focus();
                }
                else
                {
                    // A minimized log window is restored to its state before minimizing, or to
                    // Normal if that state was itself minimized.
                    if (formLogs.WindowState == FormWindowState.Minimized)
                    {
                        if (formLogs.oldState != FormWindowState.Minimized)
                            formLogs.WindowState = formLogs.oldState;
                        else formLogs.WindowState = FormWindowState.Normal;

                        formLogs.Focus();
                    }
                    // With the first-only option set, an existing window is also sent cfg(0).
                    if (firstOnlyLogBookSelectA)
                        formLogs.cfg(0);
                }
            }
            catch (Exception ex)
            {
                // Any error while opening or restoring the log window is logged and swallowed, so
                // the click never ends the program.
                ADMIN.Log.AddException(ex);
            }
        }

        /// <summary>
        /// Turns the function with the given ID on or off on the rig and updates its button.
        /// Returns the current squelch value for ID 7 and the RF value for ID 8; every other ID
        /// returns -99999999.
        /// </summary>
        internal int updateFromFilterOnOff(int functionID, bool isON)
        {
            // Same VFO digit rule as in YaesuRF_SQLUpdate: "0" unless the rig keeps separate
            // settings per VFO.
            string vfo = "0";

            if (yaesu.separatedCfgForVFOs)
                vfo = this.vfo;
            switch (functionID)
            {
                // Notch off sends "BP<vfo>0000;" and sets the caption to OFF; notch on sends
                // "BP<vfo>0001;" and leaves the caption as it is. With vfo "0" the on command is
                // "BP00001;".
                case 0:
                    if (!isON)
                    {
                        currentRig.SendCustomCommand("BP" + vfo + "0000;", 0, "");
                        buttonYaesuNotch.TextSmall = "OFF";
                    }
                    else
                    {
                        string x = ("0");
                        if (isON)
                            x = "1";
                        // Contour and noise blanker below follow the same pattern, with
                        // "CO<vfo>0000" and "NB<vfo>" followed by the 0 or 1 digit.
                        currentRig.SendCustomCommand("BP" + vfo + "000" + x + ";", 0, "");
                    }
                    buttonYaesuNotch.Led_Checked = isON;
                    break;
                case 1:
                    if (!isON)
                    {
                        currentRig.SendCustomCommand("CO" + vfo + "00000;", 0, "");
                        buttonYaesuContour.TextSmall = "OFF";
                    }
                    else
                    {
                        string x = ("0");
                        if (isON)
                            x = "1";
                        currentRig.SendCustomCommand("CO" + vfo + "0000" + x + ";", 0, "");
                    }
                    buttonYaesuContour.Led_Checked = isON;
                    break;
                case 2:
                    if (!isON)
                    {
                        currentRig.SendCustomCommand("NB" +vfo+ "0;", 0, "");
                        buttonYaesuNB.TextSmall = "OFF";
                    }
                    else
                    {
                        string x = ("0");
                        if (isON)
                            x = "1";
                            currentRig.SendCustomCommand("NB"+vfo+ x + ";", 0, "");
                    }
                    buttonYaesuNB.Led_Checked = isON;
                    break;
                // The DNR case updates the button before sending the NR command with 1 for on or 0
                // for off.
                case 5:
                    if (isON)
                    {
                        onButton(buttonYaesuDNR, "ON", false);
                        currentRig.SendCustomCommand("NR"+vfo+"1;", 0, "");
                    }
                    else
                    {
                        offButton(buttonYaesuDNR,"OFF",true);
                        currentRig.SendCustomCommand("NR" + vfo + "0;", 0, "");
                    }
                    break;
                // Squelch on means RF off, hence the negation; the returned value is read after
                // YaesuRF_SQLUpdate has queried both levels.
                case 7:
                    YaesuRF_SQLUpdate(!isON,true);
                    return YaesuSQValue;
                // RF on passes straight through, and the returned RF value is likewise read after
                // the query.
                case 8:
                    YaesuRF_SQLUpdate(isON, true);
                    return YaesuRFValue;
                /////////////////////////////ICOM
                case 100: //NOTCH
                    // The Icom cases send the two numeric arguments with "01" for on and "00" for
                    // off; the notch case also records the state in icomManualNotch and, when on,
                    // calls icomNotchSettings instead of setting the button directly.
                    if (isON)
                    {
                        icom.sendIcomCommand(currentRig, 22, 72, "01", 0);
                        icomManualNotch = true;
                        icomNotchSettings();
                    }
                    else
                    {
                        icom.sendIcomCommand(currentRig, 22, 72, "00", 0);
                        icomManualNotch = false;
                        offButton(buttonIcomNotch, "OFF", true);
                    }
                    break;
                case 101: //NR
                    if (isON)
                    {
                        icom.sendIcomCommand(currentRig, 22, 64, "01", 0);
                        onButton(buttonIcomNR, "ON", false);
                    }
                    else
                    {
                        icom.sendIcomCommand(currentRig, 22, 64, "00", 0);
                        offButton(buttonIcomNR, "OFF", true);
                    }
                    break;
                case 103: //COMP
                    if (isON)
                    {
                        icom.sendIcomCommand(currentRig, 22, 68, "01", 0);
                        onButton(buttonIcomComp, "ON", false);
                    }
                    else
                    {
                        icom.sendIcomCommand(currentRig, 22, 68, "00", 0);
                        offButton(buttonIcomComp, "OFF", true);
                    }
                    break;
                // IDs 3, 4, 6 and 102 are accepted but do nothing and fall through to the
                // -99999999 result.
                case 3:
                    break;
                case 4:
                    break;
                case 6:
                    break;
                case 102:
                    break;
            }
            // -99999999 is the result for every ID that has no value to report, including IDs that
            // match no case.
            return -99999999;
        }

        //
        //LOGBOOK
        //


    }
}
