/*
 * Builds and sends Icom CI-V style command frames through OmniRig for three radio models (IC-705,
 * IC-7100, IC-7300), and keeps a local copy of the radio's data-modulation source and level
 * settings. Every model-specific choice reads the static TRX_OMNIRIG.currentModel, so setDefaults
 * has to run before anything else; any other model makes most methods do nothing. All outgoing
 * traffic goes through sendIcomCommand, which wraps the command in the preamble, the addresses and
 * the end marker. Query methods (askDataMod, getNB*, readSWR) only send the request. Their answers
 * are decoded by readed1A and SWRstringToDouble, which use the same per-model sub-codes as the
 * setter methods.
 */
using DorneTo.TRX_CONFIG;
using System;
using DorneTo;

namespace DorneTo
{
    public class ICOM_OMNIRIG
    {
        /// <summary>
        /// Scales a percentage for the current model. Only the IC-705 is changed, by integer
        /// division: 55 % becomes 5 and 9 % becomes 0. Every other model gets the value back
        /// unchanged.
        /// </summary>
        public int getPowerFromPercent(int powerInPercent)
        {
            switch (TRX_OMNIRIG.currentModel)
            {
                case TRXModels.IC_705: return powerInPercent / 10;
            }
            return powerInPercent;
        }
        /// <summary>
        /// Start and end markers wrapped around every frame in sendIcomCommand, as hex text.
        /// </summary>
        public string preamble = "FEFE";
        public string endOfMessage = "FD";
        /// <summary>
        /// Set per model in setDefaults. It is "12" for the IC-7100 and "20" for the other two
        /// models.
        /// </summary>
        public string IcomATT = "20";
        /// <summary>
        /// One shared list of source values for all models. Which entries are valid depends on the
        /// model, as mapped by updateDataMod and dataModToCmd; for example, WLAN exists only for
        /// the IC-705. UNKNOWN marks a value that was never read or could not be mapped.
        /// </summary>
        public enum DataMods { MIC, USB, MIC_USB, ACC, MIC_ACC, WLAN, UNKNOWN };
        /// <summary>
        /// Source while data mode is on (dataMod) and while it is off (dataOffMod). Both stay
        /// UNKNOWN until readed1A or setDataMod fills them in.
        /// </summary>
        public ICOM_OMNIRIG.DataMods dataMod = DataMods.UNKNOWN;
        public ICOM_OMNIRIG.DataMods dataOffMod = DataMods.UNKNOWN;
        /// <summary>
        /// Level values that setDataMod sends as four decimal digits (192 becomes "0192"), and that
        /// readed1A reads back from the same digits.
        /// </summary>
        public int modUSBlevel = 192;
        public int modDataWlanLevel = 192;


        /// <summary>
        /// Ends of the logarithmic scale used by SWRstringToDouble. A raw 0 maps to swrMin and a
        /// raw 255 maps to swrMax.
        /// </summary>
        private double swrMin = 1.0;
        private double swrMax = 10.0;

        /// <summary>
        /// Records the model in the shared static TRX_OMNIRIG.currentModel, which every other
        /// method here switches on. Then it writes the radio and PC address strings into the
        /// TRX_OMNIRIG fields for RIG2, or for rig 1 in every other case. An unknown model still
        /// updates currentModel, but no addresses are written and IcomATT keeps its old value.
        /// </summary>
        public void setDefaults(TRXModels icomModel, TRXRig rig)
        {
            TRX_OMNIRIG.currentModel = icomModel;
            if (rig == TRXRig.RIG2)
            {
                // Rig 2

                switch (TRX_OMNIRIG.currentModel)
                {
                    case TRXModels.IC_705:
                        TRX_OMNIRIG._icomTRXAddresRig2 = "A4";
                        TRX_OMNIRIG._icomPCAddresRig2 = "E0";
                        IcomATT = "20";
                        break;
                    case TRXModels.IC_7100:
                        TRX_OMNIRIG._icomTRXAddresRig2 = "88";
                        TRX_OMNIRIG._icomPCAddresRig2 = "E0";
                        IcomATT = "12";
                        break;
                    case TRXModels.IC_7300:
                        TRX_OMNIRIG._icomTRXAddresRig2 = "94";
                        TRX_OMNIRIG._icomPCAddresRig2 = "E0";
                        IcomATT = "20";
                        break;
                }
            }
            else
            {
                switch (TRX_OMNIRIG.currentModel)
                {
                    case TRXModels.IC_705:
                        TRX_OMNIRIG._icomTRXAddresRig1 = "A4";
                        TRX_OMNIRIG._icomPCAddresRig1 = "E0";
                        IcomATT = "20";
                        break;
                    case TRXModels.IC_7100:
                        TRX_OMNIRIG._icomTRXAddresRig1 = "88";
                        TRX_OMNIRIG._icomPCAddresRig1 = "E0";
                        IcomATT = "12";
                        break;
                    case TRXModels.IC_7300:
                        TRX_OMNIRIG._icomTRXAddresRig1 = "94";
                        TRX_OMNIRIG._icomPCAddresRig1 = "E0";
                        IcomATT = "20";
                        break;
                }
            }
        }

        /// <summary>
        /// Turns the command and sub-command bytes into hex text with PROCKI.byteToHEX, joins them,
        /// and passes the result to the string overload.
        /// </summary>
        public void sendIcomCommand(OmniRig.RigX currentRig, byte commandNumber, byte subCommandNumber, string BCDdata = "", int retryBytes = 0)
        {
            sendIcomCommand(currentRig, PROCKI.byteToHEX(commandNumber, true) + PROCKI.byteToHEX(subCommandNumber, true), BCDdata, retryBytes);
        }

        /// <summary>
        /// Frame layout is preamble + radio address + PC address + command + data + end marker. The
        /// whole frame is built as hex text and converted to bytes only at the end. retryBytes
        /// becomes the second argument of SendCustomCommand: callers pass 0 for settings and 11–13
        /// for queries.
        /// </summary>
        public void sendIcomCommand(OmniRig.RigX currentRig, string command, string BCDdata = "", int retryBytes = 0)
        {
            string cmdToSend = preamble + TRX_OMNIRIG.IcomTRXAddres + TRX_OMNIRIG.IcomPCAddres + command + BCDdata + endOfMessage;
            currentRig.SendCustomCommand(PROCKI.HexStringToBytes(cmdToSend), retryBytes, "");
        }

        /// <summary>
        /// Requests one data-modulation setting. id 0 asks for the data-off source, 1 for the
        /// data-on source, 2 for the USB level and 3 for the WLAN/ACC level. The sub-codes match
        /// the cases in readed1A, which stores each answer. Any other id, or an unknown model,
        /// sends nothing.
        /// </summary>
        internal void askDataMod(OmniRig.RigX currentRig, int id)
        {
            switch (TRX_OMNIRIG.currentModel)
            {
                case TRXModels.IC_705:
                    switch (id)
                    {
                        case 0:
                            sendIcomCommand(currentRig, 0x1A, 0x05, "0118", 12);
                            break;
                        case 1:
                            sendIcomCommand(currentRig, 0x1A, 0x05, "0119", 12);
                            break;
                        case 2:
                            sendIcomCommand(currentRig, 0x1A, 0x05, "0116", 12);
                            break;
                        case 3:
                            sendIcomCommand(currentRig, 0x1A, 0x05, "0117", 12);
                            break;
                    }
                    break;
                case TRXModels.IC_7100:
                    switch (id)
                    {
                        case 0:
                            sendIcomCommand(currentRig, 0x1A, 0x05, "0090", 12);
                            break;
                        case 1:
                            sendIcomCommand(currentRig, 0x1A, 0x05, "0091", 12);
                            break;
                        case 2:
                            sendIcomCommand(currentRig, 0x1A, 0x05, "0089", 12);
                            break;
                        case 3:
                            sendIcomCommand(currentRig, 0x1A, 0x05, "0088", 12);
                            break;
                    }
                    break;
                case TRXModels.IC_7300:
                    switch (id)
                    {
                        case 0:
                            sendIcomCommand(currentRig, 0x1A, 0x05, "0066", 12);
                            break;
                        case 1:
                            sendIcomCommand(currentRig, 0x1A, 0x05, "0067", 12);
                            break;
                        case 2:
                            sendIcomCommand(currentRig, 0x1A, 0x05, "0065", 12);
                            break;
                        case 3:
                            sendIcomCommand(currentRig, 0x1A, 0x05, "0064", 12);
                            break;
                    }
                    break;

            }

        }

        /// <summary>
        /// Stores the value from a 1A-05 reply into the field that matches its sub-code for the
        /// current model. It returns true only when a field was updated. subVal is parsed as a
        /// decimal integer, so "0192" gives 192. Text that is not a number makes int.Parse throw;
        /// the empty catch swallows it and the method returns false. Unknown sub-codes also return
        /// false.
        /// </summary>
        internal bool readed1A(string subCD, string subVal)
        {
            try
            {
                int bVal = int.Parse(subVal);
                switch (TRX_OMNIRIG.currentModel)
                {
                    case TRXModels.IC_705:
                        switch (subCD)
                        {
                            case "0116":
                                modUSBlevel = bVal; return true;
                            case "0117":
                                modDataWlanLevel = bVal; return true;
                            case "0118":
                                dataOffMod = updateDataMod(bVal); return true;
                            case "0119":
                                dataMod = updateDataMod(bVal); return true;
                        }
                        break;
                    case TRXModels.IC_7100:
                        switch (subCD)
                        {
                            case "0089":
                                modUSBlevel = bVal; return true;
                            case "0088":
                                modDataWlanLevel = bVal; return true;
                            case "0090":
                                dataOffMod = updateDataMod(bVal); return true;
                            case "0091":
                                dataMod = updateDataMod(bVal); return true;
                        }
                        break;
                    case TRXModels.IC_7300:
                        switch (subCD)
                        {
                            case "0065":
                                modUSBlevel = bVal; return true;
                            case "0064":
                                modDataWlanLevel = bVal; return true;
                            case "0066":
                                dataOffMod = updateDataMod(bVal); return true;
                            case "0067":
                                dataMod = updateDataMod(bVal); return true;
                        }
                        break;
                }

            }
            catch { }
            return false;
        }

        /// <summary>
        /// Turns the radio's numeric source value into a DataMods entry. The same number can mean
        /// different sources: 1 is USB on the IC-705 but ACC on the IC-7100 and IC-7300. Numbers
        /// outside the model's table give UNKNOWN. dataModToCmd is the exact reverse.
        /// </summary>
        private DataMods updateDataMod(int val)
        {
            switch (TRX_OMNIRIG.currentModel)
            {
                case TRXModels.IC_705:
                    switch (val)
                    {
                        case 0: return DataMods.MIC;
                        case 1: return DataMods.USB;
                        case 2: return DataMods.MIC_USB;
                        case 3: return DataMods.WLAN;
                    }
                    break;
                case TRXModels.IC_7100:
                    switch (val)
                    {
                        case 0: return DataMods.MIC;
                        case 1: return DataMods.ACC;
                        case 2: return DataMods.MIC_ACC;
                        case 3: return DataMods.USB;
                    }
                    break;
                case TRXModels.IC_7300:
                    switch (val)
                    {
                        case 0: return DataMods.MIC;
                        case 1: return DataMods.ACC;
                        case 2: return DataMods.MIC_ACC;
                        case 3: return DataMods.USB;
                        case 4: return DataMods.MIC_USB;
                    }
                    break;
            }
            return DataMods.UNKNOWN;
        }

        /// <summary>
        /// Sends the whole command, including the model's sub-code, in the command string, with
        /// "01" for on and "00" for off. No reply is read, and an unknown model sends nothing.
        /// </summary>
        internal void SetCIV(OmniRig.RigX currentRig, bool isON = true)
        {
            string on = "01";
            if (!isON) on = "00";
            switch (TRX_OMNIRIG.currentModel)
            {
                case TRXModels.IC_705:
                    sendIcomCommand(currentRig, "1A0501" + "32" + on, "", 0);
                    break;
                case TRXModels.IC_7100:
                    sendIcomCommand(currentRig, "1A0500" + "95" + on, "", 0);
                    break;
                case TRXModels.IC_7300:
                    sendIcomCommand(currentRig, "1A0500" + "75" + on, "", 0);
                    break;
            }
        }

        /// <summary>
        /// Updates the cached fields first, and only then checks that both sources are valid for
        /// the model. So an invalid pair, such as ACC on an IC-705, changes the fields but sends
        /// nothing. If the pair is valid, it sends four writes in order: USB level, WLAN/ACC level,
        /// data-off source, data-on source. It pauses 10 ms after each write, so the calling thread
        /// blocks about 40 ms.
        /// </summary>
        internal void setDataMod(OmniRig.RigX currentRig, DataMods d, DataMods df, int dataWlan, int usb)
        {
            modUSBlevel = usb;
            modDataWlanLevel = dataWlan;
            dataMod = d;
            dataOffMod = df;

            // An empty result means the source has no code on this model. Both results are checked
            // before any frame goes out.
            string dataNow = dataModToCmd(d);
            string dataOff = dataModToCmd(df);
            if (string.IsNullOrEmpty(dataNow) || string.IsNullOrEmpty(dataOff)) return;
            switch (TRX_OMNIRIG.currentModel)
            {
                case TRXModels.IC_705:
                    sendIcomCommand(currentRig, "1A05" + "0116" + modUSBlevel.ToString("0000"), "", 0);
                    System.Threading.Thread.Sleep(10);
                    sendIcomCommand(currentRig, "1A05" + "0117" + modDataWlanLevel.ToString("0000"), "", 0);
                    System.Threading.Thread.Sleep(10);
                    sendIcomCommand(currentRig, "1A05" + "0118" + dataModToCmd(df), "", 0);
                    System.Threading.Thread.Sleep(10);
                    sendIcomCommand(currentRig, "1A05" + "0119" + dataModToCmd(d), "", 0);
                    System.Threading.Thread.Sleep(10);
                    break;
                case TRXModels.IC_7100:
                    sendIcomCommand(currentRig, "1A05" + "0089" + modUSBlevel.ToString("0000"), "", 0);
                    System.Threading.Thread.Sleep(10);
                    sendIcomCommand(currentRig, "1A05" + "0088" + modDataWlanLevel.ToString("0000"), "", 0);
                    System.Threading.Thread.Sleep(10);
                    sendIcomCommand(currentRig, "1A05" + "0090" + dataModToCmd(df), "", 0);
                    System.Threading.Thread.Sleep(10);
                    sendIcomCommand(currentRig, "1A05" + "0091" + dataModToCmd(d), "", 0);
                    System.Threading.Thread.Sleep(10);
                    break;
                case TRXModels.IC_7300:
                    sendIcomCommand(currentRig, "1A05" + "0065" + modUSBlevel.ToString("0000"), "", 0);
                    System.Threading.Thread.Sleep(10);
                    sendIcomCommand(currentRig, "1A05" + "0064" + modDataWlanLevel.ToString("0000"), "", 0);
                    System.Threading.Thread.Sleep(10);
                    sendIcomCommand(currentRig, "1A05" + "0066" + dataModToCmd(df), "", 0);
                    System.Threading.Thread.Sleep(10);
                    sendIcomCommand(currentRig, "1A05" + "0067" + dataModToCmd(d), "", 0);
                    System.Threading.Thread.Sleep(10);
                    break;

            }
        }

        /// <summary>
        /// Reverse of updateDataMod, giving two-digit codes. It returns "" when the source is not
        /// supported on the current model, and setDataMod uses that to skip sending.
        /// </summary>
        private string dataModToCmd(DataMods df)
        {
            switch (TRX_OMNIRIG.currentModel)
            {
                case TRXModels.IC_705:
                    switch (df)
                    {
                        case DataMods.MIC: return "00";
                        case DataMods.USB: return "01";
                        case DataMods.MIC_USB: return "02";
                        case DataMods.WLAN: return "03";
                    }
                    break;
                case TRXModels.IC_7100:
                    switch (df)
                    {
                        case DataMods.MIC: return "00";
                        case DataMods.ACC: return "01";
                        case DataMods.MIC_ACC: return "02";
                        case DataMods.USB: return "03";
                    }
                    break;
                case TRXModels.IC_7300:
                    switch (df)
                    {
                        case DataMods.MIC: return "00";
                        case DataMods.ACC: return "01";
                        case DataMods.MIC_ACC: return "02";
                        case DataMods.USB: return "03";
                        case DataMods.MIC_USB: return "04";
                    }
                    break;
            }
            return "";
        }

        /// <summary>
        /// Checks the range for the model and sends a group selection followed by a channel
        /// selection; the IC-7300 gets only the channel. The IC-705 takes zero-based values
        /// directly, with a four-digit group. The IC-7100 adds one to both first: group 2 and
        /// channel 10 become "08A003" then "080011", so accepted input is groups 0–4 and channels
        /// 0–108. It returns false when a value is out of range. It returns true for an unknown
        /// model even though nothing is sent.
        /// </summary>
        internal bool selectMemGroupAndChannel(OmniRig.RigX currentRig, int groupID, int channelID)
        {
            switch (TRX_OMNIRIG.currentModel)
            {
                case TRXModels.IC_705:
                    if (groupID < 0 || groupID > 100) return false;
                    if (channelID < 0 || channelID > 99) return false;
                    sendIcomCommand(currentRig, "08A0" + groupID.ToString("0000"), "", 0);
                    sendIcomCommand(currentRig, "08" + channelID.ToString("0000"), "", 0);
                    break;
                case TRXModels.IC_7100:
                    groupID++;
                    channelID++;
                    if (groupID < 1 || groupID > 5) return false;
                    if (channelID < 1 || channelID > 109) return false;
                    sendIcomCommand(currentRig, "08A0" + groupID.ToString("00"), "", 0);
                    sendIcomCommand(currentRig, "08" + channelID.ToString("0000"), "", 0);
                    break;
                case TRXModels.IC_7300:
                    channelID++;
                    if (channelID < 1 || channelID > 109) return false;
                    sendIcomCommand(currentRig, "08" + channelID.ToString("0000"), "", 0);
                    break;

            }
            return true;
        }

        /// <summary>
        /// Single-byte memory commands with no data and no reply read. They act on whatever memory
        /// selectMemGroupAndChannel last selected.
        /// </summary>
        internal void MemoryWriteBank(OmniRig.RigX currentRig)
        {
            sendIcomCommand(currentRig, "09", "", 0);
        }

        internal void MemoryCopyToVfo(OmniRig.RigX currentRig)
        {
            sendIcomCommand(currentRig, "0A", "", 0);
        }

        internal void MemoryClear(OmniRig.RigX currentRig)
        {
            sendIcomCommand(currentRig, "0B", "", 0);
        }

        /// <summary>
        /// Sends the noise-blanker level as four decimal digits under command 14-12. Depth and
        /// width go under 1A-05, after the model's sub-code from IcomNB: depth with two digits,
        /// width with four. For example, width 50 on an IC-7300 sends "0190" + "0050".
        /// </summary>
        internal void setNBLevel(OmniRig.RigX currentRig, int icomNBLevel)
        {
            sendIcomCommand(currentRig, 0x14, 0x12, icomNBLevel.ToString("0000"));
        }
        internal void setNBDepth(OmniRig.RigX currentRig, int icomNBDepth)
        {
            sendIcomCommand(currentRig, 0x1A, 0x05, IcomNB(true) + icomNBDepth.ToString("00"));
        }
        internal void setNBWidth(OmniRig.RigX currentRig, int icomNBWidth)
        {
            sendIcomCommand(currentRig, 0x1A, 0x05, IcomNB(false) + icomNBWidth.ToString("0000"));
        }

        /// <summary>
        /// Same commands with no data, so the radio answers with its current value. The numbers 11
        /// and 13 are the reply lengths passed to SendCustomCommand.
        /// </summary>
        internal void getNBLevel(OmniRig.RigX currentRig)
        {
            sendIcomCommand(currentRig, 0x14, 0x12, "", 11);
        }
        internal void getNBDepth(OmniRig.RigX currentRig)
        {
            sendIcomCommand(currentRig, 0x1A, 0x05, IcomNB(true), 13);
        }
        internal void getNBWidth(OmniRig.RigX currentRig)
        {
            sendIcomCommand(currentRig, 0x1A, 0x05, IcomNB(false), 13);
        }

        /// <summary>
        /// Gives the 1A-05 sub-code for noise-blanker depth (first = true) or width (false). An
        /// unknown model falls back to the IC-705 depth code.
        /// </summary>
        internal string IcomNB(bool first)
        {
            switch (TRX_OMNIRIG.currentModel)
            {
                case TRXModels.IC_705:
                    if (first) return "0357";
                    else return "0358";
                case TRXModels.IC_7100:
                    if (first) return "0159";
                    else return "0160";
                case TRXModels.IC_7300:
                    if (first) return "0189";
                    else return "0190";
            }
            return "0357";
        }

        /// <summary>
        /// Maps a raw 0–255 meter reading onto a logarithmic SWR scale: swrMin ×
        /// (swrMax/swrMin)^(raw/255). "0" gives 1.0, "255" gives 10.0, and "128" gives about 3.18.
        /// Text that does not parse gives -1.
        /// </summary>
        internal double SWRstringToDouble(string val)
        {
            double bVal;
            if (double.TryParse(val, out bVal))
            {
                double result = swrMin * Math.Pow(swrMax / swrMin, bVal / 255);
                return result;
            }
            return -1;
        }
        /// <summary>
        /// Sends the meter request "1512" with a reply length of 11, and returns true only for the
        /// three supported models. The raw reply value is turned into an SWR by SWRstringToDouble.
        /// </summary>
        internal bool readSWR(OmniRig.RigX currentRig)
        {
            // "1512"
            switch (TRX_OMNIRIG.currentModel)
            {
                case TRXModels.IC_705:
                case TRXModels.IC_7100:
                case TRXModels.IC_7300:
                    sendIcomCommand(currentRig, "1512", "", 11);
                    return true;
            }
            return false;
        }

    }
}
