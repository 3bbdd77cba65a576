/*
 * Tunes and keys a radio through the OmniRig engine, shows the result on the window and saves the
 * window's settings. A poll timer reads the active VFO, adds any transponder offset, and refreshes
 * the twelve-digit display, band label, mode label and TX button colours. User input comes from
 * digit clicks and wheel, rounding buttons, camera UDP messages and keyboard shortcuts. Each of
 * these changes the shared frequency field and calls writeFrequency, which pushes it to the rig
 * and makes the poll skip a few ticks. inClicked, skipTimer and canUpdateButton keep the poll from
 * overwriting changes it has not yet seen the rig confirm.
 */
using System;
using System.IO;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using ADMIN;
using ADMIN.LANG;
using LOGBOOK;
using LOGBOOK.DOPLER;
using LOGBOOK.RotatorModul;
using CAT;
using LOGBOOK.Projects;
using LOGBOOK.Cluster;
using TRANZILLA_SUBPROCESS.VARICODE;
using TRANZILLA_SUBPROCESS;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using DorneTo.KEYBOARD;
using DorneTo.Dialogs;

namespace DorneTo
{
    public partial class Form1 : Form
    {
        #region forms

        /// <summary>
        /// Runs only when the large text has changed since the last call and blind mode is on. It
        /// then swaps which of the two blind-info controls is visible and focused, so focus moves
        /// to the other control each time the text changes.
        /// </summary>
        void activeBlind()
        {
            if (vOldV != BlindInfo.TextLarge)
            {
                vOldV = BlindInfo.TextLarge;

                if (blindMode)
                {
                    if (this.ActiveControl == BlindInfo)
                    {
                        BlindInfo2.Visible = true;
                        this.ActiveControl = BlindInfo2;
                        BlindInfo.Visible = false;
                    }
                    else
                    {
                        BlindInfo.Visible = true;
                        this.ActiveControl = BlindInfo;
                        BlindInfo2.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// With checkChange false, it only focuses whichever blind-info control is visible,
        /// BlindInfo first. With checkChange true and one of them already focused, it goes through
        /// activeBlind, which may swap the pair.
        /// </summary>
        void selectBlind(bool checkChange = false)
        {
            if (!checkChange)
            {
                if (BlindInfo.Visible) this.ActiveControl = BlindInfo;
                else
                 if (BlindInfo2.Visible) this.ActiveControl = BlindInfo2;
            }
            else
            {
                if (
                     (this.ActiveControl == BlindInfo)
                     ||
                     (this.ActiveControl == BlindInfo2)
                   ) activeBlind();
                else
                {
                    if (BlindInfo.Visible) this.ActiveControl = BlindInfo;
                    else
                     if (BlindInfo2.Visible) this.ActiveControl = BlindInfo2;
                }
            }
        }

        /// <summary>
        /// Removes the "&lt;exe name&gt;.WebView2" folder next to the executable. For example,
        /// App.exe gives "App.exe.WebView2". Any delete error is swallowed, so closing continues
        /// even if the folder is locked.
        /// </summary>
        private static void deleteCache()
        {
            string dir = ADMIN.PROCKI.addFolderSeparator(Path.GetDirectoryName(Application.ExecutablePath));
            string f = Path.GetFileName(Application.ExecutablePath);
            string pk = dir + f + ".WebView2";
            if (!Directory.Exists(pk)) return;
            try
            {
                Directory.Delete(pk, true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shutdown order matters here. The rig is released before SAVE, and SAVE must run before
        /// closed is set true because SAVE returns early once closed is set. INIT.UNLOAD runs last,
        /// after the logs are written.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            closeSplashScreen();
            xButtonErr.Visible = false;
            Application.DoEvents();
            deleteCache();
            try
            {
                // When the camera module option is on, every process named CAT_CAMERA is killed.
                // Any failure is reported through setError rather than stopping the close.
                if (runCameraModuleToolStripMenuItem.Checked)
                {
                    Process[] p = Process.GetProcessesByName("CAT_CAMERA");
                    if ((p != null) || (p.Length != 0))
                    {
                        foreach (var l in p)
                        {
                            l.Kill();
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                setError("Camera Closing ERR", ee);
            }
            // When the logbook is the main window this form never drove the rig, so polling,
            // tuning timers and TX release are skipped.
            if (!logIsMainWindow)
            {
                try
                {
                    timerGetFrequency.Stop();
                    timer2.Stop();
                    Application.DoEvents();

                    // isFht false also closes any open FormHookTX window while switching the rig
                    // back to receive.
                    stopTX(false);
                    Application.DoEvents();
                }
                catch (Exception ee)
                {
                    setError("TX Closing ERR", ee);
                }
            }

            try
            {
                if (SWR != null && !SWR.IsDisposed) SWR.Close();
            }
            catch
            {
            }

            SAVE();

            if (!logIsMainWindow)
            {
                PROCKI.saveFormSizeAndLog(this, Log.Event.END);
                try
                {
                    if ((formLogs != null) && (!formLogs.IsDisposed))
                    {
                        formLogs.Close();
                    }
                }
                catch (Exception ex)
                {
                    Log.AddException(ex);
                }
            }
            closed = true;
            Log.deleteOldLogs();
            INIT.UNLOAD();
        }

        #endregion forms

        #region vars

#pragma warning disable CS0168 // Variable is declared but never used

        //------------------------------------------------------------------------------------

        public void SAVE()
        {
            // Returns immediately during loading or after closing, so values are not written from
            // a half-built or torn-down form. All errors are swallowed, and the file is written
            // only once, at the end, by WriteConfig.
            try
            {
                if ((loading) || (closed)) return;

                Config.WriteValue(sect, "NTPModuleRun", runNTPTimeSyncOnStartToolStripMenuItem.Checked);
                Config.WriteValue(sect, "NTPOption", NTPOption);

                Config.WriteValue(sect, "logWithMyWindow", RunLogBookWithMain.Checked || logIsMainWindow);
                Config.WriteValue(sect, "showTRXBox", ShowTRXPanelToolStripMenuItem.Checked);
                // Records whether the fm window is currently open; it is stored as true only when
                // fm exists and is not disposed.
                Config.WriteValue(sect, "mem", (fm != null && !fm.IsDisposed));
                Config.WriteValue(sect, "hideInTaskBar", hideInTaskBarToolStripMenuItem.Checked);
                Config.WriteValue(sect, "onTop", alwaysOnTopToolStripMenuItem.Checked);
                Config.WriteValue(sect, "onTopLog", alwaysOnLogBook);

                Config.WriteValue(sect, "txWhenPressed", tXOnlyWhenPressedToolStripMenuItem.Checked);
                Config.WriteValue(sect, "chngModeOnBandChng", onBandChangedSlelectDefaultSSBModeToolStripMenuItem.Checked);
                Config.WriteValue(sect, "hideBar", hideWindowHeaderToolStripMenuItem.Checked);
                Config.WriteValue(sect, "runCameraModule", runCameraModuleToolStripMenuItem.Checked);
                Config.WriteValue(sect, "UDP_PORT", UDP_PORT);
                Config.WriteValue(sect, "display12Digit", displayToolStripMenuItem.Checked);
                Config.WriteValue(sect, "workWithTransponder", workWithTransponderToolStripMenuItem.Checked);
                Config.WriteValue(sect, "transponderOffset", transponderOffset);
                Config.WriteValue(sect, "dopplerVisible", showDoplerEffectModuleToolStripMenuItem.Checked);
                Config.WriteValue(sect, "blindMode", _blindMode);
                Config.WriteValue(sect, "leftMousePlusMinus", leftMouseButtoToolStripMenuItem.Checked);
                bool show = true;
                // logShow is false when the log form was never created or FormLOGS reports it
                // closed.
                if ((formLogs == null) || (FormLOGS.isClosed)) show = false;
                Config.WriteValue(sect, "logShow", show);
                Config.WriteValue(sect, "VFOA", VFO_A);
                Config.WriteValue(sect, "FormLOGisMainWindow", formLOGisMainWindow);
                Config.WriteValue(sect, "isMinimized", (WindowState == FormWindowState.Minimized));
                Config.WriteConfig();
            }
            catch
            {
            }
        }

#pragma warning restore CS0168 // Variable is declared but never used

        //------------------------------------------------------------------------------------

        private void startUDP_SERVER()
        {
            // Creates and starts the UDP listener only once, while either the handler or the
            // server is still unset, so repeated calls do not open a second socket on UDP_PORT.
            if ((del == null) || (udp == null))
            {
                del = receiveUDP_Camera;
                udp = new UDPServer();
                udp.Initialize(this, del, IPAddress.Any, UDP_PORT);
                udp.StartMessageLoop();
            }
        }

        /// <summary>
        /// A camera message of "UP" or "DOWN" moves the frequency by 1000 Hz. Any other text still
        /// reaches writeFrequency, which re-sends the unchanged frequency. inClicked stays true for
        /// the whole step, so the poll tick cannot overwrite it.
        /// </summary>
        private void receiveUDP_Camera(byte[] b)
        {
            string buff = PROCKI.bytesToString(b);
            inClicked = true;
            if (buff == "UP")
            {
                frequency += 1000;
            }
            if (buff == "DOWN")
            {
                frequency -= 1000;
            }
            writeFrequency();
            inClicked = false;
        }

        //------------------------------------------------------------------------------------

        private long getFrequency()
        {
            // Returns -1 when no rig or engine is set; the poll treats a negative value as
            // "nothing to show". With VFO A selected it reads FreqA if readable; otherwise it
            // falls back to the generic Freq. VFO B works the same way with FreqB.
            if (currentRig == null || omniRigEngine == null)
            {
                return -1;
            }
            else
            {
                if (VFO_A)
                {
                    if (currentRig.IsParamReadable(OmniRig.RigParamX.PM_FREQA))
                        return currentRig.FreqA;
                }
                else
                    if (currentRig.IsParamReadable(OmniRig.RigParamX.PM_FREQB)) return currentRig.FreqB;
                return currentRig.Freq;
            }
        }

        /// <summary>
        /// The poll stops itself for good if there is no OmniRig engine. It also does nothing while
        /// a user change is in progress (inClicked), and it skips skipTimer ticks after each write.
        /// </summary>
        private void timerGetFrequency_Tick(object sender, EventArgs e)
        {
            if (omniRigEngine == null)
            {
                timerGetFrequency.Stop();
            }
            else
            {
                try
                {
                    if (inClicked) return;
                    if (skipTimer > 0)
                    {
                        skipTimer--;
                        return;
                    }

                    long f = 0;
                    // With transponder mode on, the shown frequency is the rig frequency plus
                    // transponderOffset. writeFrequency subtracts the same offset, so the two
                    // paths stay inverse.
                    if (!workWithTransponderToolStripMenuItem.Checked)
                    {
                        f = getFrequency();
                    }
                    else
                    {
                        f = getFrequency() + transponderOffset;
                    }

                    if (f < 0) return;
                    frequency = f;

                    if (formLogs != null && !formLogs.IsDisposed) formLogs.updateValuesFromTRX();

                    // An empty customMode means the rig's own mode is shown in readable form;
                    // otherwise customMode replaces it.
                    if (customMode == "")
                    {
                        buttonMode.TextSmall = niceModeString(currentRig.Mode);
                    }
                    else buttonMode.TextSmall = customMode;

                    // tx
                    var h = currentRig.Tx;
                    // The rig's Tx flags are tested bitwise. PM_TX notifies the log form and
                    // paints the button red, and PM_RX paints it green. Painting happens only when
                    // canUpdateButton allows it.
                    if ((h & OmniRig.RigParamX.PM_TX) == (OmniRig.RigParamX.PM_TX))
                    {
                        try
                        {
                            if (formLogs != null && !formLogs.IsDisposed) formLogs.StartTX();
                        }
                        catch (Exception eeF2)
                        {
                            Log.AddException(eeF2);
                        }
                        if (canUpdateButton)
                        {
                            buttonTX.GradientBottom = Color.FromArgb(64, 0, 0);
                            buttonTX.GradientHighLight = Color.FromArgb(255, 192, 192);
                            buttonTX.GradientTop = Color.Red;
                        }
                    }

                    if ((h & OmniRig.RigParamX.PM_RX) == (OmniRig.RigParamX.PM_RX))
                    {
                        if (canUpdateButton)
                        {
                            buttonTX.GradientBottom = Color.FromArgb(0, 64, 0);
                            buttonTX.GradientHighLight = Color.Lime;
                            buttonTX.GradientTop = Color.FromArgb(0, 192, 0);
                        }
                    }

                    // After a TX click sets canUpdateButton false, painting resumes only once two
                    // consecutive polls read the same Tx value. A stale reading taken just after
                    // the toggle therefore cannot flip the button colours back.
                    if (!canUpdateButton && oldIsTx == h) canUpdateButton = true;

                    oldIsTx = h;

                    showFreq();
                    selectBand();
                }
                catch (Exception ee)
                {
                    setError("Get Frequency ERR", ee);
                }
            }
        }

        /// <summary>
        /// frequency is divided by 1000 and matched against inclusive kHz ranges. For example,
        /// 14,074,000 gives 14074, which falls in 14000..14350 and shows "20m". Anything outside
        /// every range shows "-".
        /// </summary>
        private void selectBand()
        {
            try
            {
                long f = frequency / 1000;
                switch (f)
                {
                    case long b when b >= 1810 && b <= 2000:
                        buttonBand.TextSmall = "160m";
                        break;

                    case long b when b >= 3500 && b <= 3800:
                        buttonBand.TextSmall = "80m";
                        break;

                    case long b when b >= 5351 && b <= 5367:
                        buttonBand.TextSmall = "60m";
                        break;

                    case long b when b >= 7000 && b <= 7200:
                        buttonBand.TextSmall = "40m";
                        break;

                    case long b when b >= 10100 && b <= 10150:
                        buttonBand.TextSmall = "30m";
                        break;

                    case long b when b >= 14000 && b <= 14350:
                        buttonBand.TextSmall = "20m";
                        break;

                    case long b when b >= 18068 && b <= 18168:
                        buttonBand.TextSmall = "17m";
                        break;

                    case long b when b >= 21000 && b <= 21450:
                        buttonBand.TextSmall = "15m";
                        break;

                    case long b when b >= 24890 && b <= 24990:
                        buttonBand.TextSmall = "12m";
                        break;

                    case long b when b >= 28000 && b <= 29700:
                        buttonBand.TextSmall = "10m";
                        break;

                    case long b when b >= 50000 && b <= 52000:
                        buttonBand.TextSmall = "6m";
                        break;

                    case long b when b >= 70000 && b <= 70300:
                        buttonBand.TextSmall = "4m";
                        break;

                    case long b when b >= 144000 && b <= 146000:
                        buttonBand.TextSmall = "2m";
                        break;

                    case long b when b >= 430000 && b <= 440000:
                        buttonBand.TextSmall = "70cm";
                        break;

                    case long b when b >= 1240000 && b <= 1300000:
                        buttonBand.TextSmall = "23cm";
                        break;

                    default:
                        buttonBand.TextSmall = "-";
                        break;
                }
            }
            catch (Exception ee)
            {
                setError("Select Band ERR", ee);
            }
        }

        /// <summary>
        /// Redraws only when frequency differs from the last drawn value. The number is left-padded
        /// with '*' to 12 characters, and s0 gets the last character. For example, 14074000 becomes
        /// "****14074000": s0 shows '0', s7 shows l[4] '1', and s8..s11 show '*'. The dot is shown
        /// only for values of four or more digits.
        /// </summary>
        private void showFreq()
        {
            try
            {
                if (lastFreq != frequency)
                {
                    updateBlindInfo();
                    lastFreq = frequency;
                    string l = frequency.ToString();
                    sDot.Visible = l.Length >= 4;
                    while (l.Length < 12)
                    {
                        l = "*" + l;
                    }

                    s0.Value = l[11] + "";
                    s1.Value = l[10] + "";
                    s2.Value = l[9] + "";
                    s3.Value = l[8] + "";
                    s4.Value = l[7] + "";
                    s5.Value = l[6] + "";
                    s6.Value = l[5] + "";
                    s7.Value = l[4] + "";
                    s8.Value = l[3] + "";
                    s9.Value = l[2] + "";
                    s10.Value = l[1] + "";
                    s11.Value = l[0] + "";
                }
            }
            catch (Exception ee)
            {
                setError("Show Frequency ERR", ee);
            }
        }

        /// <summary>
        /// The enum overloads format the enum name and pass the text to the string version.
        /// </summary>
        public string niceModeString(RigParamEX mode)
        {
            return niceModeString(mode.ToString());
        }

        public string niceModeString(OmniRig.RigParamX mode)
        {
            return niceModeString(mode.ToString());
        }

        public string niceModeString(string mode)
        {
            // Strips "PM_", turns "_L"/"_U" into " LSB"/" USB", and then turns any remaining
            // underscores into spaces. For example, "PM_SSB_U" becomes "SSB USB".
            string nice = mode.Replace("PM_", "").Replace("_L", " LSB").Replace("_U", " USB").Replace('_', ' ');
            return nice;
        }

        private void button500_Click(object sender, EventArgs e)
        {
            inClicked = true;
            // Integer division truncates to whole kHz before 500 Hz is added. For example,
            // 14,074,321 becomes 14,074,500.
            frequency = (frequency / 1000 * 1000) + 500;
            writeFrequency();
            inClicked = false;
        }

        private void button000_Click(object sender, EventArgs e)
        {
            inClicked = true;
            // Truncates to the whole kHz below. For example, 14,074,321 becomes 14,074,000.
            frequency = frequency / 1000 * 1000;
            writeFrequency();
            inClicked = false;
        }

        /// <summary>
        /// Writes to the rig, not the display; the caller has already applied clamping and
        /// transponder offset. It does nothing without an engine.
        /// </summary>
        private void writeVFO(long freq)
        {
            if (omniRigEngine == null) return;

            // With split off or set manually, only the selected VFO is written. If that VFO is not
            // writable, the generic Freq is written instead.
            if ((splitOption == SPLIT_OPTIONS.SPLIT_OFF) || (splitOption == SPLIT_OPTIONS.SPLIT_ON_MANUALLY))
            {
                if (VFO_A)
                {
                    if (currentRig.IsParamWriteable(OmniRig.RigParamX.PM_FREQA)) currentRig.FreqA = (int)freq;
                    else currentRig.Freq = (int)freq;
                }
                else
                {
                    if (currentRig.IsParamWriteable(OmniRig.RigParamX.PM_FREQB)) currentRig.FreqB = (int)freq;
                    else currentRig.Freq = (int)freq;
                }
            }
            else
            {
                // For the automatic split options, the selected VFO gets freq and the other VFO
                // gets freq plus the split amount. For example, 14,200,000 on VFO A with
                // SPLIT_PLUS5 sets FreqB to 14,205,000. Split options not listed in the switch
                // leave the other VFO as it was.
                if (VFO_A)
                {
                    currentRig.FreqA = (int)freq;
                    switch (splitOption)
                    {
                        case SPLIT_OPTIONS.SPLIT_PLUS5:
                            currentRig.FreqB = (int)freq + 5000;
                            break;

                        case SPLIT_OPTIONS.SPLIT_MINUS5:
                            currentRig.FreqB = (int)freq - 5000;
                            break;

                        case SPLIT_OPTIONS.SPLIT_PLUS10:
                            currentRig.FreqB = (int)freq + 10000;
                            break;

                        case SPLIT_OPTIONS.SPLIT_MINUS10:
                            currentRig.FreqB = (int)freq - 10000;
                            break;

                        case SPLIT_OPTIONS.SPLIT_ON_CUSTOM:
                            currentRig.FreqB = (int)(freq + splitCustomOffset);
                            break;
                    }
                }
                else
                {
                    currentRig.FreqB = (int)freq;
                    switch (splitOption)
                    {
                        case SPLIT_OPTIONS.SPLIT_PLUS5:
                            currentRig.FreqA = (int)freq + 5000;
                            break;

                        case SPLIT_OPTIONS.SPLIT_MINUS5:
                            currentRig.FreqA = (int)freq - 5000;
                            break;

                        case SPLIT_OPTIONS.SPLIT_PLUS10:
                            currentRig.FreqA = (int)freq + 10000;
                            break;

                        case SPLIT_OPTIONS.SPLIT_MINUS10:
                            currentRig.FreqA = (int)freq - 10000;
                            break;

                        case SPLIT_OPTIONS.SPLIT_ON_CUSTOM:
                            currentRig.FreqA = (int)(freq + splitCustomOffset);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Clamps frequency to 1000..999999999999, which is the most the twelve-digit display can
        /// hold. It then writes the rig value, redraws, and sets skipTimer to 4 so the next four
        /// polls do not replace the value before the rig reports it.
        /// </summary>
        private void writeFrequency()
        {
            try
            {
                if (frequency < 1000) frequency = 1000;
                if (frequency > 999999999999) frequency = 999999999999;

                if (!workWithTransponderToolStripMenuItem.Checked)
                {
                    writeVFO(frequency);
                }
                else
                {
                    // In transponder mode the rig is tuned to the shown frequency minus
                    // transponderOffset.
                    long xx = frequency - transponderOffset;
                    writeVFO(xx);
                }

                showFreq();
                skipTimer = 4;
                if (formLogs != null && !formLogs.IsDisposed) formLogs.updateValuesFromTRX();
            }
            catch (Exception ee)
            {
                setError("Write Frequency ERR", ee);
            }
            updateBlindInfo();
        }

        /// <summary>
        /// Applies one step at once by calling the tick directly, then repeats every 500 ms while
        /// the button is held.
        /// </summary>
        private void startT2()
        {
            t2Cntr = 0;
            timer2.Interval = 500;
            timer2.Start();
            timer2_Tick(null, null);
        }

        /// <summary>
        /// Repeats the freqDelta step, speeding up on each tick from 500 ms through 400, 300 and
        /// 200 to 100 ms. The counter is capped at 10, so the 100 ms rate holds. A freqDelta of
        /// zero, set by stopT2, ends the repeat.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (freqDelta == 0)
            {
                timer2.Stop();
                return;
            }
            if (t2Cntr < 10) t2Cntr++;
            if (t2Cntr == 1) timer2.Interval = 400;
            if (t2Cntr == 2) timer2.Interval = 300;
            if (t2Cntr == 3) timer2.Interval = 200;
            if (t2Cntr == 4) timer2.Interval = 100;

            inClicked = true;
            frequency += freqDelta;
            writeFrequency();
            inClicked = false;
            timer2.Start();
        }

        private void stopT2()
        {
            timer2.Stop();
            freqDelta = 0;
            t2Cntr = 0;
        }

        /// <summary>
        /// The digit's Tag holds its place value as an integer step, such as 1000 for the kHz
        /// digit. With the left-button option on, the upper half of the digit steps up and the
        /// lower half steps down. Without it, left steps up; right always steps down.
        /// </summary>
        private void s1_MouseDown(object sender, MouseEventArgs e)
        {
            inClicked = true;
            SevenSegment l = (SevenSegment)sender;
            int nd = int.Parse(l.Tag.ToString());

            if (e.Button == MouseButtons.Left)
            {
                if (leftMouseButtoToolStripMenuItem.Checked)
                {
                    if (e.Y < l.Height / 2) freqDelta = nd; else freqDelta = -nd;
                }
                else freqDelta = nd;
            }
            if (e.Button == MouseButtons.Right)
            {
                freqDelta = -nd;
            }

            inClicked = false;
            startT2();
        }

        private void s1_MouseUp(object sender, MouseEventArgs e)
        {
            stopT2();
        }

        /// <summary>
        /// Each wheel event moves by exactly one Tag step, whatever the size of Delta; a zero Delta
        /// still re-sends the frequency.
        /// </summary>
        private void s0_MouseWheel(object sender, MouseEventArgs e)
        {
            var w = e.Delta;
            inClicked = true;
            SevenSegment l = (SevenSegment)sender;
            long z = long.Parse(l.Tag.ToString());
            if (w > 0)
            {
                frequency += z;
            }

            if (w < 0)
            {
                frequency -= z;
            }
            writeFrequency();
            inClicked = false;
        }

        /// <summary>
        /// While dwn is set, the form follows the cursor. The offset between the current cursor
        /// position and sx/sy is applied to the lx/ly position.
        /// </summary>
        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            if (dwn)
            {
                int dx = sx - Control.MousePosition.X;
                int dy = sy - Control.MousePosition.Y;
                Left = lx - dx;
                Top = ly - dy;
            }
        }

        /// <summary>
        /// Makes OmniRig Rig1 current and mirrors the choice in the menu checks, TRX.currentRig and
        /// the label. It then saves, refreshes the TRX box, checks the rig's status, sends a custom
        /// command and highlights the Rig1 button.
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
                    TRX.currentRig = TRXRig.RIG1;
                    labelRig.Text = currentRig.RigType;
                    SAVE();
                    showTRXBox(ShowTRXPanelToolStripMenuItem.Checked);
                    checkRigError();
                    currentRig.SendCustomCommand("\n", 0, "");
                    xButtonRig1.ForeColor = Color.FromArgb(255, 224, 192);
                    xButtonRig2.ForeColor = Color.FromArgb(168, 168, 168);
                    xButtonRig1.AlwaysDrawOutline = true;
                    xButtonRig2.AlwaysDrawOutline = false;
                }
                catch (Exception ee)
                {
                    setError("Select Rig1 ERR", ee);
                }
            }
        }

        /// <summary>
        /// The message is looked up for translation using its text without spaces as the key, with
        /// the original text as fallback. With an exception, the error is logged only when the text
        /// changes, and lastRigErrorStatus is cleared. With a null exception, the text is treated
        /// as a rig status: the button shows a generic OmniRig message and lastErr is cleared.
        /// Either way the error button becomes visible.
        /// </summary>
        private void setError(string errText, Exception ex)
        {
            if (!string.IsNullOrEmpty(errText))
            {
                errText = Lang.getText(this, errText.Replace(" ", ""), errText);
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
                    xButtonErr.Text = Lang.getText(this, "OmnirigERR", "Omnirig ERR.");
                    lastErr = null;
                }
                xButtonErr.Visible = true;
                if (Program.DEBUG)
                {
                    var w = " setError -> lastRigErrorStatus==" + lastRigErrorStatus + "   xButtonErr.Text==" + xButtonErr.Text;
                    if ((lastDebugErr != null) && (lastDebugErr != w))
                    {
                        lastDebugErr = w;
                        Log.Add(w);
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as the Rig1 handler but for Rig2, with the highlight reversed.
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
                    TRX.currentRig = TRXRig.RIG2;
                    labelRig.Text = currentRig.RigType;
                    SAVE();
                    showTRXBox(ShowTRXPanelToolStripMenuItem.Checked);
                    checkRigError();
                    currentRig.SendCustomCommand("\r\n", 0, "");
                    xButtonRig1.ForeColor = Color.FromArgb(168, 168, 168);
                    xButtonRig2.ForeColor = Color.FromArgb(255, 224, 192);
                    xButtonRig1.AlwaysDrawOutline = false;
                    xButtonRig2.AlwaysDrawOutline = true;
                }
                catch (Exception ee)
                {
                    setError("Select Rig2 ERR", ee);
                }
            }
        }

        /// <summary>
        /// Returns true when the current rig is not ST_ONLINE, after recording its status text and
        /// raising the rig error through setError with no exception.
        /// </summary>
        private bool checkRigError()
        {
            if (currentRig.Status != OmniRig.RigStatusX.ST_ONLINE)
            {
                lastRigErrorStatus = currentRig.StatusStr.ToString();
                setError("Rig ERROR", null);
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Clearing canUpdateButton keeps the poll from repainting the button until the rig's Tx
        /// reading settles. In push-to-talk mode clicks are ignored, because mouse down and up
        /// drive TX instead.
        /// </summary>
        private void buttonTX_Click(object sender, EventArgs e)
        {
            canUpdateButton = false;
            if (tXOnlyWhenPressedToolStripMenuItem.Checked) return;
            tx = !tx;
            if (tx) startTX(); else stopTX(isFht: false);
        }

        /// <summary>
        /// Does nothing without an engine, or when the logbook is the main window. isFht true
        /// leaves the FormHookTX window open; false closes and disposes it. The auto-stop timer is
        /// stopped first, so it cannot fire again after the rig is back on RX.
        /// </summary>
        public void stopTX(bool isFht = false)
        {
            if (omniRigEngine == null) return;
            if (logIsMainWindow) return;

            try
            {
                timerStopTx.Stop();
                if (!isFht && fht != null && !fht.IsDisposed)
                {
                    try
                    {
                        fht.Close();
                        fht.Dispose();
                    }
                    catch (Exception eee)
                    {
                        Log.AddException(eee);
                    }
                }
                if (currentRig != null) currentRig.Tx = OmniRig.RigParamX.PM_RX;
                tx = false;
                buttonTX.GradientBottom = Color.FromArgb(0, 64, 0);
                buttonTX.GradientHighLight = Color.Lime;
                buttonTX.GradientTop = Color.FromArgb(0, 192, 0);
            }
            catch (Exception ee)
            {
                setError("STOP TX ERR", ee);
            }
        }

        /// <summary>
        /// Keys the rig, paints the button red, notifies the log form and starts timerStopTx. When
        /// that timer fires, stopTX ends transmission on its own. A log-form failure is only logged
        /// and does not cancel TX.
        /// </summary>
        public void startTX()
        {
            if (omniRigEngine == null) return;
            try
            {
                tx = true;
                currentRig.Tx = OmniRig.RigParamX.PM_TX;
                buttonTX.GradientBottom = Color.FromArgb(64, 0, 0);
                buttonTX.GradientHighLight = Color.FromArgb(255, 192, 192);
                buttonTX.GradientTop = Color.Red;

                try
                {
                    if (formLogs != null && !formLogs.IsDisposed) formLogs.StartTX();
                }
                catch (Exception eeF2)
                {
                    Log.AddException(eeF2);
                }
                timerStopTx.Start();
            }
            catch (Exception ee)
            {
                setError("Start TX ERR", ee);
            }
        }

        private void timerStopTx_Tick(object sender, EventArgs e)
        {
            stopTX(isFht: false);
        }

        private void alwaysOnTopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.TopMost = alwaysOnTopToolStripMenuItem.Checked;
            SAVE();
        }

        /// <summary>
        /// When the sender is the control named "buttonMenu", the menu opens at the cursor; any
        /// other caller gets it anchored at buttonMenu's corner. The first item is then selected so
        /// the keyboard can navigate at once.
        /// </summary>
        private void buttonMenu_Click(object sender, EventArgs e)
        {
            if (!(sender is Control ctl && ctl.Name == "buttonMenu"))
                contextMenuStrip1.Show(buttonMenu, new Point(0, 0));
            else contextMenuStrip1.Show(MousePosition.X, MousePosition.Y);
            contextMenuStrip1.Select();
            contextMenuStrip1.Items[0].Select();
        }

        private void buttonTX_MouseDown(object sender, MouseEventArgs e)
        {
            if (!tXOnlyWhenPressedToolStripMenuItem.Checked) return;
            startTX();
        }

        private void buttonTX_MouseUp(object sender, MouseEventArgs e)
        {
            if (!tXOnlyWhenPressedToolStripMenuItem.Checked) return;
            stopTX(isFht: false);
        }

        /// <summary>
        /// Returns true only when TX starts and a FormHookTX window is shown for another form. In
        /// push-to-talk mode a matching key always starts TX; otherwise each press toggles it.
        /// Turning TX off also closes the hook window.
        /// </summary>
        public bool localKeyboardTXKeyDown(KeyEventArgs e, bool anotherForm = false)
        {
            if (logIsMainWindow) return false;
            bool res = false;
            if (KeyboardShortCut.proccedLocalKeyboardShortcut(
           e.Alt,
           e.Control,
           e.Shift,
           e.KeyCode))
            {
                if (KeyboardShortCut.txOnPressed)
                    tx = true;
                else tx = !tx;
                if (tx)
                {
                    startTX();
                    if (anotherForm)
                    {
                        if (fht == null || fht.IsDisposed)
                            fht = new FormHookTX(this);
                        fht.Show();
                        res = true;
                    }
                }
                else
                {
                    stopTX(isFht: false);
                    if (fht != null && !fht.IsDisposed)
                    {
                        fht.Close();
                        fht.Dispose();
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Only push-to-talk mode acts on key release. A matching shortcut stops TX, and the hook
        /// window is closed when anotherForm is set.
        /// </summary>
        public void localKeyboardTXKeyUp(KeyEventArgs e, bool anotherForm = false)
        {
            if (!logIsMainWindow)
                if (KeyboardShortCut.proccedLocalKeyboardShortcut(
                 e.Alt,
                 e.Control,
                 e.Shift,
                 e.KeyCode))
            {
                if (KeyboardShortCut.txOnPressed)
                {
                    stopTX(isFht: false);
                    if (anotherForm)
                    {
                        if (fht != null && !fht.IsDisposed)
                        {
                            fht.Close();
                            fht.Dispose();
                        }
                    }
                }
            }
        }

        #endregion vars


    }
}
