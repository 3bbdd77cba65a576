/*
 * Turns radio data into form state and starts the form's helper programs. modeFromFrequency picks
 * a default operating mode from fixed kHz band ranges. OmniRigEngine_CustomReply queues each
 * custom-command reply onto the UI thread through BeginInvoke. OmnirigTRXGetCommand reads a reply
 * by its two-letter prefix, fills the Yaesu* value fields, relabels the matching buttons and feeds
 * SWR readings to the SWR window. Some replies depend on earlier ones: a width (SH) reply reads
 * the roofing-filter label left by an RF reply. The rest runs the external NTP time-sync and
 * camera programs, remembers the last sync time in the config, and handles frequency entry and VFO
 * selection.
 */
namespace DorneTo;

using System;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.IO.Compression;

using ADMIN;
using ADMIN.FORMS;
using ADMIN.HELP;
using ADMIN.LANG;
using ADMIN.LOAD;
using ADMIN.PROC;
using ADMIN.PROCKI;
using ADMIN.SYS;
using ADMIN.UPDATE;

using ADIF;
using LOGBOOK;
using Settings;
using PST;
using CAT;
using CWLIB;
using CWSENDweb;

using ColorPicker;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;

using NAudio;
using NAudio.Dsp;
using NAudio.Wave;
using NAudio.CoreAudioApi;
using NAudio.Wasapi.CoreAudioApi;
using NAudio.WaveFormRenderer;
using NAudio.Wave.SampleProviders;

using ZwoEFWNet;
using ZwoEFWNet.Resources;
using System.Security.Policy;
using Microsoft.Win32;
using OmniRig;
using static ADIF.LOG_Book;

public partial class Form1 : Form
{
    /// <summary>
    /// Returns a default mode for a frequency, treating fq as Hz. The tests run top to bottom and
    /// the first match wins, so each narrow digital window placed before a wider CW or SSB range
    /// takes priority over it. For example, 7074000 Hz becomes 7074 kHz. That misses 7046–7049 and
    /// falls in 7072.5–7075.5, so the result is PM_DIG_U. 7030000 Hz skips both windows and lands
    /// in 7000–7050, giving PM_CW_L. A frequency in a gap, such as 14100 kHz between 14099 and
    /// 14101, matches nothing and ends as PM_UNKNOWN.
    /// </summary>
    public RigParamEX modeFromFrequency(long fq)
    {
        RigParamEX result = RigParamEX.PM_UNKNOWN;
        try
        {
            // The band tests below work on this kHz value, which is taken from fq.
            double fq_khz = fq / 1000d;
            // Half-width in kHz of every digital window, so each window spans 3 kHz centred on its
            // listed frequency. For example, 1840 covers 1838.5–1841.5.
            double def = 1.5;

            double x1 = fq_khz;
            // The 1810 window overlaps the start of the 1810–1840 CW range; because it is tested
            // first, 1810 kHz itself returns PM_DIG_U.
            if (x1 >= (1810 - def) && x1 <= (1810 + def)) return RigParamEX.PM_DIG_U;
            double x2 = fq_khz;
            if (x2 >= (1840 - def) && x2 <= (1840 + def)) return RigParamEX.PM_DIG_U;
            double x3 = fq_khz;
            if (x3 >= (1908 - def) && x3 <= (1908 + def)) return RigParamEX.PM_DIG_U;
            double x4 = fq_khz;
            if (x4 >= 1810 && x4 < 1840) return RigParamEX.PM_CW_L;
            double x5 = (fq_khz);
            if (x5 >= 1840 && x5 <= 2000) return RigParamEX.PM_SSB_L;

            double x6 = (fq_khz);
            // This window is asymmetric: it runs from 3573 - 1.5 to 3575 + 1.5, which is
            // 3571.5–3576.5 kHz.
            if (x6 >= (3573 - def) && x6 <= (3575 + def)) return RigParamEX.PM_DIG_U;
            double x7 = (fq_khz);
            if (x7 >= 3500 && x7 <= 3600) return RigParamEX.PM_CW_L;
            double x8 = (fq_khz);
            if (x8 > 3600 && x8 <= 3800) return RigParamEX.PM_SSB_L;

            double x9 = (fq_khz);
            if (x9 >= (5357 - def) && x9 <= (5357 + def)) return RigParamEX.PM_DIG_U;
            double x10 = (fq_khz);
            if (x10 >= 5351.5 && x10 < 5354) return RigParamEX.PM_CW_L;
            double x11 = (fq_khz);
            if (x11 >= 5354 && x11 < 5366) return RigParamEX.PM_SSB_L;
            double x12 = (fq_khz);
            if (x12 >= 5366 && x12 <= 5366.5) return RigParamEX.PM_CW_L;

            double x13 = (fq_khz);
            if (x13 >= (7047.5 - def) && x13 <= (7047.5 + def)) return RigParamEX.PM_DIG_L;
            double x14 = (fq_khz);
            if (x14 >= (7074 - def) && x14 <= (7074 + def)) return RigParamEX.PM_DIG_U;
            double x15 = (fq_khz);
            if (x15 >= 7000 && x15 < 7050) return RigParamEX.PM_CW_L;
            double x16 = (fq_khz);
            if (x16 >= 7050 && x16 < 7200) return RigParamEX.PM_SSB_L;

            double x17 = (fq_khz);
            if (x17 >= (10140 - def) && x17 <= (10140 + def)) return RigParamEX.PM_DIG_L;
            double x18 = (fq_khz);
            if (x18 >= (10136 - def) && x18 <= (10136 + def)) return RigParamEX.PM_DIG_U;
            double x19 = (fq_khz);
            // On 10 MHz, anything in 10100–10150 outside the two digital windows is CW on the
            // upper sideband; this band has no SSB range.
            if (x19 >= (10100) && x19 <= (10150)) return RigParamEX.PM_CW_U;

            double x20 = (fq_khz);
            if (x20 >= (14080 - def) && x20 <= (14080 + def)) return RigParamEX.PM_DIG_L;
            double x21 = (fq_khz);
            if (x21 >= (14074 - def) && x21 <= (14074 + def)) return RigParamEX.PM_DIG_U;
            double x22 = (fq_khz);
            if (x22 >= 14000 && x22 <= 14099) return RigParamEX.PM_CW_U;
            double x23 = (fq_khz);
            if (x23 >= 14101 && x23 <= 14350) return RigParamEX.PM_SSB_U;

            double x24 = (fq_khz);
            if (x24 >= (18104 - def) && x24 <= (18104 + def)) return RigParamEX.PM_DIG_L;
            double x25 = (fq_khz);
            if (x25 >= (18100 - def) && x25 <= (18100 + def)) return RigParamEX.PM_DIG_U;
            double x26 = (fq_khz);
            if (x26 >= 18068 && x26 <= 18109) return RigParamEX.PM_CW_U;
            double x27 = (fq_khz);
            if (x27 >= 18111 && x27 <= 18168) return RigParamEX.PM_SSB_U;

            double x28 = (fq_khz);
            if (x28 >= (21140 - def) && x28 <= (21140 + def)) return RigParamEX.PM_DIG_L;
            double x29 = (fq_khz);
            if (x29 >= (21074 - def) && x29 <= (21074 + def)) return RigParamEX.PM_DIG_U;
            double x30 = (fq_khz);
            if (x30 >= 21000 && x30 <= 21149) return RigParamEX.PM_CW_U;
            double x31 = (fq_khz);
            if (x31 >= 21151 && x31 <= 21450) return RigParamEX.PM_SSB_U;

            double x32 = (fq_khz);
            if (x32 >= (24919 - def) && x32 <= (24919 + def)) return RigParamEX.PM_DIG_L;
            double x33 = (fq_khz);
            if (x33 >= (24915 - def) && x33 <= (24915 + def)) return RigParamEX.PM_DIG_U;
            double x34 = (fq_khz);
            if (x34 >= 24890 && x34 <= 24929) return RigParamEX.PM_CW_U;
            double x35 = (fq_khz);
            if (x35 >= 24931 && x35 <= 24990) return RigParamEX.PM_SSB_U;

            double x36 = (fq_khz);
            if (x36 >= (28180 - def) && x36 <= (28180 + def)) return RigParamEX.PM_DIG_L;
            double x37 = (fq_khz);
            if (x37 >= (28074 - def) && x37 <= (28074 + def)) return RigParamEX.PM_DIG_U;
            double x38 = (fq_khz);
            if (x38 >= 28000 && x38 <= 28190) return RigParamEX.PM_CW_U;
            double x39 = (fq_khz);
            if (x39 >= 28225 && x39 <= 29700) return RigParamEX.PM_SSB_U;

            double x40 = (fq_khz);
            if (x40 >= (50318 - def) && x40 <= (50318 + def)) return RigParamEX.PM_DIG_L;
            double x41 = (fq_khz);
            if (x41 >= (50313 - def) && x41 <= (50313 + def)) return RigParamEX.PM_DIG_U;
            double x42 = (fq_khz);
            // 50500 kHz sits in both the CW and SSB ranges; the CW test comes first and wins.
            if (x42 >= 50000 && x42 <= 50500) return RigParamEX.PM_CW_U;
            double x43 = (fq_khz);
            if (x43 >= 50500 && x43 <= 52000) return RigParamEX.PM_SSB_U;

            double x44 = (fq_khz);
            if (x44 >= (70100 - def) && x44 <= (70100 + def)) return RigParamEX.PM_DIG_U;
            double x45 = (fq_khz);
            if (x45 >= 70000 && x45 <= 70250) return RigParamEX.PM_CW_U;
            double x46 = (fq_khz);
            // 70250 kHz is in both ranges and returns PM_CW_U because that test runs first.
            if (x46 >= 70250 && x46 <= 70300) return RigParamEX.PM_FM;

            double x47 = (fq_khz);
            if (x47 >= (144170 - def) && x47 <= (144170 + def)) return RigParamEX.PM_DIG_L;
            double x48 = (fq_khz);
            if (x48 >= (144174 - def) && x48 <= (144174 + def)) return RigParamEX.PM_DIG_U;
            double x49 = (fq_khz);
            if (x49 >= 144000 && x49 <= 144300) return RigParamEX.PM_CW_U;
            double x50 = (fq_khz);
            if (x50 >= 144500 && x50 <= 146000) return RigParamEX.PM_FM;

            double x51 = (fq_khz);
            if (x51 >= (432174 - def) && x51 <= (432174 + def)) return RigParamEX.PM_DIG_U;
            double x52 = (fq_khz);
            // The CW slice 432000–432491 lies inside the 430000–440000 FM range and must stay
            // before it, or the FM test would claim it.
            if (x52 >= 432000 && x52 <= 432491) return RigParamEX.PM_CW_U;
            double x53 = (fq_khz);
            if (x53 >= 430000 && x53 <= 440000) return RigParamEX.PM_FM;

            double x54 = (fq_khz);
            // The CW slice is nested inside the FM range below and relies on being tested first,
            // as on 70 cm.
            if (x54 >= 1240500 && x54 <= 1240750) return RigParamEX.PM_CW_U;
            double x55 = (fq_khz);
            if (x55 >= 1240000 && x55 <= 1300000) return RigParamEX.PM_FM;
            return RigParamEX.PM_UNKNOWN;
        }
        catch (System.Exception err)
        {
            ADMIN.Log.AddException(err);
            result = RigParamEX.PM_UNKNOWN;
        }

        return result;
    }

    /// <summary>
    /// Shows a control as off by clearing its LED and setting its small text. Unlike onButton, it
    /// always writes Enabled, so a call with default arguments re-enables the button.
    /// </summary>
    private void offButton(XButton x, string sText = "OFF", bool enable = true)
    {
        x.Led_Checked = false;
        x.TextSmall = sText;
        x.Enabled = enable;
    }

    /// <summary>
    /// Shows a control as on by lighting its LED and setting its small text. It can enable the
    /// button but never disables it; with the default enable = false, Enabled is left as it was.
    /// </summary>
    private void onButton(XButton x, string val = "ON", bool enable = false)
    {
        x.Led_Checked = true;
        x.TextSmall = val;
        if (enable) x.Enabled = true;
    }

    /// <summary>
    /// Handles one custom-command reply. Byte replies longer than three bytes that start with 0xFE
    /// 0xFE go to IcomTRXGetCommand. Anything else is turned into text and read as a Yaesu-style
    /// answer: a two-letter prefix, then parameters, with semicolons removed. Each recognised
    /// prefix updates one button and, where it has one, the matching Yaesu*Value field. Unknown
    /// prefixes are ignored, and replies of two characters or fewer change nothing.
    /// </summary>
    private void OmnirigTRXGetCommand(int RigNumber, object Command, object Reply)
    {
        try
        {
            byte[] arr = null;
            if (Reply is byte[]) arr = Reply as byte[];
            if (arr != null && arr.Length > 3)
            {
                if (arr[0] == 0xFE && arr[1] == 0xFE)
                {
                    IcomTRXGetCommand(Command, arr);
                    return;
                }
            }
            string s = "";
            byte[] ba = Reply as byte[];
            if (ba != null) s = PROCKI.bytesToString(ba);
            // Any reply long enough to parse counts as proof that the radio is answering, so the
            // power and mode-source buttons are switched to their active state before the prefix
            // is examined.
            if (!string.IsNullOrEmpty(s) && s.Length > 2)
            {
                buttonYaesuON_OFF.TextSmall = "TRX ON";
                buttonYaesuON_OFF.Led_Checked = true;
                buttonYaesuMod.Enabled = true;
                buttonYaesuMod.TextSmall = "sources";

                string prefix = s.Substring(0, 2);
                string sufix = s.Substring(2).Replace(";", "");

                // last and lastOne are taken before padding and hold the last two parameter
                // characters. Several cases below decode their setting from these. lastOne stays a
                // space when the parameter part has two characters or fewer.
                char last = sufix[sufix.Length - 1];
                char lastOne = ' ';
                if (sufix.Length > 2) lastOne = sufix[sufix.Length - 2];

                while (sufix.Length < 2) sufix += " ";
                switch (prefix)
                {
                    case "RM":
                        if (sufix.Length > 3)
                        {
                            // Drops the first parameter character and keeps at most three digits
                            // for the SWR conversion. For example, "RM6123000" gives sufix
                            // "6123000", then "123000", then "123".
                            string x = sufix.Substring(1);
                            if (x.Length > 3) x = x.Substring(0, 3);
                            setSWR(yaesu.SWRstringToDouble(x));
                        }
                        break;
                    case "NR":
                        checkYaesuTimer();
                        buttonYaesuDNR.Enabled = true;

                        if (last == '1') onButton(buttonYaesuDNR);
                        else offButton(buttonYaesuDNR);
                        break;

                    case "RL":
                        checkYaesuTimer();
                        // Joins the last two characters into the stored level. For example, sufix
                        // "005" gives "05", which parses to 5. If the text does not parse, the
                        // value falls back to 1.
                        string rl = lastOne.ToString() + last.ToString();
                        if (!int.TryParse(rl, out YaesuDNRvalue)) YaesuDNRvalue = 1;
                        break;

                    case "EX":
                        checkYaesuTimer();
                        // The first six parameter characters name the menu item. Each radio model
                        // keeps the RF/SQL knob setting under a different item number, so only the
                        // number that belongs to TRX.currentModel is acted on.
                        string exV = sufix.Substring(0, 6);

                        switch (TRX.currentModel)
                        {
                            case TRXModels.FTDX101D:
                            case TRXModels.FTDX101MP:
                                switch (exV)
                                {
                                    case "030107":
                                        // A final '0' means the knob works as RF gain. The RF and
                                        // SQL LEDs are always set opposite to each other.
                                        YaesuIsRF = last == '0';
                                        buttonYaesuRF.Led_Checked = YaesuIsRF;
                                        buttonYaesuSQL.Led_Checked = !YaesuIsRF;
                                        break;
                                }
                                break;

                            case TRXModels.FT_710:
                                switch (exV)
                                {
                                    case "030102":
                                        YaesuIsRF = last == '0';
                                        buttonYaesuRF.Led_Checked = YaesuIsRF;
                                        buttonYaesuSQL.Led_Checked = !YaesuIsRF;
                                        break;
                                }
                                break;

                            case TRXModels.FTDX10:
                                switch (exV)
                                {
                                    case "030104":
                                        YaesuIsRF = last == '0';
                                        buttonYaesuRF.Led_Checked = YaesuIsRF;
                                        buttonYaesuSQL.Led_Checked = !YaesuIsRF;
                                        break;
                                }
                                break;
                        }
                        break;

                    case "PC":
                        checkYaesuTimer();
                        buttonYaesuPOWER.Enabled = true;
                        int tr_pow;
                        // The whole parameter is read as watts. For example, "PC100" shows "100 W"
                        // and stores 100. The value is also passed to the log form while that form
                        // is open.
                        if (int.TryParse(sufix, out tr_pow))
                        {
                            TRXpower = tr_pow.ToString();
                            buttonYaesuPOWER.TextSmall = TRXpower + " W";
                            YaesuPowerValue = tr_pow;
                            if (formLogs != null && !formLogs.IsDisposed) formLogs.UpdatePower(TRXpower);
                        }
                        break;

                    case "RF":
                        checkYaesuTimer();
                        buttonYaesuRoofingFilter.Enabled = true;
                        // The last character selects the roofing-filter label. The SH case below
                        // reads these label strings back, so changing them changes the width
                        // calculation there. Characters that are not listed leave the button as it
                        // was.
                        switch (last)
                        {
                            case '6': onButton(buttonYaesuRoofingFilter, "12 kHz");
                                break;
                            case '7': onButton(buttonYaesuRoofingFilter, "3 kHz");
                                break;
                            case '8': onButton(buttonYaesuRoofingFilter, "1_2 kHz");
                                break;
                            case '9':
                                if (TRX.currentModel == TRXModels.FTDX10) onButton(buttonYaesuRoofingFilter, "500 Hz");
                                else onButton(buttonYaesuRoofingFilter, "600 Hz");
                                break;
                            case 'A': onButton(buttonYaesuRoofingFilter, "300 Hz");
                                break;
                        }
                        break;

                    case "AC":
                        checkYaesuTimer();
                        buttonYaesuAntenaTuner.Enabled = true;
                        // With ATAS available, the second-to-last character picks the meaning of
                        // the last one: '0' means plain tuner off/on, and '2' means an ATAS motion
                        // state. Other values of lastOne change nothing.
                        if (yaesu.haveATAS)
                        {
                            if (lastOne == '0')
                            {
                                if (last == '0') offButton(buttonYaesuAntenaTuner);
                                else onButton(buttonYaesuAntenaTuner);
                            }
                            else if (lastOne == '2')
                            {
                                switch (last)
                                {
                                    case '0': offButton(buttonYaesuAntenaTuner, "ATAS Stop");
                                        break;
                                    case '1': onButton(buttonYaesuAntenaTuner, "ATAS Up");
                                        break;
                                    case '2': onButton(buttonYaesuAntenaTuner, "ATAS Down");
                                        break;
                                    case '3': onButton(buttonYaesuAntenaTuner, "ATAS Start");
                                        break;
                                }
                            }
                        }
                        else
                        {
                            if (last == '0') { offButton(buttonYaesuAntenaTuner); }
                            else onButton(buttonYaesuAntenaTuner);
                        }
                        break;

                    case "AN":
                        string antenna = Lang.getText(this, "Antenna");
                        checkYaesuTimer();

                        buttonYaesuAntenaNumber.Enabled = true;
                        // The antenna number shown is the second-to-last parameter character. For
                        // example, sufix "030" shows antenna 3.
                        buttonYaesuAntenaNumber.TextSmall = Lang.getText(this, antenna ?? "", antenna ?? "") + " " + lastOne.ToString();
                        break;

                    case "PA":
                        checkYaesuTimer();
                        buttonYaesuPreAmp.Enabled = true;
                        switch (last)
                        {
                            case '0': offButton(buttonYaesuPreAmp, "IPO");
                                break;
                            case '1': onButton(buttonYaesuPreAmp, "AMP 1");
                                break;
                            case '2': onButton(buttonYaesuPreAmp, "AMP 2");
                                break;
                        }
                        break;

                    case "RA":
                        checkYaesuTimer();
                        buttonYaesuATT.Enabled = true;
                        switch (last)
                        {
                            case '0': offButton(buttonYaesuATT);
                                break;
                            case '1': onButton(buttonYaesuATT, "6dB");
                                break;
                            case '2': onButton(buttonYaesuATT, "12dB");
                                break;
                            case '3': onButton(buttonYaesuATT, "18dB");
                                break;
                        }
                        break;

                    case "GT":
                        checkYaesuTimer();
                        buttonYaesuAGC.Enabled = true;
                        switch (last)
                        {
                            case '0': offButton(buttonYaesuAGC);
                                break;
                            case '1': onButton(buttonYaesuAGC, "FAST");
                                break;
                            case '2': onButton(buttonYaesuAGC, "MID");
                                break;
                            case '4': onButton(buttonYaesuAGC, "SLOW");
                                break;
                            case '5':
                            case '6':
                            case '7': onButton(buttonYaesuAGC, "AUTO");
                                break;
                        }
                        break;

                    case "FR":
                        checkYaesuTimer();
                        buttonYaesuRX.Enabled = true;
                        // The whole padded parameter is compared with the four two-digit receiver
                        // codes; any other value leaves the button label unchanged.
                        switch (sufix)
                        {
                            case "00": onButton(buttonYaesuRX, "Main/Sub");
                                break;
                            case "01": onButton(buttonYaesuRX, "Main");
                                break;
                            case "10": onButton(buttonYaesuRX, "Sub");
                                break;
                            case "11": offButton(buttonYaesuRX, "None");
                                break;
                        }
                        break;

                    case "BP":
                        checkYaesuTimer();
                        buttonYaesuNotch.Enabled = true;
                        // The exact on/off forms are built from the current vfo string. Any other
                        // parameter is read as a notch position: digits from index 2 on, shown
                        // multiplied by 10 Hz. For example, sufix "01020" gives 20 and shows "200
                        // Hz" while the LED is lit.
                        if (sufix == vfo + "0001") buttonYaesuNotch.Led_Checked = true;
                        else if (sufix == vfo + "0000") buttonYaesuNotch.Led_Checked = false;
                        else
                        {
                            string v = sufix.Substring(2);
                            int yv;
                            if (int.TryParse(v, out yv))
                            {
                                YaesuNotchValue = yv;
                                if (buttonYaesuNotch.Led_Checked) buttonYaesuNotch.TextSmall = (yv * 10).ToString() + " Hz";
                                else buttonYaesuNotch.TextSmall = "OFF";
                            }
                        }
                        break;

                    case "CO":
                        checkYaesuTimer();
                        buttonYaesuContour.Enabled = true;
                        // Same pattern as BP, but with a five-digit on/off form, and the contour
                        // value is shown in Hz without scaling.
                        if (sufix == vfo + "00001") buttonYaesuContour.Led_Checked = true;
                        else if (sufix == vfo + "00000") buttonYaesuContour.Led_Checked = false;
                        else
                        {
                            string v = sufix.Substring(2);
                            int yv;
                            if (int.TryParse(v, out yv))
                            {
                                YaesuContourValue = yv;
                                if (buttonYaesuContour.Led_Checked) buttonYaesuContour.TextSmall = yv.ToString() + " Hz";
                                else buttonYaesuContour.TextSmall = "OFF";
                            }
                        }
                        break;

                    case "RG":
                        checkYaesuTimer();
                        // Skips the first parameter character and reads the rest as the RF gain.
                        // For example, sufix "0128" gives 128.
                        string ex = sufix.Substring(1);
                        int ir;
                        if (int.TryParse(ex, out ir))
                        {
                            YaesuRFValue = ir;
                            buttonYaesuRF.Enabled = true;
                            buttonYaesuRF.TextSmall = ir.ToString();
                        }
                        break;

                    case "SQ":
                        checkYaesuTimer();
                        // Skips the first parameter character and reads the rest as the squelch
                        // level.
                        string x1 = sufix.Substring(1);
                        int ix1;
                        if (int.TryParse(x1, out ix1))
                        {
                            YaesuSQValue = ix1;
                            buttonYaesuSQL.Enabled = true;
                            buttonYaesuSQL.TextSmall = ix1.ToString();
                        }
                        break;

                    case "NB":
                        checkYaesuTimer();
                        buttonYaesuNB.Enabled = true;
                        buttonYaesuNB.Led_Checked = last == '1';
                        break;

                    case "NL":
                        checkYaesuTimer();
                        // The noise-blanker level only appears on the button while the NB reply
                        // has lit its LED; otherwise the button reads "OFF".
                        string x2 = sufix.Substring(1);
                        int ix2;
                        if (int.TryParse(x2, out ix2))
                        {
                            YaesuNBValue = ix2;
                            if (buttonYaesuNB.Led_Checked) buttonYaesuNB.TextSmall = ix2.ToString();
                            else buttonYaesuNB.TextSmall = "OFF";
                        }
                        break;

                    case "IS":
                        checkYaesuTimer();
                        buttonYaesuShift.Enabled = true;
                        // Digits, including any sign, from index 2 on are the IF shift in Hz. The
                        // stored value is that number divided by 20, with integer division
                        // truncating toward zero. For example, "+0500" gives 500, stores 25 and
                        // shows "500 Hz". Zero shows the button as off.
                        string x3 = sufix.Substring(2);
                        int ix3;
                        if (int.TryParse(x3, out ix3))
                        {
                            YaesuShiftValue = ix3 / 20;
                            if (ix3 == 0)
                            {
                                offButton(buttonYaesuShift);
                            }
                            else onButton(buttonYaesuShift, ix3.ToString() + " Hz");
                        }
                        break;

                    case "SH":
                        checkYaesuTimer();
                        buttonYaesuWidth.Enabled = true;

                        string x4 = sufix.Substring(2);
                        int ix4;
                        if (int.TryParse(x4, out ix4))
                        {
                            // The reply index is stored one lower, as the width step passed to
                            // yaesu.getWidthValue below.
                            YaesuWidthValue = ix4 - 1;
                            if (ix4 == 0)
                            {
                                offButton(buttonYaesuWidth);
                            }
                            else
                            {
                                if (currentRig.Mode == RigParamX.PM_AM || currentRig.Mode == RigParamX.PM_FM) offButton(buttonYaesuWidth, "const AM/FM");
                                else
                                {
                                    // The roofing width in Hz is recovered from the label set by
                                    // the last RF reply, so an RF reply must arrive first for the
                                    // result to be current. The labels "12 kHz" and "500 Hz" match
                                    // no test and leave the default of 3000.
                                    int or = 3000;
                                    if (buttonYaesuRoofingFilter.TextSmall.IndexOf("3 kHz") > -1) or = 3000;
                                    if (buttonYaesuRoofingFilter.TextSmall.IndexOf("1_2 kHz") > -1) or = 1200;
                                    if (buttonYaesuRoofingFilter.TextSmall.IndexOf("600 Hz") > -1) or = 600;
                                    if (buttonYaesuRoofingFilter.TextSmall.IndexOf("300 Hz") > -1) or = 300;

                                    int iv = yaesu.getWidthValue(YaesuWidthValue, currentRig.Mode.ToString(), or);
                                    buttonYaesuWidth.TextSmall = iv.ToString() + " Hz";
                                    // The LED is lit only when the computed width differs from the
                                    // roofing width.
                                    buttonYaesuWidth.Led_Checked = (iv != or);
                                }
                            }
                        }
                        break;
                }
            }
            // A reply handled without an exception clears the failure count, so only consecutive
            // failures build toward the on-screen error.
            cmdErr = 0;
        }
        catch (System.Exception err)
        {
            // Failures 1 to 3 in a row are only written to the log. The fourth raises setError
            // with "Data error" and restarts the count.
            cmdErr++;
            if (cmdErr > 3)
            {
                setError(Lang.getText(this, "Data error"), err);
                cmdErr = 0;
            }
            else ADMIN.Log.AddException(err);
        }
    }

    /// <summary>
    /// Passes an SWR reading to the SWR window, creating the window again if it does not exist or
    /// was disposed. A reading above TRX.maxSWR always brings the window up and clears
    /// FormSWR.isHidden. A normal reading shows the window only if isHidden is false. The value is
    /// pushed only while the window is visible.
    /// </summary>
    private void setSWR(double v)
    {
        if (SWR == null || SWR.IsDisposed)
        {
            SWR = new FormSWR();
        }

        if (v > TRX.maxSWR)
        {
            if (!SWR.Visible)
            {
                FormSWR.isHidden = false;
                SWR.Show();
            }
        }
        else
        {
            if (!SWR.Visible && !FormSWR.isHidden)
            {
                SWR.Show();
            }
        }
        if (SWR != null && !SWR.IsDisposed && SWR.Visible) SWR.updateSWR(v);
    }

    #region TRX_Control

    #region Omnirig
    /// <summary>
    /// The callback can arrive off the UI thread, so its arguments are queued unchanged to
    /// OminRigDel with BeginInvoke. The handler then runs on the thread that owns the form's
    /// controls, and this call returns without waiting.
    /// </summary>
    private void OmniRigEngine_CustomReply(int RigNumber, object Command, object Reply)
    {
        this.BeginInvoke(OminRigDel, RigNumber, Command, Reply);
    }
    #endregion

    /// <summary>
    /// Builds a command by joining prefix, VFO digit, value and ';' with no padding. For example,
    /// "RG" with vfo "0" and 128 sends "RG0128;". When twoVFO is false, fixedVFO is used in place
    /// of the current vfo.
    /// </summary>
    private void sendCustomCommandVFO(string command, int value, bool twoVFO = true, string fixedVFO = "0")
    {
        if (twoVFO) currentRig.SendCustomCommand(command + vfo + value.ToString() + ";", 0, "");
        else currentRig.SendCustomCommand(command + fixedVFO + value.ToString() + ";", 0, "");
    }

    /// <summary>
    /// Pauses about 50 ms on the UI thread and pumps pending messages before and after. Other event
    /// handlers can therefore run in the middle of the caller.
    /// </summary>
    private void wait10()
    {
        Application.DoEvents();
        Thread.Sleep(50);
        Application.DoEvents();
    }

    /// <summary>
    /// Pauses about 120 ms in twelve 10 ms steps and pumps messages at each step, so the form keeps
    /// repainting. Queued events, including OmniRig replies, can run during the wait.
    /// </summary>
    private void wait()
    {
        for (int i = 0; i < 12; i++)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    #endregion

    #region NTP
    /// <summary>
    /// Runs the deferred start-up steps once: it stops timerStartAndNTP first, then checks time
    /// sync. If an OmniRig engine exists it refreshes the split display, checks for rig errors and
    /// starts status polling. It starts camera focus polling and activates the form when the camera
    /// module is enabled. It then opens the logbook or closes the splash screen, and finally
    /// applies the taskbar and always-on-top settings.
    /// </summary>
    private void timerNTP_Tick(object sender, EventArgs e)
    {
        timerStartAndNTP.Stop();

        NTP();

        bool logShow = Config.ReadBoolValue(sect, "logShow");

        if (omniRigEngine != null)
        {
            showSplitValue(false);
            checkRigError();
            timerOmnirigStatus.Start();
        }

        if (runCameraModuleToolStripMenuItem.Checked)
        {
            timerFocus.Start();
            Activate();
        }

        if (logShow || RunLogBookWithMain.Checked || Program.haveAdif)
        {
            LogBookToolStripMenuItem_Click(null, null);
        } else
            closeSplashScreen();

        ShowInTaskbar = !hideInTaskBarToolStripMenuItem.Checked;
        TopMost = alwaysOnTopToolStripMenuItem.Checked;
    }
    /// <summary>
    /// Starts a time sync only when sync-on-start is checked and SET_NTP_TIME is not already
    /// running. Options 0 and 1 run only if lastNTPTime is missing, unparsable or at least 600
    /// minutes old. For example, a run stored 540 minutes ago counts as recent and is skipped.
    /// Option 2 always runs with /BACKGROUND. Any other option runs nothing.
    /// </summary>
    public void NTP()
    {
        if (runNTPTimeSyncOnStartToolStripMenuItem.Checked && !isNTPProcessRunning())
        {
            try
            {
                bool run = false;
                string param = "";

                switch (NTPOption)
                {
                    case 0:
                    case 1:
                        bool recent = false;
                        string s = Config.ReadValue(sect, "lastNTPTime");
                        long l = -1;
                        if (!String.IsNullOrEmpty(s))
                        {
                            if (Int64.TryParse(s, out l))
                            {
                                DateTime dtl = new DateTime(l);
                                if ((DateTime.Now - dtl).TotalMinutes < 600) recent = true;
                            }
                        }

                        if (!recent)
                        {
                            run = true;
                            param = "";
                        }
                        break;

                    case 2:
                        run = true;
                        param = "/BACKGROUND";
                        break;
                }

                // Option 1 swaps the argument for /AUTO_SYNC; the argument is only used when the
                // age check above decided to run.
                if (NTPOption == 1) param = "/AUTO_SYNC";

                // The current time is stored on every pass through here, including passes where
                // nothing was launched, so the 600-minute window restarts from this moment.
                Config.WriteValue(sect, "lastNTPTime", DateTime.Now.Ticks.ToString());

                if (run)
                {
                    runNTP(param);
                }
            }
            catch (System.Exception err)
            {
                ADMIN.Log.AddException(err);
            }
        }
    }
    private bool isNTPProcessRunning()
    {
        // Matches by process name without the .exe extension, so any running SET_NTP_TIME counts,
        // whichever folder it started from.
        Process[] p = Process.GetProcessesByName("SET_NTP_TIME");
        if (p != null && p.Length > 0) return true;
        else return false;
    }
    public void runNTPTimeSyncNowToolStripMenuItem1_Click(object sender, EventArgs e)
    {
        runNTP("");
    }
    /// <summary>
    /// Launches SET_NTP_TIME.exe from PROCKI.exePathB with the given argument, and does nothing if
    /// the file is missing. When this process is not elevated it starts the program through the
    /// shell with the "runas" verb, which asks Windows for administrator rights. If the user
    /// declines, Process.Start throws and the exception is only logged.
    /// </summary>
    private void runNTP(string para)
    {
        try
        {
            string path = PROCKI.exePathB + "SET_NTP_TIME.exe";
            if (File.Exists(path))
            {
                if (!IsRunAsAdmin())
                {
                    ProcessStartInfo proc = new ProcessStartInfo();
                    proc.UseShellExecute = true;
                    proc.WorkingDirectory = PROCKI.exePath;
                    proc.FileName = path;
                    proc.Verb = "runas";
                    proc.Arguments = para;
                    Process p = Process.Start(proc);
                }
                else Process.Start(path, para);
            }
        }
        catch (System.Exception err)
        {
            ADMIN.Log.AddException(err);
        }
    }
    #endregion

    #region VDIR
    /// <summary>
    /// Starts CAT_CAMERA.exe with the UDP port as /UDP:&lt;port&gt;, but only if the file exists
    /// and no CAT_CAMERA process is running. startUDP_SERVER is called in every case that reaches
    /// it, even when the program is missing or was already running.
    /// </summary>
    private void runCameraModuleNowToolStripMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            if (File.Exists(PROCKI.exePathB + "CAT_CAMERA.exe"))
            {
                Process[] p = Process.GetProcessesByName("CAT_CAMERA");
                if (p == null || p.Length < 1)
                {
                    Process.Start(PROCKI.exePathB + "CAT_CAMERA.exe", "/UDP:" + UDP_PORT);
                }
            }
            startUDP_SERVER();
        }
        catch (System.Exception err)
        {
            ADMIN.Log.AddException(err);
        }
    }
    #endregion

    #region TRANSPORT

    private void ButtonSetFrequency_Click(object sender, EventArgs e)
    {
        // A frequency of -1 or below means none is known; in that case only a beep is given and no
        // dialog opens.
        if (frequency > -1)
        {
            SetFrequency f = new SetFrequency(this, frequency, true, blindMode, false, 0, 0, false);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The new frequency is stored and written only when the dialog returns OK, and
                // blind mode is activated afterwards.
                frequency = f.frequency;
                writeFrequency();
                activeBlind();
            }
        }
        else System.Console.Beep();
    }

    /// <summary>
    /// Asks which VFO to use with a two-button dialog. A result of 10 selects A and 11 selects B;
    /// either choice applies the VFO and reloads the radio's values. Any other result or a cancel
    /// leaves the VFO unchanged.
    /// </summary>
    private void selectVFO()
    {
        string select = Lang.getText(this, "Select");
        FormAsk f = new FormAsk(this, select + " VFO", true, 2, select + " VFO A", select + " B", "", "", "", "", "", "", "", "");
        if (f.ShowDialog() == DialogResult.OK)
        {
            switch (f.selectedButton)
            {
                case 10:
                    VFO_A = true;
                    setVfo();
                    buttonTRX_LOAD_VALUES_Click(null, null);
                    break;
                case 11:
                    VFO_A = false;
                    setVfo();
                    buttonTRX_LOAD_VALUES_Click(null, null);
                    break;
            }
        }
    }

    private void buttonVFO_A_Click(object sender, EventArgs e)
    {
        // Outside blind mode the button selects VFO A directly; in blind mode it asks instead and
        // relabels itself with the VFO that is now active.
        if (!blindMode)
        {
            VFO_A = true;
            setVfo();
            buttonTRX_LOAD_VALUES_Click(null, null);
        }
        else
        {
            selectVFO();
            if (VFO_A) buttonVFO_A.TextLarge = "VFO A";
            else buttonVFO_A.TextLarge = "VFO B";
        }
    }


    #endregion
}
