/*
 * Interprets replies from a transceiver reached through OmniRig, guesses an operating mode from a
 * frequency, and handles start-up timing, NTP time sync, helper-program launches and VFO or
 * frequency buttons on the main rig form. Replies arrive on the OmniRig callback, are queued onto
 * the UI thread with BeginInvoke, and then go to OmnirigTRXGetCommand. That method sends byte
 * replies with the FE FE preamble to the Icom parser and decodes the rest as two-letter text
 * commands that update the Yaesu control buttons and shared value fields. Some decoders read
 * labels that earlier replies wrote, so the order in which replies arrive affects what is shown. A
 * start-up timer runs twice: first the NTP launch, then rig initialisation and frequency polling.
 */
namespace DorneTo
{
    using System;
    using System.Windows.Forms;
    using System.IO.Ports;
    using System.Diagnostics;

    using System.Net.Http;
    using System.Threading;
    using System.Management;
    using System.Net.Sockets;
    using Microsoft.Web.WebView2.WinForms;
    using System.IO.Compression;
    using TRX_CONFIG;
    public partial class Form1_RIG : BaseForm
    {
        /// <summary>
        /// Maps a frequency to a suggested OmniRig mode using a table of band segments. The cases
        /// are tested in order and the first match wins, so each narrow digital window of ±1.5 sits
        /// before the wider CW or SSB range that contains it. Any exception is logged and
        /// PM_UNKNOWN is returned.
        /// </summary>
        public OmniRig.RigParamX modeFromFrequency(long fq)
        {
            try
            {
                // Divides by 1000 so the limits below can be written in thousands. For example,
                // 7074000 becomes 7074.0, which falls in the 7072.5–7075.5 window and returns
                // PM_DIG_U before the 7000–7050 CW case is reached.
                double frq = fq / 1000d;
                double tolerance1_5 = 1.5;
                switch (frq)
                {
                    case double f when f >= (1810d - tolerance1_5) && f <= (1810 + tolerance1_5): return OmniRig.RigParamX.PM_DIG_U;
                    case double f when f >= (1840d - tolerance1_5) && f <= (1840 + tolerance1_5): return OmniRig.RigParamX.PM_DIG_U;
                    case double f when f >= (1908d - tolerance1_5) && f <= (1908 + tolerance1_5): return OmniRig.RigParamX.PM_DIG_U;
                    // 1810 itself is taken by the window above, so this CW range only applies from
                    // just over 1811.5 up to 1840. The window also reaches down to 1808.5.
                    case double f when f >= 1810d && f < 1840d: return OmniRig.RigParamX.PM_CW_L;
                    // 1840 itself has already been taken as digital by the 1840 window, so this
                    // SSB case starts to apply above 1841.5.
                    case double f when f >= 1840d && f <= 2000d: return OmniRig.RigParamX.PM_SSB_L;

                    case double f when f >= (3573d - tolerance1_5) && f <= (3573 + tolerance1_5): return OmniRig.RigParamX.PM_DIG_U;
                    case double f when f >= (3575d - tolerance1_5) && f <= (3575 + tolerance1_5): return OmniRig.RigParamX.PM_DIG_U;
                    case double f when f >= 3500d && f <= 3600d: return OmniRig.RigParamX.PM_CW_L;
                    case double f when f > 3600d && f <= 3800d: return OmniRig.RigParamX.PM_SSB_L;

                    /////////////5MHZ///////////
                    case double f when f >= (5357d - tolerance1_5) && f <= (5357d + tolerance1_5): return OmniRig.RigParamX.PM_DIG_U;
                    // On 5 MHz, 5355.5–5358.5 is already digital. The rest of 5354–5366 is SSB,
                    // and the two narrow edges are CW.
                    case double f when f >= 5351.5d && f < 5354d: return OmniRig.RigParamX.PM_CW_L;
                    case double f when f >= 5354d && f < 5366d: return OmniRig.RigParamX.PM_SSB_L;
                    case double f when f >= 5366d && f <= 5366.5d: return OmniRig.RigParamX.PM_CW_L;
                    /////////////5MHZ///////////


                    case double f when f >= (7047.5d - tolerance1_5) && f <= (7047.5d + tolerance1_5): return OmniRig.RigParamX.PM_DIG_U;
                    case double f when f >= (7074d - tolerance1_5) && f <= (7074d + tolerance1_5): return OmniRig.RigParamX.PM_DIG_U;
                    case double f when f >= 7000d && f < 7050d: return OmniRig.RigParamX.PM_CW_L;
                    case double f when f >= 7050d && f < 7200d: return OmniRig.RigParamX.PM_SSB_L;


                    case double f when f >= (10140d - tolerance1_5) && f <= (10140d + tolerance1_5): return OmniRig.RigParamX.PM_DIG_U;
                    case double f when f >= (10136d - tolerance1_5) && f <= (10136d + tolerance1_5): return OmniRig.RigParamX.PM_DIG_U;
                    // On this band anything outside the two digital windows and inside 10100–10150
                    // is CW. There is no SSB case, so 10150.5 returns PM_UNKNOWN.
                    case double f when f >= 10100d && f <= 10150d: return OmniRig.RigParamX.PM_CW_U;

                    case double f when f >= (14080d - tolerance1_5) && f <= (14080d + tolerance1_5): return OmniRig.RigParamX.PM_DIG_U;
                    case double f when f >= (14074d - tolerance1_5) && f <= (14074d + tolerance1_5): return OmniRig.RigParamX.PM_DIG_U;
                    // The CW and SSB ranges leave a gap. For example, 14100 matches neither
                    // 14000–14099 nor 14101–14350 and falls through to PM_UNKNOWN. The same kind
                    // of gap exists at 18110, 21150, 24930 and 28191–28224.
                    case double f when f >= 14000d && f <= 14099d: return OmniRig.RigParamX.PM_CW_U;
                    case double f when f >= 14101d && f <= 14350d: return OmniRig.RigParamX.PM_SSB_U;

                    case double f when f >= (18104d - tolerance1_5) && f <= (18104d + tolerance1_5): return OmniRig.RigParamX.PM_DIG_U;
                    case double f when f >= (18100d - tolerance1_5) && f <= (18100d + tolerance1_5): return OmniRig.RigParamX.PM_DIG_U;
                    case double f when f >= 18068d && f <= 18109d: return OmniRig.RigParamX.PM_CW_U;
                    case double f when f >= 18111d && f <= 18168d: return OmniRig.RigParamX.PM_SSB_U;

                    case double f when f >= (21140d - tolerance1_5) && f <= (21140d + tolerance1_5): return OmniRig.RigParamX.PM_DIG_U;
                    case double f when f >= (21074d - tolerance1_5) && f <= (21074d + tolerance1_5): return OmniRig.RigParamX.PM_DIG_U;
                    case double f when f >= 21000d && f <= 21149d: return OmniRig.RigParamX.PM_CW_U;
                    case double f when f >= 21151d && f <= 21450d: return OmniRig.RigParamX.PM_SSB_U;

                    case double f when f >= (24919d - tolerance1_5) && f <= (24919d + tolerance1_5): return OmniRig.RigParamX.PM_DIG_U;
                    case double f when f >= (24915d - tolerance1_5) && f <= (24915d + tolerance1_5): return OmniRig.RigParamX.PM_DIG_U;
                    case double f when f >= 24890d && f <= 24929d: return OmniRig.RigParamX.PM_CW_U;
                    case double f when f >= 24931d && f <= 24990d: return OmniRig.RigParamX.PM_SSB_U;

                    case double f when f >= (28180d - tolerance1_5) && f <= (28180d + tolerance1_5): return OmniRig.RigParamX.PM_DIG_U;
                    case double f when f >= (28074d - tolerance1_5) && f <= (28074d + tolerance1_5): return OmniRig.RigParamX.PM_DIG_U;
                    case double f when f >= 28000d && f <= 28190d: return OmniRig.RigParamX.PM_CW_U;
                    case double f when f >= 28225d && f <= 29700d: return OmniRig.RigParamX.PM_SSB_U;


                    case double f when f >= (50318d - tolerance1_5) && f <= (50318d + tolerance1_5): return OmniRig.RigParamX.PM_DIG_U;
                    case double f when f >= (50313d - tolerance1_5) && f <= (50313d + tolerance1_5): return OmniRig.RigParamX.PM_DIG_U;
                    // 50500 satisfies both this case and the next. Because this one comes first,
                    // 50500 is CW and SSB starts just above it.
                    case double f when f >= 50000d && f <= 50500d: return OmniRig.RigParamX.PM_CW_U;
                    case double f when f >= 50500d && f <= 52000d: return OmniRig.RigParamX.PM_SSB_U;
                    /////////////////VHF TOP//////////
                    case double f when f >= (70100d - tolerance1_5) && f <= (70100d + tolerance1_5): return OmniRig.RigParamX.PM_DIG_U;
                    // 70250 is shared in the same way and resolves to CW. Only 70250.x up to 70300
                    // gives FM.
                    case double f when f >= 70000d && f <= 70250d: return OmniRig.RigParamX.PM_CW_U;
                    case double f when f >= 70250d && f <= 70300d: return OmniRig.RigParamX.PM_FM;

                    case double f when f >= (144170d - tolerance1_5) && f <= (144170d + tolerance1_5): return OmniRig.RigParamX.PM_DIG_U;
                    case double f when f >= (144174d - tolerance1_5) && f <= (144174d + tolerance1_5): return OmniRig.RigParamX.PM_DIG_U;
                    case double f when f >= 144000d && f <= 144300d: return OmniRig.RigParamX.PM_CW_U;
                    // 144300–144500 has no case and returns PM_UNKNOWN.
                    case double f when f >= 144500d && f <= 146000d: return OmniRig.RigParamX.PM_FM;

                    case double f when f >= (432174d - tolerance1_5) && f <= (432174d + tolerance1_5): return OmniRig.RigParamX.PM_DIG_U;
                    // This CW sub-range must stay before the wider 430000–440000 FM case, or
                    // 432000–432491 would be reported as FM.
                    case double f when f >= 432000d && f <= 432491d: return OmniRig.RigParamX.PM_CW_U;
                    case double f when f >= 430000d && f <= 440000d: return OmniRig.RigParamX.PM_FM;

                    // Same ordering rule as for 432: the CW slice of 1240500–1240750 is checked
                    // before the surrounding FM range.
                    case double f when f >= 1240500d && f <= 1240750d: return OmniRig.RigParamX.PM_CW_U;
                    case double f when f >= 1240000d && f <= 1300000d: return OmniRig.RigParamX.PM_FM;

                    default: return OmniRig.RigParamX.PM_UNKNOWN;
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                return OmniRig.RigParamX.PM_UNKNOWN;
            }
        }
        /// <summary>
        /// Shows a button as off: clears the LED, sets the small caption, and always writes
        /// Enabled, which is true by default.
        /// </summary>
        private void offButton(XButton x, string sText = "OFF", bool enable = true)
        {
            x.Led_Checked = false;
            x.TextSmall = sText;
            x.Enabled = enable;
        }

        /// <summary>
        /// Shows a button as on with the given caption. Unlike offButton it never disables: with
        /// enable false, Enabled keeps its current value.
        /// </summary>
        private void onButton(XButton x, string val = "ON", bool enable = false)
        {
            x.Led_Checked = true;
            x.TextSmall = val;
            if (enable) x.Enabled = true;
        }

        /// <summary>
        /// Decodes one reply from the rig and updates the matching control. It does anything only
        /// when OmniRig is the active controller. cmdErr counts consecutive failures across calls.
        /// </summary>
        private void OmnirigTRXGetCommand(int RigNumber, object Command, object Reply)
        {
            if (rigController.currentRigController == RIG_CONTROLLER.OMNIRIG)
            {
                try
                {
                    byte[] b = null;
                    if (Reply is byte[]) b = Reply as byte[];

                    // A byte reply of more than three bytes that starts with two 0xFE bytes
                    // carries the Icom CI-V preamble. It goes to the Icom parser and returns
                    // before cmdErr is reset.
                    if (b != null && b.Length > 3 && b[0] == 0xfe && b[1] == 0xfe)
                    {
                        IcomTRXGetCommand(Command, (byte[])b);
                        return;
                    }

                    string sReply = "";
                    byte[] content = Reply as byte[];
                    if (content != null) sReply = PROCKI.bytesToString((byte[])content);

                    // A text reply needs at least three characters, a two-letter command plus
                    // data. Shorter or non-byte replies change nothing, but they still reset
                    // cmdErr below.
                    if (!string.IsNullOrEmpty(sReply) && sReply.Length > 2)
                    {
                        buttonYaesuON_OFF.TextSmall = "TRX ON";
                        buttonYaesuON_OFF.Led_Checked = true;
                        buttonYaesuMod.Enabled = true;
                        buttonYaesuMod.TextSmall = "sources";
                        // The text is split into the command and its parameter with the ';'
                        // terminator removed. For example, "NR01;" gives cmd "NR" and parametar
                        // "01".
                        var cmd = sReply.Substring(0, 2);
                        var parametar = sReply.Substring(2).Replace(";", "");
                        // c1 is the last parameter character. c2 is the one before it only when
                        // the parameter has more than two characters, so for "01" c2 stays a
                        // space.
                        char c1 = parametar[parametar.Length - 1];
                        char c2 = ' ';
                        if (parametar.Length > 2) c2 = parametar[parametar.Length - 2];
                        while (parametar.Length < 2) parametar += " ";
                        switch (cmd)
                        {
                            case "RM":
                                double swr;
                                if (parametar.Length > 3)
                                {
                                    // The first parameter character is skipped and at most three
                                    // of the following characters are passed on. For example,
                                    // "6128000" gives "128", which yaesu.SWRstringToDouble turns
                                    // into the SWR value.
                                    var swrText = parametar.Substring(1);
                                    if (swrText.Length > 3) swrText = swrText.Substring(0, 3);
                                    swr = yaesu.SWRstringToDouble(swrText);
                                    setSWR(swr);
                                }
                                break;
                            case "NR":
                                checkYaesuTimer();
                                buttonYaesuDNR.Enabled = true;
                                if (c1 == '1') onButton(buttonYaesuDNR, "ON", false);
                                else offButton(buttonYaesuDNR);
                                break;
                            case "RL":
                                checkYaesuTimer();
                                // The level is built from the last two characters. "015" gives
                                // "15". For "05", c2 is a space and " 5" still parses as 5 because
                                // int.TryParse accepts leading white space. If parsing fails, the
                                // value falls back to 1.
                                var iS2 = c2.ToString() + c1.ToString();
                                if (!int.TryParse(iS2, out YaesuDNRvalue)) YaesuDNRvalue = 1;
                                break;
                            case "EX":
                                checkYaesuTimer();
                                // The first six parameter characters identify the menu item. Each
                                // supported model uses a different item number for the same RF/SQL
                                // knob setting, and a final '0' selects RF gain. The RF and SQL
                                // LEDs are always set opposite to each other.
                                var ex = parametar.Substring(0, 6);
                                switch (TRX_OMNIRIG.currentModel)
                                {
                                    case TRXModels.FTDX101D:
                                    case TRXModels.FTDX101MP:
                                        switch (ex)
                                        {
                                            case "030107":
                                                YaesuIsRF = (c1 == '0');
                                                buttonYaesuRF.Led_Checked = YaesuIsRF;
                                                buttonYaesuSQL.Led_Checked = !YaesuIsRF;
                                                break;
                                        }
                                        break;
                                    case TRXModels.FT_710:
                                        switch (ex)
                                        {
                                            case "030102":
                                                YaesuIsRF = (c1 == '0');
                                                buttonYaesuRF.Led_Checked = YaesuIsRF;
                                                buttonYaesuSQL.Led_Checked = !YaesuIsRF;
                                                break;
                                        }
                                        break;
                                    case TRXModels.FTDX10:
                                        switch (ex)
                                        {
                                            case "030104":
                                                YaesuIsRF = (c1 == '0');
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
                                int power;
                                // The whole parameter must parse as an integer. "100" gives a "100
                                // W" caption, stores the value, and forwards it to the log window
                                // if that window is open.
                                if (int.TryParse(parametar, out power))
                                {
                                    TRXpower = power.ToString();
                                    buttonYaesuPOWER.TextSmall = TRXpower + " W";
                                    YaesuPowerValue = power;
                                    if (formLogs != null && !formLogs.IsDisposed)
                                        formLogs.UpdatePower(TRXpower);
                                }
                                break;
                            case "RF":
                                checkYaesuTimer();
                                buttonYaesuRoofingFilter.Enabled = true;
                                // The roofing filter is chosen from the last character only.
                                // Characters not listed leave the previous caption, which the SH
                                // decoder later reads to pick its default width.
                                switch (c1)
                                {
                                    case '6':
                                        onButton(buttonYaesuRoofingFilter, "12 kHz", false);
                                        break;
                                    case '7':
                                        onButton(buttonYaesuRoofingFilter, "3 kHz", false);
                                        break;
                                    case '8':
                                        onButton(buttonYaesuRoofingFilter, "1_2 kHz", false);
                                        break;
                                    case '9':
                                        // Code '9' shows a different width on the FTDX10 than on
                                        // the other models.
                                        if (TRX_OMNIRIG.currentModel == TRXModels.FTDX10)
                                            onButton(buttonYaesuRoofingFilter, "500 Hz", false);
                                        else
                                            onButton(buttonYaesuRoofingFilter, "600 Hz", false);
                                        break;
                                    case 'A':
                                        onButton(buttonYaesuRoofingFilter, "300 Hz", false);
                                        break;
                                }
                                break;
                            case "AC":
                                checkYaesuTimer();
                                buttonYaesuAntenaTuner.Enabled = true;
                                // With ATAS fitted, c2 tells a plain tuner state ('0') apart from
                                // an ATAS state ('2'), and c1 gives the state itself. Without ATAS
                                // only c1 matters: '0' is off and anything else is on.
                                if (yaesu.haveATAS)
                                {
                                    if (c2 == '0')
                                    {
                                        if (c1 == '0') offButton(buttonYaesuAntenaTuner, "OFF", true);
                                        else onButton(buttonYaesuAntenaTuner);
                                    }
                                    else if (c2 == '2')
                                    {
                                        switch (c1)
                                        {
                                            case '0':
                                                offButton(buttonYaesuAntenaTuner, "ATAS Stop", true);
                                                break;
                                            case '1':
                                                onButton(buttonYaesuAntenaTuner, "ATAS Up");
                                                break;
                                            case '2':
                                                onButton(buttonYaesuAntenaTuner, "ATAS Down");
                                                break;
                                            case '3':
                                                onButton(buttonYaesuAntenaTuner, "ATAS Start");
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    if (c1 == '0')
                                    {
                                        offButton(buttonYaesuAntenaTuner, "OFF", true);
                                    }
                                    else onButton(buttonYaesuAntenaTuner);
                                }
                                break;
                            case "AN":
                                string antennaText = LANG.Lang.getText(this, "Antenna");
                                checkYaesuTimer();
                                buttonYaesuAntenaNumber.Enabled = true;
                                // The antenna number shown is c2, the second-to-last character,
                                // not the last one.
                                buttonYaesuAntenaNumber.TextSmall = LANG.Lang.getText(this, antennaText ?? "", antennaText ?? "") + " " + c2.ToString();
                                break;
                            case "PA":
                                checkYaesuTimer();
                                buttonYaesuPreAmp.Enabled = true;
                                switch (c1)
                                {
                                    case '0':
                                        offButton(buttonYaesuPreAmp, "IPO", true);
                                        break;
                                    case '1':
                                        onButton(buttonYaesuPreAmp, "AMP 1", false);
                                        break;
                                    case '2':
                                        onButton(buttonYaesuPreAmp, "AMP 2", false);
                                        break;
                                }
                                break;
                            case "RA":
                                checkYaesuTimer();
                                buttonYaesuATT.Enabled = true;
                                switch (c1)
                                {
                                    case '0':
                                        offButton(buttonYaesuATT,"OFF", true);
                                        break;
                                    case '1':
                                        onButton(buttonYaesuATT, "6dB", false);
                                        break;
                                    case '2':
                                        onButton(buttonYaesuATT, "12dB", false);
                                        break;
                                    case '3':
                                        onButton(buttonYaesuATT, "18dB", false);
                                        break;
                                }
                                break;
                            case "GT":
                                checkYaesuTimer();
                                buttonYaesuAGC.Enabled = true;
                                // AGC code '3' and any other unlisted code leave the caption
                                // unchanged. Codes 5–7 all display as AUTO.
                                switch (c1)
                                {
                                    case '0':
                                        offButton(buttonYaesuAGC, "OFF", true);
                                        break;
                                    case '1':
                                        onButton(buttonYaesuAGC, "FAST", false);
                                        break;
                                    case '2':
                                        onButton(buttonYaesuAGC, "MID", false);
                                        break;
                                    case '4':
                                        onButton(buttonYaesuAGC, "SLOW", false);
                                        break;
                                    case '5':
                                    case '6':
                                    case '7':
                                        onButton(buttonYaesuAGC, "AUTO", false);
                                        break;
                                }
                                break;
                            case "FR":
                                checkYaesuTimer();
                                buttonYaesuRX.Enabled = true;
                                // This compares the whole parameter, so only exactly two-character
                                // replies match. A longer parameter leaves the button unchanged
                                // apart from enabling it.
                                switch (parametar)
                                {
                                    case "00":
                                        onButton(buttonYaesuRX, "Main/Sub", false);
                                        break;
                                    case "01":
                                        onButton(buttonYaesuRX, "Main", false);
                                        break;
                                    case "10":
                                        onButton(buttonYaesuRX, "Sub", false);
                                        break;
                                    case "11":
                                        offButton(buttonYaesuRX, "None", true);
                                        break;
                                }
                                break;
                            case "BP":
                                checkYaesuTimer();
                                buttonYaesuNotch.Enabled = true;
                                // The exact strings vfo+"0001" and vfo+"0000" are the on/off forms
                                // and only set the LED. Any other reply is treated as a level. For
                                // example, with vfo "0", "01010" gives Substring(2) "010", which
                                // is 10 and is shown as 100 Hz. The caption therefore depends on
                                // an on/off reply having arrived first.
                                if (parametar == vfo + "0001") buttonYaesuNotch.Led_Checked = true;
                                else if (parametar == vfo + "0000") buttonYaesuNotch.Led_Checked = false;
                                else
                                {
                                    var ii = parametar.Substring(2);
                                    int ivalue;
                                    if (int.TryParse(ii, out ivalue))
                                    {
                                        YaesuNotchValue = ivalue;
                                        if (buttonYaesuNotch.Led_Checked) buttonYaesuNotch.TextSmall = (ivalue * 10).ToString() + " Hz";
                                        else buttonYaesuNotch.TextSmall = "OFF";
                                    }
                                }
                                break;
                            case "CO":
                                checkYaesuTimer();
                                buttonYaesuContour.Enabled = true;
                                // Same scheme as the notch, but the on/off forms have one more
                                // zero and the level is shown without the ×10 scaling.
                                if (parametar == vfo + "00001") buttonYaesuContour.Led_Checked = true;
                                else if (parametar == vfo + "00000") buttonYaesuContour.Led_Checked = false;
                                else
                                {
                                    var ii = parametar.Substring(2);
                                    int ivalue;
                                    if (int.TryParse(ii, out ivalue))
                                    {
                                        YaesuContourValue = ivalue;
                                        if (buttonYaesuContour.Led_Checked) buttonYaesuContour.TextSmall = ivalue.ToString() + " Hz";
                                        else buttonYaesuContour.TextSmall = "OFF";
                                    }
                                }
                                break;
                            case "RG":
                                checkYaesuTimer();
                                // RF gain, squelch and noise-blanker level all skip the first
                                // parameter character and parse the rest as the value.
                                string sRG = parametar.Substring(1);
                                int iRG;
                                if (int.TryParse(sRG, out iRG))
                                {
                                    YaesuRFValue = iRG;
                                    buttonYaesuRF.Enabled = true;
                                    buttonYaesuRF.TextSmall = iRG.ToString();
                                }
                                break;
                            case "SQ":
                                checkYaesuTimer();
                                string s = parametar.Substring(1);
                                int iSQ;
                                if (int.TryParse(s, out iSQ))
                                {
                                    YaesuSQValue = iSQ;
                                    buttonYaesuSQL.Enabled = true;
                                    buttonYaesuSQL.TextSmall = iSQ.ToString();
                                }
                                break;
                            case "NB":
                                checkYaesuTimer();
                                buttonYaesuNB.Enabled = true;
                                // The LED is set here, and the NL reply below reads it to decide
                                // between showing the level and "OFF".
                                buttonYaesuNB.Led_Checked = (c1 == '1');
                                break;
                            case "NL":
                                checkYaesuTimer();
                                string sNL = parametar.Substring(1);
                                int iNL;
                                if (int.TryParse(sNL, out iNL))
                                {
                                    YaesuNBValue = iNL;
                                    if (buttonYaesuNB.Led_Checked) buttonYaesuNB.TextSmall = iNL.ToString();
                                    else buttonYaesuNB.TextSmall = "OFF";
                                }
                                break;
                            case "IS":
                                checkYaesuTimer();
                                buttonYaesuShift.Enabled = true;
                                // Everything after the first two characters is parsed as a signed
                                // offset. For "+0100" this gives 100, which stores 5 (100/20) and
                                // shows "100 Hz". A zero offset shows OFF.
                                string iS = parametar.Substring(2);
                                int iShift;
                                if (int.TryParse(iS, out iShift))
                                {
                                    YaesuShiftValue = iShift / 20;
                                    if (iShift == 0)
                                    {
                                        offButton(buttonYaesuShift, "OFF", true);
                                    }
                                    else onButton(buttonYaesuShift, iShift.ToString() + " Hz", false);
                                }
                                break;
                            case "SH":
                                checkYaesuTimer();
                                buttonYaesuWidth.Enabled = true;
                                string iW = parametar.Substring(2);
                                int iWidth;
                                if (int.TryParse(iW, out iWidth))
                                {
                                    // The raw index minus one is stored as YaesuWidthValue, which
                                    // also feeds the width lookup below. An index of 0 shows OFF.
                                    YaesuWidthValue = iWidth - 1;
                                    if (iWidth == 0)
                                    {
                                        offButton(buttonYaesuWidth, "OFF", true);
                                    }
                                    else
                                    {
                                        // In AM or FM the width setting is not shown and a warning
                                        // caption appears instead.
                                        if (currentRig.Mode == OmniRig.RigParamX.PM_AM || currentRig.Mode == OmniRig.RigParamX.PM_FM)
                                            offButton(buttonYaesuWidth, "! AM/FM !", true);
                                        else
                                        {
                                            // The default width comes from the roofing-filter
                                            // caption set by an earlier RF reply. "600 Hz" gives
                                            // 600, while "12 kHz", "500 Hz" or no match keeps
                                            // 3000. The LED is lit only when the looked-up width
                                            // differs from this default.
                                            int defaultWidth = 3000;
                                            if (buttonYaesuRoofingFilter.TextSmall.IndexOf("3 kHz") > -1) defaultWidth = 3000;
                                            if (buttonYaesuRoofingFilter.TextSmall.IndexOf("1_2 kHz") > -1) defaultWidth = 1200;
                                            if (buttonYaesuRoofingFilter.TextSmall.IndexOf("600 Hz") > -1) defaultWidth = 600;
                                            if (buttonYaesuRoofingFilter.TextSmall.IndexOf("300 Hz") > -1) defaultWidth = 300;
                                            int width = yaesu.getWidthValue(YaesuWidthValue, currentRig.Mode.ToString(), defaultWidth);
                                            buttonYaesuWidth.TextSmall = width.ToString() + " Hz";
                                            buttonYaesuWidth.Led_Checked = (width != defaultWidth);
                                        }
                                    }
                                }
                                break;
                        }
                    }
                    // A text reply that gets through without an exception clears the failure
                    // streak.
                    cmdErr = 0;
                }
                catch (Exception ex)
                {
                    cmdErr++;
                    // Single failures are only logged. The fourth failure in a row raises a
                    // visible data error and starts the count again.
                    if (cmdErr > 3)
                    {
                        setError(LANG.Lang.getText(this, "Data error"), ex);
                        cmdErr = 0;
                    }
                    else
                        Log.AddException(ex);
                }
            }
        }

        /// <summary>
        /// Shows the SWR window and updates its reading. The form is re-created if it was never
        /// made or has been closed.
        /// </summary>
        private void setSWR(double v)
        {
            if (SWR == null || SWR.IsDisposed)
            {
                SWR = new FormSWR();
            }
            // Above TRX_OMNIRIG.maxSWR the window is forced into view at the centre and the user's
            // hidden flag is cleared. Below the limit it is shown at the bottom only if it is not
            // visible and the user has not hidden it.
            if (v > TRX_OMNIRIG.maxSWR)
            {
                if (!SWR.Visible)
                {
                    FormSWR.isHidden = false;
                    Program.ShowForm(SWR, (int)Program.showF.center);
                }
            }
            else
            {
                if (!SWR.Visible && !FormSWR.isHidden)
                {
                    Program.ShowForm(SWR, (int)Program.showF.showBottom);
                }
            }
            // The reading is only pushed when the window is actually visible, so a hidden window
            // keeps its old value.
            if (SWR != null && !SWR.IsDisposed && SWR.Visible) SWR.updateSWR(v);
        }
        /// <summary>
        /// OmniRig raises this callback outside the UI flow. BeginInvoke queues the delegate with
        /// the same arguments onto the form's thread and returns without waiting, so the UI work
        /// happens there.
        /// </summary>
        private void OmniRigEngine_CustomReply(int RigNumber, object Command, object Reply)
        {
            BeginInvoke(OminRigDel, RigNumber, Command, Reply);
        }

        /// <summary>
        /// Builds a CAT command as command, VFO digit, value and ';'. For example, "NR", vfo "0"
        /// and value 1 give "NR01;". With twoVFO false the fixedVFO digit replaces the current one.
        /// The value is not zero-padded, so its digit count must already match what the command
        /// expects.
        /// </summary>
        private void sendCustomCommandVFO(string command, int value, bool twoVFO = true, string fixedVFO = "0")
        {
            if (twoVFO) currentRig.SendCustomCommand(command + vfo + value.ToString() + ";", 0, "");
            else currentRig.SendCustomCommand(command + fixedVFO + value.ToString() + ";", 0, "");
        }
        /// <summary>
        /// Pauses about 50 ms while still processing window messages before and after, so queued
        /// replies and repaints can run during the pause.
        /// </summary>
        private void wait10()
        {
            Application.DoEvents();
            Thread.Sleep(50);
            Application.DoEvents();
        }
        /// <summary>
        /// Pauses about 120 ms in twelve 10 ms steps and pumps messages at each step. Code that
        /// calls this can be re-entered by queued events, including the BeginInvoke'd reply
        /// handler.
        /// </summary>
        private void wait()
        {
            for (int i = 0; i < 12; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Start-up sequence split over two ticks. The timer is stopped on entry. The first tick,
        /// with ntpTicks at 0, runs NTP, applies the always-on-top setting outside Wine, counts the
        /// tick and restarts the timer. The next tick starts focus handling, initialises the rig,
        /// checks for rig errors once the engine exists and starts frequency polling, leaving this
        /// timer stopped.
        /// </summary>
        private void timerNTP_Tick(object sender, EventArgs e)
        {
            timerStartAndNTP.Stop();
            if (ntpTicks == 0)
            {
                NTP();
                if (!WineHelper.runInWine)
                {
                    TopMost = alwaysOnTopToolStripMenuItem.Checked;
                }
                ntpTicks++;
                timerStartAndNTP.Start();
            }
            else
            {

                timerFocus.Start();
                initializeRIG(true);
                if (omniRigEngine != null)
                {
                    checkRigError();
                }
                timerGetFrequency.Start();
            }
        }

        /// <summary>
        /// Launches the NTP helper at start-up when the menu option is checked and no SET_NTP_TIME
        /// process is already running.
        /// </summary>
        public void NTP()
        {
            if (runNTPTimeSyncOnStartToolStripMenuItem.Checked && !isNTPProcessRunning())
            {
                try
                {
                    bool run = false;
                    string options = "";
                    switch (NTPOption)
                    {
                        // Options 0 and 1 skip the launch if the stored last-run time is less than
                        // 600 minutes old. For example, a run 540 minutes ago is skipped. A
                        // missing or unparsable value counts as never run.
                        case 0:
                        case 1:
                            {
                                bool alreadyrun = false;
                                var s = Config.ReadValue(sect, "lastNTPTime");
                                long ticks = -1;
                                if (!string.IsNullOrEmpty(s))
                                {
                                    if (long.TryParse(s, out ticks))
                                    {
                                        DateTime dt = new DateTime(ticks);
                                        if ((DateTime.Now - dt).TotalMinutes < 600) alreadyrun = true;
                                    }
                                }
                                if (!alreadyrun) { run = true; options = ""; }
                                break;
                            }
                        // Option 2 always launches, with the background switch. Any other option
                        // value leaves run false.
                        case 2:
                            {
                                run = true;
                                options = "/BACKGROUND";
                                break;
                            }
                    }
                    // This is set after the switch, so option 1 passes the auto-sync switch
                    // instead of the empty options set above.
                    if(NTPOption == 1)
                        options = "/AUTO_SYNC";
                    // The timestamp is written on every call that reaches this point, including
                    // calls that did not launch, so each such call starts the 600-minute window
                    // again.
                    Config.WriteValue(sect, "lastNTPTime", DateTime.Now.Ticks.ToString());
                    if (run)
                    {
                        runNTP(options);
                    }
                }
                catch (Exception ex)
                {
                    Log.AddException(ex);
                }
            }
        }
        private bool isNTPProcessRunning()
        {
            // The check is by process name only, so any process with that name counts as running.
            var pr = Process.GetProcessesByName("SET_NTP_TIME");
            if (pr != null && pr.Length > 0) return true; else return false;
        }
        public void runNTPTimeSyncNowToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            runNTP("");
        }
        /// <summary>
        /// Starts SET_NTP_TIME.exe with the given arguments. If the file is missing, nothing
        /// happens. Any error is logged.
        /// </summary>
        private void runNTP(string para)
        {
            try
            {
                string exe = PROCKI.exePathB + "SET_NTP_TIME.exe";
                if (System.IO.File.Exists(exe))
                {
                    // When this program is not elevated, the helper is started through the shell
                    // with the "runas" verb so Windows asks for elevation. When it is already
                    // elevated, the helper is started directly.
                    if (!IsRunAsAdmin())
                    {
                        ProcessStartInfo proc = new ProcessStartInfo
                        {
                            UseShellExecute = true,
                            WorkingDirectory = PROCKI.exePath,
                            FileName = exe,
                            Verb = "runas",
                            Arguments = para
                        };
                        SafeProcessStart.StartProcess(exe, proc);
                    }
                    else
                        SafeProcessStart.StartProcess(exe, para);
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }
        /// <summary>
        /// Starts the camera helper with the form's UDP port if the executable exists and no
        /// process with that name is running. The local UDP server is started in every case, even
        /// when the helper is not found.
        /// </summary>
        private void runCameraModuleNowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (System.IO.File.Exists(PROCKI.exePathB + "CAT_CAMERA.exe"))
                {
                    var s = Process.GetProcessesByName("CAT_CAMERA");
                    if (s == null || s.Length < 1)
                    {
                        SafeProcessStart.StartProcess(PROCKI.exePathB + "CAT_CAMERA.exe", "/UDP:" + UDP_PORT.ToString());
                    }
                }
                startUDP_SERVER();
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }


        private void ButtonSetFrequency_Click(object sender, EventArgs e)
        {
            // Does nothing while the controller reports it should not act or no rig is selected. A
            // zero or negative frequency gives a beep instead of the dialog.
            if (rigController != null && rigController.doNothing()) return;
            if (currentRig == null) return;
            if (frequency > 0)
            {
                SetFrequency s = new SetFrequency(this, frequency, true, blindMode);
                if (s.ShowDialog(this) == DialogResult.OK)
                {
                    // Only on OK is the edited frequency kept, written to the rig, and followed by
                    // activeBlind.
                    frequency = s.frequency;
                    writeFrequency();
                    activeBlind();
                }
            }
            else Console.Beep();
        }

        /// <summary>
        /// Asks which VFO to use through a two-button dialog. The dialog reports 10 for VFO A and
        /// 11 for VFO B. Any other result, such as cancel, changes nothing. After a choice the VFO
        /// is applied and the rig values are reloaded.
        /// </summary>
        private void selectVFO()
        {
            string sVFO = LANG.Lang.getText(this, "Select");
            FormAsk f = new FormAsk(this, sVFO + " VFO", true, 2, sVFO + " VFO A", sVFO + " B");
            if (f.ShowDialog(this) == DialogResult.OK)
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
            if (rigController != null && rigController.doNothing()) return;
            if (currentRig == null) return;
            // Outside blind mode VFO A is selected straight away without reloading values. In
            // blind mode the user chooses, and the large caption is set from VFO_A afterwards, so
            // it reflects the current VFO even if the dialog was cancelled.
            if (!blindMode)
            {
                VFO_A = true;
                setVfo();
            }
            else
            {
                selectVFO();
                if (VFO_A) buttonVFO_A.TextLarge = "VFO A";
                else buttonVFO_A.TextLarge = "VFO B";
            }
        }

        private void buttonVFO_B_Click(object sender, EventArgs e)
        {
            if (rigController != null && rigController.doNothing()) return;
            if (currentRig == null) return;
            // VFO B is used only if the rig can write PM_VFOB or PM_VFOSWAP. Otherwise the click
            // is handled as a VFO A click, which in blind mode opens the selection dialog.
            if (currentRig.IsParamWriteable(OmniRig.RigParamX.PM_VFOB) || currentRig.IsParamWriteable(OmniRig.RigParamX.PM_VFOSWAP))
            {
                VFO_A = false;
                setVfo();
                buttonTRX_LOAD_VALUES_Click(null, null);
            }
            else buttonVFO_A_Click(null, null);
        }

    }
}
