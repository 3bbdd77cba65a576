/*
 * Answers model-specific questions for a set of transceivers and sends their CAT commands through
 * an OmniRig RigX. Every property and method switches on the shared static
 * TRX_OMNIRIG.currentModel at call time and keeps no copy of it, so answers follow whichever model
 * is current at that moment. Models not named in a switch fall through to its default answer. The
 * query helpers readRF_SQL and readSWR only send a request, and nothing here reads the reply. The
 * only instance state is the fixed SWR scale used by SWRstringToDouble.
 */
using System;

using OmniRig;
using System.Threading;

namespace DorneTo
{
    public class YAESU_OMNIRIG
    {
        public YAESU_OMNIRIG()
        {
        }

        /* ANTENNAS */
        public bool isAntenaMenuEnabled
        {
            // True only when antenaNumbers exceeds one, which with the switch below means only the
            // FTDX101D and FTDX101MP.
            get { return antenaNumbers > 1; }
        }
 
        /// <summary>
        /// Three for the FTDX101D and FTDX101MP, and one for every other model, including models
        /// this class does not list.
        /// </summary>
        public int antenaNumbers
        { 
            get
            {
                switch (TRX_OMNIRIG.currentModel)
                {
                    case TRXModels.FTDX101D:
                    case TRXModels.FTDX101MP:                    
                        return 3;                                        
                }
                return 1;
            }
        }

        /* ANT CONFIG */
        public bool separatedCfgForVFOs
        {
            // Uses the same model set as antenaNumbers; every other model gets false.
            get
            {
                switch (TRX_OMNIRIG.currentModel)
                {
                    case TRXModels.FTDX101D:
                    case TRXModels.FTDX101MP:
                        return true;                    
                }
                return false;
            }
        }

        /// <summary>
        /// True for the FTDX10 and both FTDX101 models. rfFilterEnabled below answers from a
        /// different model set, so the FTDX101D is true here and false there.
        /// </summary>
        public bool haveRF_Filter
        {
            get
            {
                switch (TRX_OMNIRIG.currentModel)
                {
                    case TRXModels.FTDX10:
                    case TRXModels.FTDX101D:
                    case TRXModels.FTDX101MP:
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Inverted test: the four listed models answer false, and every other model, including the
        /// FT_710 and FT_991A, answers true.
        /// </summary>
        public bool haveATAS
        {
            get
            {
                switch (TRX_OMNIRIG.currentModel)
                {
                    case TRXModels.FT_891:
                    case TRXModels.FTDX10:
                    case TRXModels.FTDX101D:
                    case TRXModels.FTDX101MP:
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Only the FT_991A answers false.
        /// </summary>
        public bool haveTwoRXes
        {
            get
            {
                switch (TRX_OMNIRIG.currentModel)
                {
                    case TRXModels.FT_991A:
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Returns the ordered width list that getWidthValue indexes into: the SSB list when ssb is
        /// true, otherwise the CW list. The arrays are built fresh on every call, so a caller may
        /// change the returned array without affecting later calls. The default lists hold 23 SSB
        /// entries and 21 CW entries.
        /// </summary>
        public int[] getWidthTable(bool ssb)
        {
            int[] ssb1 = new int[] { 300, 400, 600, 850, 1100, 1200, 1500, 1650, 1800, 1950, 2100, 2200, 2300, 2400, 2500, 2600, 2700, 2800, 2900, 3000, 3200, 3500, 4000 };
            int[] cw1 = new int[] { 50, 100, 150, 200, 250, 300, 350, 400, 450, 500, 600, 800, 1200, 1400, 1700, 2000, 2400, 3000, 3200, 3500, 4000 };

            switch (TRX_OMNIRIG.currentModel)
            {
                // The FT_710 SSB list differs from the default only at indexes 11 to 13, holding
                // 2250, 2400 and 2450 instead of 2200, 2300 and 2400. Its CW list equals the
                // default.
                case TRXModels.FT_710:
                    ssb1 = new int[] { 300, 400, 600, 850, 1100, 1200, 1500, 1650, 1800, 1950, 2100, 2250, 2400, 2450, 2500, 2600, 2700, 2800, 2900, 3000, 3200, 3500, 4000 };
                    if (ssb)
                        return ssb1;
                    cw1 = new int[] { 50, 100, 150, 200, 250, 300, 350, 400, 450, 500, 600, 800, 1200, 1400, 1700, 2000, 2400, 3000, 3200, 3500, 4000 };
                    return cw1;

                // The FT_891 lists are shorter, with 21 SSB entries and 17 CW entries, so an index
                // that is valid on other models can be out of range here.
                case TRXModels.FT_891:
                    ssb1 = new int[] { 200, 400, 600, 850, 1100, 1350, 1500, 1650, 1800, 1950, 2100, 2200, 2300, 2400, 2500, 2600, 2700, 2800, 2900, 3000, 3200 };
                    if (ssb)
                        return ssb1;
                    cw1 = new int[] { 50, 100, 150, 200, 250, 300, 350, 400, 450, 500, 800, 1200, 1400, 1700, 2000, 2400, 3000};
                    return cw1;
            }
            if (ssb)
                return ssb1;
            else
                return cw1;
        }

        /// <summary>
        /// Looks ID up in the table chosen for mode and returns defaultVal when ID falls outside
        /// it. Example: for an SSB mode, ID 0 gives 200 on the FT_891 and 300 elsewhere. ID 22
        /// gives 4000 on the default table but defaultVal on the FT_891, whose SSB table has 21
        /// entries. mode must not be null.
        /// </summary>
        public int getWidthValue(int ID, string mode, int defaultVal)
        {            
            // Case-insensitive substring test: any mode text containing SSB selects the SSB table,
            // and everything else selects the CW table.
            bool ssb = (mode.ToUpper().IndexOf("SSB") > -1);
            int[] vals = getWidthTable(ssb);

            int count = vals.Length;

            if (ID > -1 && ID < vals.Length)
                return vals[ID];
            else
                return defaultVal;
        }

        /// <summary>
        /// Sends the read query for the same menu item that setRF_SQL writes. The FT_991A gets a
        /// different query from the others, and unlisted models get nothing.
        /// </summary>
        internal void readRF_SQL(RigX currentRig)
        {            
            switch (TRX_OMNIRIG.currentModel)
            {
                case TRXModels.FT_710:
                    currentRig.SendCustomCommand("EX030102;", 0, "");
                    break;
                case TRXModels.FT_891:
                    currentRig.SendCustomCommand("EX0505;", 0, "");
                    break;
                case TRXModels.FTDX10:
                    currentRig.SendCustomCommand("EX030104;", 0, "");
                    break;
                case TRXModels.FTDX101D:
                case TRXModels.FTDX101MP:
                    currentRig.SendCustomCommand("EX030107;", 0, "");
                    break;
                case TRXModels.FT_991A:
                    currentRig.SendCustomCommand("AC;", 0, "");
                    break;

            }
        }

        /// <summary>
        /// Sends the same meter query to each of the six listed models and returns true. For any
        /// other model nothing is sent, and false tells the caller that no reading was requested.
        /// </summary>
        internal bool readSWR(RigX currentRig)
        {
            switch (TRX_OMNIRIG.currentModel)
            {
                case TRXModels.FT_710:
                case TRXModels.FT_891:
                case TRXModels.FTDX10:
                case TRXModels.FTDX101D:
                case TRXModels.FTDX101MP:
                case TRXModels.FT_991A:
                    currentRig.SendCustomCommand("RM6;", 0, "");
                    return true;

            }
            return false;
        }

        /// <summary>
        /// Ends of the logarithmic scale onto which SWRstringToDouble maps a raw reading.
        /// </summary>
        double swrMin = 1.0;
        double swrMax = 10.0;

        internal double SWRstringToDouble(string val)
        {
            double _val;
            if (double.TryParse(val, out _val))
            {
                //calculcate
                double  SWR = swrMin * Math.Pow(swrMax / swrMin,_val / 255);
                return SWR;

            }
            else
                return -1.0;
        }


        /// <summary>
        /// Uses the same model set as sqlFilterEnabled: false for the FT_991A and both FTDX101
        /// models, and true for all others, including unlisted ones.
        /// </summary>
        internal bool rfFilterEnabled()
        {
            switch (TRX_OMNIRIG.currentModel)
            {
                case TRXModels.FT_991A:
                case TRXModels.FTDX101D:
                case TRXModels.FTDX101MP:
                    return false;
            }
            return true;
        }

        internal bool sqlFilterEnabled()
        {
            switch (TRX_OMNIRIG.currentModel)
            {
                case TRXModels.FT_991A:
                case TRXModels.FTDX101D:
                case TRXModels.FTDX101MP:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// isRF writes 0 and squelch writes 1 to the same menu item that readRF_SQL queries. For
        /// example, RF on the FT_891 sends "EX05050;". Only the FT_710, FT_891, FTDX10 and
        /// FTDX101D/MP are sent a command.
        /// </summary>
        internal void setRF_SQL(RigX currentRig, bool isRF)
        {
            string val = "1";
            if (isRF)
                val = "0";

            switch (TRX_OMNIRIG.currentModel)
            {
                case TRXModels.FT_710:
                    currentRig.SendCustomCommand("EX030102" + val + ";", 0, "");
                    break;
                case TRXModels.FT_891:
                    currentRig.SendCustomCommand("EX0505" + val + ";", 0, "");
                    break;
                case TRXModels.FTDX10:
                    currentRig.SendCustomCommand("EX030104" + val + ";", 0, "");
                    break;
                case TRXModels.FTDX101D:
                case TRXModels.FTDX101MP:
                    currentRig.SendCustomCommand("EX030107" + val + ";", 0, "");
                    break;

            }
        }

        /// <summary>
        /// The FT_991A case returns the same true as the default, so only the FTDX101 models answer
        /// false.
        /// </summary>
        public bool haveModAuto
        {
            get
            {
                switch (TRX_OMNIRIG.currentModel)
                {
                    case TRXModels.FT_991A:
                        return true;
                    case TRXModels.FTDX101D:
                    case TRXModels.FTDX101MP:
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Sends menu commands for a data-mode choice, and the accepted selectedValue range depends
        /// on the model. It is 1 to 2 on the FT_891 and FT_991A, 1 to 4 on the FT_710, and 1 to 3
        /// on the FTDX10 and FTDX101. Any other value, or any unlisted model, sends nothing.
        /// </summary>
        internal void setDataMod(RigX currentRig, int selectedValue)
        {
            switch (TRX_OMNIRIG.currentModel)
            {
                case TRXModels.FT_891:
                    switch (selectedValue)
                    {
                        case 1:
                            currentRig.SendCustomCommand("EX11050;", 0, "");
                            break;
                        case 2:
                            currentRig.SendCustomCommand("EX11051;", 0, "");
                            break;
                    }
                    break;        
                case TRXModels.FT_991A:
                    switch (selectedValue)
                    {
                        case 1:
                            currentRig.SendCustomCommand("EX1060;", 0, "");
                            break;
                        case 2:
                            currentRig.SendCustomCommand("EX1061;", 0, "");
                            break;
                    }
                    break;
                // The final digit does not follow selectedValue order: choice 2 sends digit 2 and
                // choice 3 sends digit 1.
                case TRXModels.FT_710:
                    switch (selectedValue)
                    {
                        case 1:
                            currentRig.SendCustomCommand("EX0101140;", 0, "");
                            break;
                        case 2:
                            currentRig.SendCustomCommand("EX0101142;", 0, "");
                            break;
                        case 3:
                            currentRig.SendCustomCommand("EX0101141;", 0, "");
                            break;
                        case 4:
                            currentRig.SendCustomCommand("EX0101143;", 0, "");
                            break;
                    }
                    break;
                case TRXModels.FTDX10:
                    switch (selectedValue)
                    {
                        case 1:
                            currentRig.SendCustomCommand("EX0101130;", 0, "");
                            break;
                        // Choices 2 and 3 write two menu items in turn, and the second command is
                        // sent only after wait() has paused.
                        case 2:
                            currentRig.SendCustomCommand("EX0101131;", 0, "");
                            wait();
                            currentRig.SendCustomCommand("EX0101140;", 0, "");
                            break;
                        case 3:
                            currentRig.SendCustomCommand("EX0101131;", 0, "");
                            wait();
                            currentRig.SendCustomCommand("EX0101141;", 0, "");
                            break;
                    }
                    break;
                case TRXModels.FTDX101D:
                case TRXModels.FTDX101MP:
                    switch (selectedValue)
                    {
                        case 1:
                            currentRig.SendCustomCommand("EX0101110;", 0, "");
                            break;
                        case 2:
                            currentRig.SendCustomCommand("EX0101111;", 0, "");
                            wait();
                            currentRig.SendCustomCommand("EX0101120;", 0, "");
                            break;
                        case 3:
                            currentRig.SendCustomCommand("EX0101111;", 0, "");
                            wait();
                            currentRig.SendCustomCommand("EX0101121;", 0, "");
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Blocks the calling thread for about 40 ms in two 20 ms sleeps, pumping the Windows Forms
        /// message queue before each sleep. Because DoEvents runs any pending event handlers, other
        /// UI code can run during the pause. setDataMod uses this to put a gap between two
        /// commands.
        /// </summary>
        private void wait()
        {
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(20);
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }

        /// <summary>
        /// True only for the FT_891.
        /// </summary>
        internal bool haveOnePreamps
        {
            get
            {
                return TRX_OMNIRIG.currentModel == TRXModels.FT_891;
            }
        }

        /// <summary>
        /// True only for the FTDX101D and FTDX101MP.
        /// </summary>
        public bool doubleSWR()
        {
            switch (TRX_OMNIRIG.currentModel)
            {
                case TRXModels.FTDX101D:
                case TRXModels.FTDX101MP:
                    return true;
            }
            return false;
        }
    }
}
