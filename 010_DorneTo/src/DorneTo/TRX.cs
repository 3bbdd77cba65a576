/*
 * Holds static transceiver settings for two rigs and persists them to the config. currentRig
 * selects which rig's fields the currentModel, IcomTRXAddres and IcomPCAddres properties read and
 * write. SAVE writes every setting to the section resolved from "TRX", and LOAD reads them back
 * into the fields. Setting currentRig through its property calls SAVE at once, while LOAD assigns
 * the backing field to avoid that. NONE is turned into UNKNOWN on both save and load, so it is
 * never kept as a rig model.
 */
using DorneTo.TRX_CONFIG;
using System;
using System.Windows.Forms;

namespace DorneTo
{
    public class TRX_OMNIRIG
    {
       
        /// <summary>
        /// Per-rig values, read and written directly or through the currentRig-dependent properties
        /// below.
        /// </summary>
        public static TRXModels          _TRXmodelRig1        = TRXModels.UNKNOWN;             // What kind of TRX is this?, saved in ADIF file
        public static TRXModels _TRXmodelRig2 = TRXModels.UNKNOWN;             // What kind of TRX is this?, saved in ADIF file
        public static string    _icomTRXAddresRig1    = "A4";                          // IC-7300 = 94, IC-7200 = 76  ---  Radio address, if not specified in program.ini (Icom)
        public static string    _icomTRXAddresRig2    = "A4";                          // IC-7300 = 94, IC-7200 = 76  ---  Radio address, if not specified in program.ini (Icom)
        public static string    _icomPCAddresRig1     = "E0";                         // Standard CI-V
        public static string    _icomPCAddresRig2     = "E0";                         // Standard CI-V

        /// <summary>
        /// Base section name; SAVE and LOAD both pass it through
        /// Config.CloneSectionToMachineNameFromOtherMachineOrSection and use the returned section.
        /// </summary>
        private static string    _sect                = "TRX";
        private static TRXRig    _currentRig          = TRXRig.RIG1;
        public static bool       getSWR               = false;                         // Need the extra communication line? :-(
        public static bool       SWRAlarm             = true;                         // Enable SWR Alarm?
        public static int        periodSWR            = 2;                            // How often will will synchronize? No need for SWR?
        public static double     maxSWR               = 2;                            // 2:1 SWR Ratio;
        public static bool       SWRAlarmSound        = false;
        /// <summary>
        /// Rewrites enum prefixes, for example IC_7300 gives "ICOM IC 7300", FT_710 gives "YAESU FT
        /// 710" and FTDX10 gives "YAESU FTDX 10"; names without these prefixes, such as UNKNOWN,
        /// come back unchanged.
        /// </summary>
        public static string     niceTRXName(TRXModels im) { 
                                                               return im.ToString().Replace("IC_", "ICOM IC ").Replace("FT_", "YAESU FT ").Replace("FTDX", "YAESU FTDX "); }
        /// <summary>
        /// For a currentRig that is neither RIG1 nor RIG2, get returns UNKNOWN and set stores
        /// nothing.
        /// </summary>
        public static TRXModels  currentModel
                                                              {
                                                                  get 
                                                                  {
                                                                      switch (currentRig)
                                                                      {
                                                                          case TRXRig.RIG1:
                                                                              return _TRXmodelRig1;
                                                                          case TRXRig.RIG2:
                                                                              return _TRXmodelRig2;
                                                                          default:
                                                                              return TRXModels.UNKNOWN;
                                                                      }
                                                                     
                                                                  }
                                                                  set 
                                                                  {
                                                                      switch (currentRig)
                                                                      {
                                                                          case TRXRig.RIG1:
                                                                              _TRXmodelRig1 = value;
                                                                              break;
                                                                          case TRXRig.RIG2:
                                                                              _TRXmodelRig2 = value;
                                                                              break;
                                                                          default:break;
                                                                      }
                                                                     
                                                                  }
                                                              }  // Type of TRX
        public static TRXRig     currentRig
        {
            get { return _currentRig; }
            // Every change of rig writes all settings, not just this one, through SAVE.
            set { _currentRig = value;  SAVE();  }
        }  // Rig 1( For Step) or Rig 2
        /// <summary>
        /// Unlike currentModel, both address properties fall back to the Rig 1 field for any other
        /// currentRig value.
        /// </summary>
        public static string     IcomTRXAddres     // IC-7300 = 94, IC-7200 = 76  ---  Radio address, if not specified in program.ini (Icom)
        {
            get 
            {
                switch (currentRig)
                {
                    case TRXRig.RIG1:
                        return _icomTRXAddresRig1;
                    case TRXRig.RIG2:
                        return _icomTRXAddresRig2;
                    default:
                        return _icomTRXAddresRig1;
                }
                
            }
            set 
            {
                switch (currentRig)
                {
                    case TRXRig.RIG1:
                        _icomTRXAddresRig1 = value;
                        break;
                    case TRXRig.RIG2:
                        _icomTRXAddresRig2 = value;
                        break;
                    default:
                        _icomTRXAddresRig1 = value;
                        break;
                }
                
            }
        }
        public static string     IcomPCAddres     // Standard CI-V
        {
            get
            {
                switch (currentRig)
                {
                    case TRXRig.RIG1:
                        return _icomPCAddresRig1;
                    case TRXRig.RIG2:
                        return _icomPCAddresRig2;
                    default:
                        return _icomPCAddresRig1;
                }
            }
            set
            {
                switch (currentRig)
                {
                    case TRXRig.RIG1:
                        _icomPCAddresRig1 = value;
                        break;
                    case TRXRig.RIG2:
                        _icomPCAddresRig2 = value;
                        break;
                    default:
                        _icomPCAddresRig1 = value;
                        break;
                }
            }
        }

        public static void       SAVE()
        {
            string sect = Config.CloneSectionToMachineNameFromOtherMachineOrSection(_sect);
            // NONE is changed to UNKNOWN in the fields themselves before writing, so the change
            // also holds in memory.
            if (_TRXmodelRig1 == TRXModels.NONE) _TRXmodelRig1 = TRXModels.UNKNOWN;
            if (_TRXmodelRig2 == TRXModels.NONE) _TRXmodelRig2 = TRXModels.UNKNOWN;
            // For an int-based enum GetHashCode returns the underlying value, so IC_7300 is stored
            // as 4; LOAD casts that number back.
            Config.WriteValue(sect, "currentRig", _currentRig.GetHashCode());
            Config.WriteValue(sect, "TRXmodelRig1", _TRXmodelRig1.GetHashCode());
            Config.WriteValue(sect, "TRXmodelRig2", _TRXmodelRig2.GetHashCode());
            Config.WriteValue(sect, "icomTRXAddresRig1", _icomTRXAddresRig1);
            Config.WriteValue(sect, "icomTRXAddresRig2", _icomTRXAddresRig2);
            Config.WriteValue(sect, "icomPCAddresRig1", _icomPCAddresRig1);
            Config.WriteValue(sect, "icomPCAddresRig2", _icomPCAddresRig2);
            Config.WriteValue(sect, "getSWR", getSWR);
            Config.WriteValue(sect, "maxSWR", maxSWR);
            Config.WriteValue(sect, "periodSWR", periodSWR);
            Config.WriteValue(sect, "SWRAlarm", SWRAlarm);
            Config.WriteValue(sect, "SWRAlarmSound", SWRAlarmSound);
        }
        public static void       LOAD()
        {
            try
            {
                string sect = Config.CloneSectionToMachineNameFromOtherMachineOrSection(_sect);
                // Written to the field, not the currentRig property, so loading does not call
                // SAVE; the number is cast without a range check.
                _currentRig = (TRXRig)Config.ReadIntValue(sect, "currentRig", 0);
                _TRXmodelRig1 = (TRXModels)Config.ReadIntValue(sect, "TRXmodelRig1", TRXModels.UNKNOWN.GetHashCode());
                _TRXmodelRig2 = (TRXModels)Config.ReadIntValue(sect, "TRXmodelRig2", TRXModels.UNKNOWN.GetHashCode());

                if (_TRXmodelRig1 == TRXModels.NONE) _TRXmodelRig1 = TRXModels.UNKNOWN;
                if (_TRXmodelRig2 == TRXModels.NONE) _TRXmodelRig2 = TRXModels.UNKNOWN;
                // Each current field value is the default, so a missing key leaves the initializer
                // or earlier value in place.
                _icomTRXAddresRig1 = Config.ReadValue(sect, "icomTRXAddresRig1", _icomTRXAddresRig1);
                _icomTRXAddresRig2 = Config.ReadValue(sect, "icomTRXAddresRig2", _icomTRXAddresRig2);
                _icomPCAddresRig1 = Config.ReadValue(sect, "icomPCAddresRig1", _icomPCAddresRig1);
                _icomPCAddresRig2 = Config.ReadValue(sect, "icomPCAddresRig2", _icomPCAddresRig2);
                getSWR = Config.ReadBoolValue(sect, "getSWR", getSWR);
                maxSWR = Config.ReadDoubleValue(sect, "maxSWR", maxSWR);
                SWRAlarmSound = Config.ReadBoolValue(sect, "SWRAlarmSound", SWRAlarmSound);
                SWRAlarm = Config.ReadBoolValue(sect, "SWRAlarm", SWRAlarm);
                periodSWR = Config.ReadIntValue(sect, "periodSWR", periodSWR);
            }
            catch (Exception ex)
            {
                // Values read before the exception keep their new values; only the model of the
                // current rig is reset to UNKNOWN.
                Log.AddException(ex);
                currentModel = TRXModels.UNKNOWN;
            }
        }
    }

    /// <summary>
    /// SAVE stores these by position (NONE 0, UNKNOWN 1, IC_705 2, and so on), so inserting or
    /// reordering members changes what saved numbers mean.
    /// </summary>
    public enum TRXModels { NONE, UNKNOWN, IC_705, IC_7100, IC_7300, FT_710, FT_891, FT_991A, FTDX10, FTDX101D, FTDX101MP }

    /// <summary>
    /// The modes of OmniRig.RigParamX under the older name; rigEXToRigX casts by number, so the
    /// values are OmniRig's.
    /// </summary>
    public enum RigParamEX
    {
        PM_UNKNOWN = (int)OmniRig.RigParamX.PM_UNKNOWN, PM_CW_U = (int)OmniRig.RigParamX.PM_CW_U, PM_CW_L = (int)OmniRig.RigParamX.PM_CW_L,
        PM_SSB_U = (int)OmniRig.RigParamX.PM_SSB_U, PM_SSB_L = (int)OmniRig.RigParamX.PM_SSB_L, PM_DIG_U = (int)OmniRig.RigParamX.PM_DIG_U,
        PM_DIG_L = (int)OmniRig.RigParamX.PM_DIG_L, PM_AM = (int)OmniRig.RigParamX.PM_AM, PM_FM = (int)OmniRig.RigParamX.PM_FM
    }
}
