/*
 * Event handlers and helpers for the rig form: timers, context menu items, Icom filter updates and
 * NTP options. Most timers here stop themselves at the start of their tick, so each Start gives
 * one delayed action; ToClose and the restart timer use this to run Close or a restart later
 * instead of at once. The SWR timer re-arms itself only after a successful reading. Filter dialog
 * values enter through updateFromFilter3, which first applies the on/off state and then scales and
 * sends the levels to the rig.
 */
using LOGBOOK;
using SelvaRa;
using Microsoft.Win32;
using DorneTo.LOGBOOK;
using DorneTo.LOGBOOK.BAND_PLANS;
using System;
using System.ComponentModel;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;

namespace DorneTo
{
        public partial class Form1_RIG
	{
            private void timerFocus_Tick(object sender, EventArgs e)
            {
                // Stopping first makes this a one-shot delay, so Activate runs once for each
                // Start.
                timerFocus.Stop();
                Activate();
            }

            private void timerOmnirigStatus_Tick(object sender, EventArgs e)
            {
                if (currentRig.Status != OmniRig.RigStatusX.ST_ONLINE)
                {
                    // Both fields are set to the same text inside this block, so once they match,
                    // later offline ticks skip it until one of them changes.
                    if (lastTimerOmnirigStatusString != lastRigErrorStatus)
                    {
                        lastRigErrorStatus = currentRig.StatusStr.ToString();
                        lastTimerOmnirigStatusString = lastRigErrorStatus;
                        setError("Rig ERROR", null);
                    }
                }
                else
                {
                    // The error button is hidden only when no other error is held in lastErr, so
                    // an unrelated error stays visible after the rig comes back online.
                    if (lastErr == null)
                        xButtonErr.Visible = false;
                }
            }

            private void contextMenuStrip1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
            {
                if (e.KeyCode == Keys.Menu)
                {
                    // Keys.Menu is the Alt key; the menu is closed and contextIsVisible cleared
                    // together so the flag matches the menu's real state.
                    e.IsInputKey = true;
                    contextMenuStrip1.Close();
                    contextIsVisible = false;
                }
            }

            public void selectLanguageToolStripMenuItem_Click(object sender, EventArgs e)
            {
                try
                {
                    FormLangConfig formLang = new FormLangConfig(this, "Select buildIn language:  English", Program.Icon);
                    // The language is applied only when the dialog returns OK; cancelling leaves
                    // the current texts.
                    if (formLang.ShowDialog() == DialogResult.OK)
                    {
                        LANG.Lang.setLanguage(this, components);

                    }
                }
                catch (Exception E)
                {
                    Log.AddException(E);
                }
            }

            private void Form1_Resize(object sender, EventArgs e)
            {
                // When the form returns from minimized, a minimized separate log window is
                // restored too, unless the log is the main window.
                if (oldWinState == FormWindowState.Minimized)
                {
                    if (!logIsMainWindow)
                        if (formLogs != null)
                            if (!formLogs.IsDisposed)
                                if (formLogs.WindowState == FormWindowState.Minimized)
                                    formLogs.WindowState = FormWindowState.Normal;
                }
                // The state is saved for the next Resize, which is how the check above detects
                // leaving the minimized state.
                oldWinState = WindowState;
            }

            private void timerSWR_Tick(object sender, EventArgs e)
            {
                // The timer is re-armed only when a reading succeeds, so polling ends after the
                // first failed read or once getSWR turns false.
                timerSWR.Stop();
                if (!TRX_OMNIRIG.getSWR)
                {
                    if ((SWR != null) && SWR.Visible)
                    {
                       SWR.Close();
                       // isHidden is reset so the SWR window is not treated as hidden after it is
                       // closed here.
                       FormSWR.isHidden = false;
                    }
                }
                else
                {
                    if (groupBoxYaesu.Visible)
                    {
                        if (yaesu.readSWR(currentRig))
                            startTimerSWR();
                    }
                    if (groupBoxIcom.Visible)
                    {
                        if (icom.readSWR(currentRig))
                            startTimerSWR();
                    }
                }
            }

            public void cWToolStripMenuItem_Click(object sender, EventArgs e)
            {
                try
                {
                    // If the log window is missing or disposed, the logbook menu handler is run
                    // first to create it; if formLogs is still not usable, the exception is
                    // logged.
                    if ((formLogs == null) || formLogs.IsDisposed)
                        LogBookToolStripMenuItem_Click(null, null);
                    formLogs.cWToolStripMenuItem_Click(null, null);
                }
                catch (Exception E)
                {
                    Log.AddException(E);
                }
            }

            private void Form1_FormClosed(object sender, FormClosedEventArgs e)
            {
            }

            internal void updateFromFilter3_ON_OFF(int functionID, bool led_Checked)
            {
                // Only function 101 has an on/off action; any other ID is ignored here.
                switch (functionID)
                {
                    case 101:
                        if (led_Checked)//ON
                        {
                            onButton(buttonIcomNB, "ON", false);
                            icom.sendIcomCommand(currentRig, 0x16, 0x22, "01", 0);
                        }
                        else//OFF
                        {
                            offButton(buttonIcomNB, "OFF", true);
                            icom.sendIcomCommand(currentRig, 0x16, 0x22, "00", 0);
                        }
                        // The state is stored after the button and rig command, for both the ON
                        // and the OFF branch.
                        icomNBonOff = led_Checked;
                        break;
                }
            }

            private void timerToClose_Tick(object sender, EventArgs e)
            {
                timerToClose.Stop();
                Close();
            }

            private void logbookConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
            {
                // The flag is true only for the duration of this one call into the logbook
                // handler.
                firstOnlyLogBookSelectA = true;
                LogBookToolStripMenuItem_Click(null, null);
                firstOnlyLogBookSelectA = false;
            }

            private void alwaysOnLogbookToolStripMenuItem_Click(object sender, EventArgs e)
            {
                alwaysOnLogBook = alwaysOnLogbookToolStripMenuItem.Checked;
            }

            private void showBandPlanTableToolStripMenuItem_Click(object sender, EventArgs e)
            {
                try
                {
                    // The frequency is divided with integer division, e.g. 14074000 becomes
                    // "14074".
                    FormBandTable f = new FormBandTable(buttonBand.TextSmall, (frequency / 1000L).ToString());
                    f.ShowDialog();
                }
                catch (Exception E)
                {
                    Log.AddException(E);
                }
            }

            internal void updateFromFilter3(int functionID, bool led_Checked, int value1, int value2, int value3)
            {

                // The on/off state is applied before the levels, so for 101 the switch command
                // reaches the rig before the NB settings.
                updateFromFilter3_ON_OFF(functionID, led_Checked);
                switch (functionID)
                {
                    case 101:
                        // Multiplying by 2.55 and rounding up maps 0–100 onto 0–255, e.g. 50 gives
                        // 127.5 and becomes 128, and 100 gives 255; depth is shifted down by one,
                        // so 1 becomes 0.
                        icomNBLevel = (int)Math.Ceiling(value1 * 2.55);
                        icomNBDepth = value2 - 1;
                        icomNBWidth = (int)Math.Ceiling(value3 * 2.55);
                        icom.setNBLevel(currentRig, icomNBLevel);
                        icom.setNBDepth(currentRig, icomNBDepth);
                        icom.setNBWidth(currentRig, icomNBWidth);
                        break;
                    case 102:
                        icomPBT1Filter = (int)Math.Ceiling(value1 * 2.55);
                        icomPBT2Filter = (int)Math.Ceiling(value2 * 2.55);
                        // The value is padded to four digits, e.g. 128 is sent as "0128".
                        icom.sendIcomCommand(currentRig, 0x14, 0x07, icomPBT1Filter.ToString("0000"), 0);
                        icom.sendIcomCommand(currentRig, 0x14, 0x08, icomPBT2Filter.ToString("0000"), 0);
                        break;
                }
            }

            private void backgroundWorkerBlindBeep_DoWork(object sender, DoWorkEventArgs e)
            {
                // Console.Beep blocks for each tone, which is why it runs in a background worker;
                // blind mode gives a rising 800→1200 pair, otherwise a falling 800→600 pair.
                if (blindMode)
                {
                    Console.Beep(800, 100);
                    Console.Beep(1200, 100);
                }
                else
                {
                    Console.Beep(800, 100);
                    Console.Beep(600, 100);
                }
            }
            internal void ToClose()
            {
                // Close is not called here; it runs on the next tick of timerToClose, which stops
                // itself before closing.
                timerToClose.Start();
            }

            private void runNTPTimeSyncOnStartToolStripMenuItem_Click(object sender, EventArgs e)
            {

            }

            private void openWindowToolStripMenuItem_Click(object sender, EventArgs e)
            {
                // Each of the three NTP menu items stores its own option value (0, 1 or 2) and
                // then calls setNTPOpitons to apply it.
                NTPOption = 0;
                setNTPOpitons();
            }

            private void openWindowsyncAndCloseToolStripMenuItem_Click(object sender, EventArgs e)
            {
                NTPOption = 1;
                setNTPOpitons();
            }

            private void runInBackgroundSyncEvereyHourToolStripMenuItem_Click(object sender, EventArgs e)
            {
                NTPOption = 2;
                setNTPOpitons();
            }

            private void timerRestart_Tick(object sender, EventArgs e)
            {
                // The timer is stopped first so the restart runs once; the closing handler is
                // called directly with null arguments before RESTART.
                timerRestart.Stop();

                Log.Add("restart aplikacji");
                Form1_FormClosing(null, null);
                RESTART();
            }

            private void button1_Click_1(object sender, EventArgs e)
            {
                // Calls the power-mode handler as if the system had resumed.
                OnPowerModeChanged(PowerModesEX.Resume);
            }



            internal void setFontSizes(bool ignoreButtons = false)
            {
                // ignoreButtons is passed through, and both remaining options are always false.
                FontSizes.setFormFontSize(this, components,
                    ignoreButtons,
                    false,
                    false);
            }
    }
}
