/*
 * Keeps two on/off flags and five text values in static fields shared across the program, filled
 * from one config section by LOAD and written back by SAVE. The text values go through Config's
 * encrypted read and write calls; the flags use plain ones.
 */
namespace DorneTo.LOGBOOK.CLASSES
{
    internal class hrdAndClubLog
    {
        /// <summary>
        /// Set only at the end of LOAD. SAVE never checks it, so calling SAVE before LOAD writes
        /// the empty defaults over stored values.
        /// </summary>
        public static bool loaded = false;
        public static bool useHRD = false;
        public static string hrdUserName = "";
        public static string hrdUploadCode = "";
        public static bool useClub = false;
        public static string clubEmail = "";
        public static string clubPass = "";
        public static string clubCallSign = "";
        
        /// <summary>
        /// Both methods use this one section name, so changing it would leave earlier saved values
        /// unread.
        /// </summary>
        private static string sect = "hrdAndClubLog"; // как называется секция в конфиге;


		public static void LOAD()
        {
            // The current field value is passed as the third argument.
            useHRD = Config.ReadBoolValue(sect, "useHRD", useHRD);
            useClub = Config.ReadBoolValue(sect, "useClub", useClub);

            // Whatever ReadEncryptedValue returns replaces the field outright.
            hrdUserName = Config.ReadEncryptedValue(sect, "hrdUserName");
            hrdUploadCode = Config.ReadEncryptedValue(sect, "hrdUploadCode");
            clubEmail = Config.ReadEncryptedValue(sect, "clubEmail");
            clubPass = Config.ReadEncryptedValue(sect, "clubPass");
            clubCallSign = Config.ReadEncryptedValue(sect, "clubCallSign");

            loaded = true;
        }

        public static void SAVE()
        {
            Config.WriteValue(sect, "useHRD", useHRD);
            Config.WriteValue(sect, "useClub", useClub);

            Config.WriteEncryptedValue(sect, "hrdUserName", hrdUserName);
            Config.WriteEncryptedValue(sect, "hrdUploadCode", hrdUploadCode);
            Config.WriteEncryptedValue(sect, "clubEmail", clubEmail);
            Config.WriteEncryptedValue(sect, "clubPass", clubPass);
            Config.WriteEncryptedValue(sect, "clubCallSign", clubCallSign);
        }
    }
}
