/*
 * Turns keyboard input on the main window into rig control: KeyDown maps each exact modifier
 * combination to frequency steps, menu commands or transceiver-panel buttons, and KeyUp lets a
 * lone Alt press open the context menu. Ctrl+Alt shortcuts use a two-letter scheme whose first
 * letter is held in doubleButton between two KeyDown calls. Alt handling shares keyDownNotMenu and
 * contextIsVisible between KeyDown and KeyUp, so the down-then-up order matters. The rest of the
 * file sizes the window to the Yaesu or Icom panel, reports OmniRig errors, switches VFOs and
 * parses text frequencies and mode names. Frequency changes made here all update the shared
 * frequency field and then call writeFrequency.
 */
using System;
using System.Drawing;
using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Management;
using System.Xml.Serialization;

namespace DorneTo
{
    public partial class Form1_RIG
    {
        /// <summary>
        /// Steps in Hz, by modifiers: none or Ctrl alone ±1000, Alt ±10, Alt+Shift ±1, Ctrl+Shift
        /// ±100, Ctrl+Alt+Shift ±10000, Ctrl+Alt ±100000. Arrow keys step in every modified
        /// combination. With no modifier only the plus and minus keys step, and arrows are left to
        /// the focused control. Frequency is in Hz, as the parser in updateFrequency shows by
        /// multiplying MHz values by 1000000.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            // Without a rig (of either controller), every shortcut is ignored, including help and
            // menu keys.
            if (currentRig == null) return;

            // Sees every key once a rig exists, before any shortcut matching and whether or not
            // the key is later consumed.
            localKeyboardTXKeyDown(e);

            // Ctrl+Alt without Shift is handled entirely in this block. Pressing Alt itself
            // (Keys.Menu) while Ctrl is held skips the block and then matches no later branch, so
            // it does nothing.
            if (e.Alt && e.Control && !e.Shift)
            {
                if (e.KeyCode != Keys.Menu)
                {
                    switch (e.KeyCode)
                    {
                        // Tunes up 100 kHz. If a letter is pending, control still reaches the pair
                        // block below, which appends "Up" (e.g. "AUp"), matches nothing and clears
                        // it, so the arrow both tunes and cancels the pending letter.
                        case Keys.Up:
                        case Keys.Right:
                        case Keys.Add:
                        case Keys.Oemplus:
                            frequency += 100000;
                            writeFrequency();
                            activeBlind();
                            e.SuppressKeyPress = true;
                            e.Handled = true;
                            break;

                        case Keys.Subtract:
                        case Keys.OemMinus:
                        case Keys.Left:
                        case Keys.Down:
                            frequency -= 100000;
                            writeFrequency();
                            activeBlind();
                            e.SuppressKeyPress = true;
                            e.Handled = true;
                            break;
                        // Ctrl+Alt+0 toggles blind mode through the menu handler. The return keeps
                        // the key from being appended to a pair.
                        case Keys.D0:
                            if (doubleButton == "")
                            {
                                timerDoubleButton.Stop();
                                blindModeToolStripMenuItem_Click(null, null);
                                return;
                            }
                            else break;
                        case Keys.H:
                        case Keys.Y:
                        case Keys.I:
                            if (doubleButton == "")
                            {
                                timerDoubleButton.Stop();
                                if (groupBoxIcom.Visible || groupBoxYaesu.Visible) showTRXBox(false);
                                else showTRXBox(true);
                                return;
                            }
                            else
                                break;
                        default:
                            // Any other letter starts a pair: it is stored, the timer is started
                            // and the method returns to wait for the second key. Digit keys
                            // convert to names such as "D5", whose length is 2, so the Length
                            // check keeps them from starting a pair.
                            if (doubleButton == "" && ((e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z) || (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9)))
                            {
                                string s = e.KeyCode.ToString();
                                if (s.Length == 1)
                                {
                                    doubleButton = s;
                                    timerDoubleButton.Start();
                                    return;
                                }
                            }
                            break;
                    }

                    // Second key of a pair. Example: Ctrl+Alt+A then Ctrl+Alt+T gives "AT", which
                    // presses the attenuator button of whichever panel is visible. Non-letter
                    // second keys give names such as "AD5" or "ADown", which match no case.
                    if (doubleButton != "")
                    {
                        timerDoubleButton.Stop();

                        doubleButton += e.KeyCode.ToString();

                        // Pair commands act only on a visible panel, and nothing happens if
                        // neither is shown. Shared commands check Icom first, except DN/NR and RF,
                        // which check Yaesu first. AN, RX, SH and WI exist only for Yaesu; FI, TB,
                        // AF, SQ, DA and ME only for Icom.
                        switch (doubleButton)
                        {
                            case "ON":
                            case "OF":
                                if (groupBoxIcom.Visible) buttonIcomON_OFF_Click(null, null);
                                else if (groupBoxYaesu.Visible) buttonYaesuON_OFF_Click(null, null);
                                break;
                            case "AT":
                                if (groupBoxIcom.Visible) buttonIcomATT_Click(null, null);
                                else if (groupBoxYaesu.Visible) buttonYaesuATT_Click(null, null);
                                break;
                            case "PA":
                                if (groupBoxIcom.Visible) buttonIcomP_AMP_Click(null, null);
                                else if (groupBoxYaesu.Visible) buttonYaesuPreAmp_Click(null, null);
                                break;
                            case "AG":
                                if (groupBoxIcom.Visible) buttonIcomAGC_Click(null, null);
                                else if (groupBoxYaesu.Visible) buttonYaesuAGC_Click(null, null);
                                break;
                            case "TU":
                                if (groupBoxIcom.Visible) buttonIcomTune_Click(null, null);
                                else if (groupBoxYaesu.Visible) buttonYaesuAntenaTuner_Click(null, null);
                                break;
                            case "PO":
                                if (groupBoxIcom.Visible) buttonIcomPower_Click(null, null);
                                else if (groupBoxYaesu.Visible) buttonYaesuPOWER_Click(null, null);
                                break;
                            case "NO":
                                if (groupBoxIcom.Visible) buttonIcomNotch_Click(null, null);
                                else if (groupBoxYaesu.Visible) buttonYaesuNotch_Click(null, null);
                                break;
                            case "NB":
                                if (groupBoxIcom.Visible) buttonIcomNB_Click(null, null);
                                else if (groupBoxYaesu.Visible) buttonYaesuNB_Click(null, null);
                                break;
                            case "CO":
                                if (groupBoxIcom.Visible) buttonIcomComp_Click(null, null);
                                else if (groupBoxYaesu.Visible) buttonYaesuContur_Click(null, null);
                                break;
                            // Both DN and NR press the Yaesu DNR button. On the Icom panel only NR
                            // presses NR, and DN does nothing.
                            case "DN":
                            case "NR":
                                if (groupBoxYaesu.Visible) buttonYaesuDNR_Click(null, null);
                                else if (doubleButton == "NR" && groupBoxIcom.Visible) buttonIcomNR_Click(null, null);
                                break;
                            case "AN":
                                if (groupBoxYaesu.Visible) buttonYaesuAntenaNumber_Click(null, null);
                                break;
                            case "RF":
                                if (groupBoxYaesu.Visible) buttonYaesuRoofingFilter_Click(null, null);
                                else if (groupBoxIcom.Visible) buttonIcomRF_Click(null, null);
                                break;
                            case "RX":
                                if (groupBoxYaesu.Visible) buttonYaesuRX_Click(null, null);
                                break;
                            case "SH":
                                if (groupBoxYaesu.Visible) buttonYaesuShift_Click(null, null);
                                break;
                            case "WI":
                                if (groupBoxYaesu.Visible) buttonYaesuWidth_Click(null, null);
                                break;
                            case "FI":
                                if (groupBoxIcom.Visible) ButtonIcomFilter_Click(null, null);
                                break;
                            case "TB":
                                if (groupBoxIcom.Visible) buttonIcomTBW_Click(null, null);
                                break;
                            case "AF":
                                if (groupBoxIcom.Visible) buttonIcomAF_Click(null, null);
                                break;
                            case "SQ":
                                if (groupBoxIcom.Visible) buttonIcomSQL_Click(null, null);
                                break;
                            case "DA":
                                if (groupBoxIcom.Visible) buttonIcomDataMod_Click(null, null);
                                break;
                            case "ME":
                                if (groupBoxIcom.Visible) buttonIcomMemory_Click(null, null);
                                break;
                        }

                        // The pair is cleared after any second key, matched or not, so the next
                        // Ctrl+Alt letter begins a new pair.
                        doubleButton = "";
                    }
                    // Every Ctrl+Alt key except Alt itself ends here, so the branches below never
                    // see Ctrl+Alt without Shift.
                    return;
                }
            }
            else
            {
                // Any other combination, including a bare Alt press, abandons a pending first
                // letter and stops its timer.
                doubleButton = "";
                timerDoubleButton.Stop();
            }

            //**************************** No modifier key *****************************************
            if (!e.Alt && !e.Control && !e.Shift)
            {
                // Unmodified keys are not suppressed, so the focused control still receives them
                // after the action.
                switch (e.KeyCode)
                {
                    case Keys.F1:
                        helpToolStripMenuItem_Click(null, null);
                        break;

                    case Keys.F2:
                        F2();
                        break;

                    case Keys.F3:
                        // F3 focuses the power button of the visible panel, Yaesu first.
                        if (groupBoxYaesu.Visible) ActiveControl = buttonYaesuON_OFF;
                        else if (groupBoxIcom.Visible) ActiveControl = buttonIcomON_OFF;
                        break;

                    case Keys.F10:
                        // F10 opens the context menu at offset (1,1) of buttonMenu.
                        // SuppressKeyPress stops the key from producing a KeyPress.
                        contextMenuStrip1.Show(buttonMenu, 1, 1);
                        e.SuppressKeyPress = true;
                        break;

                    case Keys.OemPipe:
                        break;

                    case Keys.F12:
                        aboutToolStripMenuItem_Click(null, null);
                        break;

                    case Keys.Add:
                    case Keys.Oemplus:
                        frequency += 1000;
                        writeFrequency();
                        activeBlind();
                        break;

                    case Keys.Subtract:
                    case Keys.OemMinus:
                        frequency -= 1000;
                        writeFrequency();
                        activeBlind();
                        break;
                }
            }
            else
            {
                // Alt alone steps 10 Hz and returns. Any other Alt key, including the Alt key
                // itself (Keys.Menu), falls into the else-if chain below, whose last branch
                // handles a bare Alt.
                if (e.Alt && !e.Control && !e.Shift) switch (e.KeyCode)
                    {
                        case Keys.Up:
                        case Keys.Right:
                        case Keys.Add:
                        case Keys.Oemplus:
                            frequency += 10;
                            writeFrequency();
                            activeBlind();
                            e.SuppressKeyPress = true;
                            e.Handled = true;
                            return;

                        case Keys.Subtract:
                        case Keys.OemMinus:
                        case Keys.Left:
                        case Keys.Down:
                            frequency -= 10;
                            writeFrequency();
                            activeBlind();
                            e.SuppressKeyPress = true;
                            e.Handled = true;
                            return;
                    }

                // Alt+Shift steps 1 Hz. Ctrl+Alt+Shift steps 10 kHz; it reaches this point because
                // the Ctrl+Alt block above requires Shift to be up.
                if (e.Alt && !e.Control && e.Shift) switch (e.KeyCode)
                    {
                        case Keys.Up:
                        case Keys.Right:
                        case Keys.Add:
                        case Keys.Oemplus:
                            frequency += 1;
                            writeFrequency();
                            activeBlind();
                            e.SuppressKeyPress = true;
                            e.Handled = true;
                            break;

                        case Keys.Subtract:
                        case Keys.OemMinus:
                        case Keys.Left:
                        case Keys.Down:
                            frequency -= 1;
                            writeFrequency();
                            activeBlind();
                            e.SuppressKeyPress = true;
                            e.Handled = true;
                            break;
                    }
                else if (e.Alt && e.Control && e.Shift)
                    switch (e.KeyCode)
                    {
                        case Keys.Up:
                        case Keys.Right:
                        case Keys.Add:
                        case Keys.Oemplus:
                            frequency += 10000;
                            writeFrequency();
                            activeBlind();
                            e.SuppressKeyPress = true;
                            e.Handled = true;
                            break;

                        case Keys.Subtract:
                        case Keys.OemMinus:
                        case Keys.Left:
                        case Keys.Down:
                            frequency -= 10000;
                            writeFrequency();
                            activeBlind();
                            e.SuppressKeyPress = true;
                            e.Handled = true;
                            break;
                    }
                else if (!e.Alt && e.Control && e.Shift)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.Up:
                        case Keys.Right:
                        case Keys.Add:
                        case Keys.Oemplus:
                            frequency += 100;
                            writeFrequency();
                            activeBlind();
                            break;
                        case Keys.Subtract:
                        case Keys.OemMinus:
                        case Keys.Left:
                        case Keys.Down:
                            frequency -= 100;
                            writeFrequency();
                            activeBlind();
                            break;

                        case Keys.Y:
                            hideTRXBoxes(0);
                            break;

                        case Keys.I:
                            hideTRXBoxes(1);
                            break;
                    }

                }
                else if (!e.Alt && e.Control && !e.Shift)
                {
                    // Ctrl alone: F1 and F2 select the rig, F3 opens the OmniRig dialog, arrows
                    // and plus/minus step 1 kHz, 0 and 5 press the 000 and 500 buttons, and
                    // letters open band, mode, frequency, split, VFO, memory and log.
                    switch (e.KeyCode)
                    {
                        case Keys.F1:
                            selectRig1ToolStripMenuItem_Click(null, null);
                            break;

                        case Keys.F2:
                            selectRig2ToolStripMenuItem_Click(null, null);
                            break;

                        case Keys.F3:
                            showOmnirigDialogToolStripMenuItem_Click(null, null);
                            break;

                        case Keys.Up:
                        case Keys.Right:
                        case Keys.Add:
                        case Keys.Oemplus:
                            frequency += 1000;
                            writeFrequency();
                            activeBlind();
                            break;

                        case Keys.Subtract:
                        case Keys.OemMinus:
                        case Keys.Left:
                        case Keys.Down:
                            frequency -= 1000;
                            writeFrequency();
                            activeBlind();
                            break;

                        case Keys.D0:
                            button000_Click(null, null);
                            activeBlind();
                            break;

                        case Keys.D5:
                            button500_Click(null, null);
                            activeBlind();
                            break;

                        case Keys.B:
                            buttonBand_Click(null, null);
                            break;

                        case Keys.M:
                            buttonMode_Click(null, null);
                            break;

                        case Keys.F:
                            ButtonSetFrequency_Click(null, null);
                            break;

                        case Keys.S:
                            buttonSplit_Click(null, null);
                            break;

                        case Keys.V:
                            selectVFO();
                            break;

                        case Keys.E:
                            xButtonMem_Click(null, null);
                            break;

                        case Keys.X:
                            LogBookToolStripMenuItem_Click(null, null);
                            break;
                    }
                }
                else if (e.KeyCode == Keys.Menu && !e.Control && !e.Shift && string.IsNullOrEmpty(doubleButton))
                {
                    // A bare Alt press sets keyDownNotMenu to false to mark that nothing else has
                    // been pressed yet. KeyUp opens the menu only while it stays false. DoEvents
                    // processes pending messages before the menu's Visible is read. If the menu is
                    // closed, contextIsVisible is reset so the next release opens it rather than
                    // hides it.
                    keyDownNotMenu = false;
                    Application.DoEvents();
                    if (!contextMenuStrip1.Visible) contextIsVisible = false;
                }
            }
        }

        /// <summary>
        /// Completes the lone-Alt menu toggle, and does nothing while the context menu is open.
        /// Releasing any other key sets keyDownNotMenu, so for Alt+A with A released first, the
        /// later Alt release opens no menu.
        /// </summary>
        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            if (currentRig == null) return;

            localKeyboardTXKeyUp(e);

            if (!contextMenuStrip1.Visible)
            {

                if (e.KeyCode == Keys.Menu && !e.Control && !e.Shift && string.IsNullOrEmpty(doubleButton))
                {
                    // The menu opens only if no other key was released since Alt went down.
                    // keyDownNotMenu is set again before opening, so a repeat release does not
                    // reopen the menu.
                    if (!keyDownNotMenu)
                    {
                        if (!contextIsVisible)
                        {
                            keyDownNotMenu = true;
                            buttonMenu_Click(null, null);
                            contextIsVisible = true;
                        }
                        else
                        {
                            contextIsVisible = false;
                            contextMenuStrip1.Hide();
                        }

                        // The Alt release is suppressed whether the menu was opened or hidden.
                        e.SuppressKeyPress = true;
                    }
                }
                else keyDownNotMenu = true;
            }
        }

        /// <summary>
        /// With the context menu closed, F2 moves focus to the blind selection in blind mode,
        /// otherwise to the band button. It also runs after a panel is hidden.
        /// </summary>
        void F2()
        {
            if (!contextMenuStrip1.Visible)
            {
                if (blindMode) selectBlind(true);
                else ActiveControl = buttonBand;
            }
        }

        /// <summary>
        /// show=false hides both panels. show=true picks a panel by the model's enum name: names
        /// starting with "IC" (e.g. IC_7300) get the Icom panel, and every other model gets the
        /// Yaesu panel. customMode is cleared on each call, and the menu check mark is only set
        /// here, never cleared.
        /// </summary>
        void showTRXBox(bool show)
        {
            customMode = "";

            int showBox = -1;
            if (show)
            {
                ShowTRXPanelToolStripMenuItem.Checked = true;
                if (TRX_OMNIRIG.currentModel.ToString().StartsWith("IC")) showBox = 1;
                else showBox = 0;
            }

            // NONE and UNKNOWN models hide both panels even when show is true.
            if (TRX_OMNIRIG.currentModel == TRXModels.NONE || TRX_OMNIRIG.currentModel == TRXModels.UNKNOWN) showBox = -1;

            switch (showBox)
            {
                case -1:
                    groupBoxIcom.Visible = false;
                    groupBoxYaesu.Visible = false;
                    break;

                case 0:
                    groupBoxYaesu.Visible = true;
                    groupBoxIcom.Visible = false;
                    setHeight(groupBoxYaesu);
                    ActiveControl = groupBoxYaesu;
                    break;

                case 1:
                    groupBoxIcom.Visible = true;
                    groupBoxYaesu.Visible = false;

                    setHeight(groupBoxIcom);
                    ActiveControl = groupBoxIcom;

                    // The AGC LED is shown only for the IC_7300 model.
                    buttonIcomAGC.Led_ShowLed = TRX_OMNIRIG.currentModel == TRXModels.IC_7300;

                    break;
            }

            // With no panel visible, the window shrinks to the bands panel and the load-values
            // button is hidden.
            if (!groupBoxYaesu.Visible && !groupBoxIcom.Visible)
            {
                setHeight(panelBands);

                buttonTRX_LOAD_VALUES.Visible = false;
            }
            else buttonTRX_LOAD_VALUES.Visible = true;

            // Unless the loading flag is set, values are reloaded after every change, even when
            // both panels end up hidden.
            if (!loading) buttonTRX_LOAD_VALUES_Click(null, null);
        }

        /// <summary>
        /// trx 0 hides the Yaesu panel and 1 hides the Icom panel. Any other value hides nothing
        /// but still resizes, reloads and refocuses.
        /// </summary>
        void hideTRXBoxes(int trx)
        {
            switch (trx)
            {
                case 0:
                    groupBoxYaesu.Visible = false;
                    break;

                case 1:
                    groupBoxIcom.Visible = false;
                    break;
            }

            if (groupBoxYaesu.Visible) setHeight(groupBoxYaesu);
            if (groupBoxIcom.Visible) setHeight(groupBoxIcom);

            if (!groupBoxYaesu.Visible && !groupBoxIcom.Visible)
            {
                setHeight(panelBands);

                buttonTRX_LOAD_VALUES.Visible = false;

            }
            else buttonTRX_LOAD_VALUES.Visible = true;

            if (!loading) buttonTRX_LOAD_VALUES_Click(null, null);
            F2();
        }

        /// <summary>
        /// Example: Height 400 with a client height of 370 gives a border of 30; a control whose
        /// Bottom is 200 gives 30+200+8 = 238.
        /// </summary>
        void setHeight(Control c)
        {
            int border = Height - ClientRectangle.Height;
            int newHeight = border + c.Bottom + 8;

            // WinForms clamps Height to MinimumSize, so the minimum is lowered first. It is never
            // raised here.
            if (MinimumSize.Height > newHeight)
            {
                MinimumSize = new Size(MinimumSize.Width, newHeight);
            }

            Height = newHeight;
        }

        #region OMNIRIG ERROR

        /// <summary>
        /// Serves two roles chosen by its caption. With the install caption it only shows an error
        /// and stays visible. Otherwise, after any dialog it clears both stored errors and hides
        /// itself. If omniRigEngine is null it returns early and the stored errors are kept.
        /// </summary>
        private void xButtonErr_Click(object sender, EventArgs e)
        {
            if (xButtonErr.TextLarge == LANG.Lang.getText(this, "Install Omnirig"))
            {
                showBigError(LANG.Lang.getText(this, "omnirigNotInstalled", "Omnirig is not Installed"));
            }
            else
            {
                if (omniRigEngine == null) return;

                // Offline rig: ask with StatusStr. Online with a stored exception: a plain error
                // when no rig status was saved, or a question combining both. With neither: a
                // question with the current status. A Yes answer opens the OmniRig dialog.
                if (currentRig.Status != OmniRig.RigStatusX.ST_ONLINE)
                {
                    if (MessageBox.ShowQuestion(LANG.Lang.formatText(this, "OmnirigReportStatus", "Omnirig report status: {0}\nWould You like configure it?", currentRig.StatusStr.ToString())) == DialogResult.Yes) omniRigEngine.DialogVisible = true;
                }
                else
                {
                    if (lastErr != null)
                    {
                        if (string.IsNullOrEmpty(lastRigErrorStatus))
                            MessageBox.ShowError(lastErr);
                        else
                        {
                            if (MessageBox.ShowQuestion(LANG.Lang.formatText(this, "LastProgramError", "Last Program Error: {0}\nOmnirig report status: {1}\nWould You like configure it?", lastErr.Message, lastRigErrorStatus)) == DialogResult.Yes) omniRigEngine.DialogVisible = true;
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(lastRigErrorStatus)) lastRigErrorStatus = "UNKNOWN";
                        if (MessageBox.ShowQuestion(LANG.Lang.formatText(this, "OmnirigReportStatus", "Omnirig report status: {0}\nWould You like configure it?", currentRig.StatusStr.ToString())) == DialogResult.Yes)
                            omniRigEngine.DialogVisible = true;
                    }

                }
                lastRigErrorStatus = "";
                xButtonErr.Visible = false;
                lastErr = null;
            }
        }
        #endregion

        private void hideWindowHeaderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (hideWindowHeaderToolStripMenuItem.Checked)
            {
                // The borderless form's outer size equals its client area, so a minimum larger in
                // either dimension is cut to the client size to keep the window from being held at
                // the framed minimum.
                if (this.MinimumSize.Width > ClientRectangle.Width || this.MinimumSize.Height > ClientRectangle.Height)
                {
                    this.MinimumSize = new System.Drawing.Size(ClientRectangle.Width, ClientRectangle.Height);
                }

                FormBorderStyle = FormBorderStyle.None;
            }
            else
            {
                FormBorderStyle = FormBorderStyle.Sizable;

                // The sum equals the window's outer size after the frame is restored, so the
                // minimum locks to the current size.
                this.MinimumSize = new System.Drawing.Size(ClientRectangle.Width + (this.Width - ClientRectangle.Width),
                                                           ClientRectangle.Height + (this.Height - ClientRectangle.Height));
            }

            // Calls with a null sender, the form used for handler calls throughout this file, skip
            // SAVE.
            if (sender != null) SAVE();
        }

        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            // Only presses on the form background, panels, labels and XLabel2 record the cursor's
            // screen position and the form's top-left corner. MouseUp and MouseLeave clear dwn.
            if (sender is Form || sender is Panel || sender is Label || sender is XLabel2)
            {
                sx = MousePosition.X;
                sy = MousePosition.Y;
                lx = Left;
                ly = Top;

                dwn = true;
            }
        }

        private void Form1_MouseUp(object sender, MouseEventArgs e)
        {
            dwn = false;
        }

        private void Form1_MouseLeave(object sender, EventArgs e)
        {
            dwn = false;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void configureControlUDPPortToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string s = LANG.Lang.getText(this, "EnterUDPPort", "Enter UDP Port");
            int x;
            // Accepts 1 to 65535, starting from the current port. Cancel leaves UDP_PORT
            // unchanged.
            if (InputBox.ShowDialog(s, s, UDP_PORT.ToString(), 1, 65535, out x, true) == DialogResult.OK)
            {
                UDP_PORT = x;
            }
        }

        /// <summary>
        /// Checks the current Windows identity against the built-in Administrators role. Under UAC,
        /// a non-elevated process of an admin user returns false.
        /// </summary>
        public bool IsRunAsAdmin()
        {
            System.Security.Principal.WindowsIdentity identity = System.Security.Principal.WindowsIdentity.GetCurrent();
            System.Security.Principal.WindowsPrincipal principal = new System.Security.Principal.WindowsPrincipal(identity);
            return principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
        }

        private void displayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // When unchecked, the frequency panel narrows by s9.Right; when checked, it uses the
            // full stored width.
            if (!displayToolStripMenuItem.Checked)
            {
                panelFrequency.Width = longPanel2Width - s9.Right;
            }
            else
            {
                panelFrequency.Width = longPanel2Width;
            }

            // Pending messages are processed so the width change has been handled before
            // panelFrequency.Right is read to place the 000 and 500 buttons.
            Application.DoEvents();

            button000.Left = button500.Left = panelFrequency.Right + 6;

            Application.DoEvents();
            Application.DoEvents();

            // The minimum width fits the frequency panel, the txDelta gap, the TX button and a
            // 20-pixel margin. The height uses the same border+Bottom+8 rule as setHeight for the
            // bands panel. The width is then snapped to that minimum.
            MinimumSize = new Size(panelFrequency.Right + txDelta + buttonTX.Width + 20, Height - ClientRectangle.Height + panelBands.Bottom + 8);
            Width = MinimumSize.Width;
        }

        private void transponderOfffsetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current offset and blind mode. Only OK stores the new
            // value and rewrites the menu caption in Hz.
            SetFrequency f = new SetFrequency(this, transponderOffset, true, blindMode);

            if (f.ShowDialog() == DialogResult.OK)
            {
                transponderOffset = f.frequency;

                transponderOfffsetToolStripMenuItem.Text = LANG.Lang.getText(this, "TransponderOffset", "Transponder offset:") + " " + transponderOffset.ToString() + " Hz";
            }
        }

        private void showDoplerEffectModuleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // A new window is created only when none exists or the previous one was disposed,
                // so at most one is open. Failures are logged, not shown.
                if (dp == null || dp.IsDisposed)
                {
                    dp = new Doppler(this);
                    dp.Show();
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }

        /// <summary>
        /// Adds a signed delta, e.g. -25 lowers the frequency by 25 Hz. Unlike the keyboard steps,
        /// it does not call activeBlind.
        /// </summary>
        public void timerDopplerCallback(long value)
        {
            frequency += value;
            writeFrequency();
        }

        /// <summary>
        /// VFO_A selects which LED is lit and which OmniRig commands are sent. vfo becomes "0" for
        /// A and "1" for B.
        /// </summary>
        void setVfo()
        {
            if (currentRig == null) return;

            buttonVFO_A.Led_Checked = VFO_A;
            buttonVFO_B.Led_Checked = !VFO_A;

            if (VFO_A)
            {
                vfo = "0";
                // A is set as PM_VFOA and then PM_VFOAA, with a wait between the two writes.
                currentRig.Vfo = OmniRig.RigParamX.PM_VFOA;
                wait();
                currentRig.Vfo = OmniRig.RigParamX.PM_VFOAA;
            }
            else
            {
                vfo = "1";
                // B uses PM_VFOB then PM_VFOBB if the rig can write them, falling back to a swap.
                // If neither is writeable, no command is sent, but the LEDs and vfo have already
                // changed.
                if (currentRig.IsParamWriteable(OmniRig.RigParamX.PM_VFOB))
                {
                    currentRig.Vfo = OmniRig.RigParamX.PM_VFOB; wait();
                    currentRig.Vfo = OmniRig.RigParamX.PM_VFOBB;
                }
                else if (currentRig.IsParamWriteable(OmniRig.RigParamX.PM_VFOSWAP)) currentRig.Vfo = OmniRig.RigParamX.PM_VFOSWAP;

            }
            wait();
            updateBlindInfo();
        }


        private void showOmnirigDialogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (omniRigEngine != null) omniRigEngine.DialogVisible = true;
        }

        internal void updateFrequency(long fq)
        {
            // Zero and negative values are ignored.
            if (fq > 0)
            {
                frequency = fq;
                writeFrequency();
            }
        }

        internal string updateFrequency(string freq, string mode)
        {
            // When the log is the main window, nothing is applied and "" is returned.
            if (logIsMainWindow) return "";

            mode = mode.ToUpper().Trim();

            // Normalizes the text: local decimal separator, spaces removed, upper case. Example:
            // "14.074 MHz" becomes "14.074MHZ", and tx becomes "14.074".
            freq = PROCKI.ConvDotToDecimalSep(freq).Replace(" ", "").ToUpper().Trim();
            string tx = freq.Replace("MHZ", "").Replace("KHZ", "").Replace(")", "").Replace("(", "").Trim();
            if (!string.IsNullOrEmpty(tx))
            {
                double dtx;
                if (double.TryParse(tx, out dtx))
                {
                    // A unit counts only when it follows the number (index above 0): "7074KHZ"
                    // gives 7074000.
                    if (freq.IndexOf("KHZ") > 0) dtx *= 1000;
                    else if (freq.IndexOf("MHZ") > 0) dtx *= 1000000;
                    else
                    {
                        // Without a unit, magnitude decides: below 1000 is MHz (14.074 gives
                        // 14074000), below 1000000 is kHz (7074 gives 7074000), and anything
                        // larger is taken as Hz.
                        if (dtx < 1000) dtx *= 1000000;
                        else if (dtx < 1000000) dtx *= 1000;
                    }

                    // The cast truncates fractional Hz.
                    long f = (long)dtx;

                    mode = mode.Trim();
                    if (!string.IsNullOrEmpty(mode))
                    {
                        // Commas, dots, semicolons and dashes become spaces and line breaks are
                        // removed. "USB-FT8" splits into "USB" and "FT8".
                        mode = mode.Replace(",", " ").Replace(".", " ").Replace(";", " ").Replace("-", " ").Replace("\r", "").Replace("\n", "").Replace("  ", " ").Replace("  ", " ").Trim().ToUpper();
                        string[] arr = PROCKI.Split(mode, " ");
                        if (arr == null || arr.Length == 0)
                        {
                            arr = new string[1];
                            arr[0] = mode;
                        }

                        foreach (string s in arr)
                        {
                            string x = s.Trim();

                            // Each token is applied to the rig in turn, including unrecognized
                            // ones, which use the frequency-based mode. mode ends up holding the
                            // result for the last token.
                            switch (x)
                            {
                                // CW and SSB pick the lower sideband below 10 MHz: 7074000 with
                                // "SSB" gives LSB, and 14074000 gives USB.
                                case "CW":
                                    if (f < 10000000) mode = setTRXMode(rigEXToRigX(RigParamEX.PM_CW_L));
                                    else mode = setTRXMode(rigEXToRigX(RigParamEX.PM_CW_U));
                                    break;

                                case "FM":
                                    mode = setTRXMode(rigEXToRigX(RigParamEX.PM_FM));
                                    break;

                                case "AM":
                                    mode = setTRXMode(rigEXToRigX(RigParamEX.PM_AM));
                                    break;

                                case "FT8":
                                case "FT4":
                                    mode = setTRXMode(rigEXToRigX(RigParamEX.PM_SSB_U));
                                    break;

                                case "SSB":
                                    if (f < 10000000) mode = setTRXMode(rigEXToRigX(RigParamEX.PM_SSB_L));
                                    else mode = setTRXMode(rigEXToRigX(RigParamEX.PM_SSB_U));
                                    break;

                                case "USB":
                                    mode = setTRXMode(rigEXToRigX(RigParamEX.PM_SSB_U));
                                    break;

                                case "LSB":
                                    mode = setTRXMode(rigEXToRigX(RigParamEX.PM_SSB_L));
                                    break;

                                default:
                                    mode = setTRXMode(modeFromFrequency(f));
                                    break;
                            }
                        }
                    }
                    else
                    {
                        mode = setTRXMode(modeFromFrequency(f));
                    }

                    // The frequency is written after the mode is set.
                    frequency = f;
                    writeFrequency();
                }
            }

            // If the frequency text was empty or unparseable, the normalized mode text is returned
            // and the rig is left unchanged.
            return mode;
        }

        private OmniRig.RigParamX rigEXToRigX(RigParamEX ex)
        {
            // Both digital modes map to upper SSB. Every other value is cast by its number, so
            // RigParamEX values must equal the matching OmniRig.RigParamX values.
            if (ex == RigParamEX.PM_DIG_U || ex == RigParamEX.PM_DIG_L) return OmniRig.RigParamX.PM_SSB_U;

            return (OmniRig.RigParamX)ex;
        }
    }
}
