namespace DorneTo.LOGBOOK.LoTW
{
    /// <summary>
    /// LoTW upload settings (config section "LoTW"): the ARRL's TQSL program that signs and sends
    /// the ADIF file, its station location and key password, and how calls are cleaned first.
    /// </summary>
    public class LOTW
    {
        /// <summary>
        /// Every key is read in the constructor and written in SAVE under this section, so a name
        /// changed in one place must change in the other.
        /// </summary>
        private const string sect = "LoTW";

        public string TQSL_ExeFile = @"C:\Program Files (x86)\TQSL\tqsl.exe";
        public string StationID = "";
        [PROCKI.ConditionalStringEncryption()]
        public string PrivatePass = "";
        public string MyCallsign = "";
        public bool replaceMyCallsign = false;
        public bool removeDuplicates = true;
        public bool cleanCallSignCountry = true;
        public bool cleanCallSignPortable = true;
        public bool hideLOTW = false;
        public bool sendUpdatedData = false;
        public bool useLOTW = false;

        /// <summary>
        /// Each field's initial value is the default used when its key is missing from the config.
        /// </summary>
        public LOTW()
        {
            TQSL_ExeFile = Config.ReadValue(sect, "TQSL_ExeFile", TQSL_ExeFile);
            StationID = Config.ReadValue(sect, "StationID", StationID);
            // Read and written only through the encrypted helpers; a plain ReadValue here would
            // return the stored encrypted text.
            PrivatePass = Config.ReadEncryptedValue(sect, "PrivatePass", PrivatePass);
            MyCallsign = Config.ReadValue(sect, "MyCallsign", MyCallsign);
            replaceMyCallsign = Config.ReadBoolValue(sect, "replaceMyCallsign", replaceMyCallsign);
            removeDuplicates = Config.ReadBoolValue(sect, "removeDuplicates", removeDuplicates);
            cleanCallSignCountry = Config.ReadBoolValue(sect, "cleanCallSignCountry", cleanCallSignCountry);
            cleanCallSignPortable = Config.ReadBoolValue(sect, "cleanCallSignPortable", cleanCallSignPortable);
            hideLOTW = Config.ReadBoolValue(sect, "hideLOTW", hideLOTW);
            sendUpdatedData = Config.ReadBoolValue(sect, "sendUpdatedData", sendUpdatedData);
            useLOTW = Config.ReadBoolValue(sect, "useLOTW", useLOTW);
        }

        /// <summary>
        /// Writes every field, defaults included, so after the first save all keys are present in
        /// the section.
        /// </summary>
        public void SAVE()
        {
            Config.WriteValue(sect, "TQSL_ExeFile", TQSL_ExeFile);
            Config.WriteValue(sect, "StationID", StationID);
            Config.WriteEncryptedValue(sect, "PrivatePass", PrivatePass);
            Config.WriteValue(sect, "MyCallsign", MyCallsign);
            Config.WriteValue(sect, "replaceMyCallsign", replaceMyCallsign);
            Config.WriteValue(sect, "removeDuplicates", removeDuplicates);
            Config.WriteValue(sect, "cleanCallSignCountry", cleanCallSignCountry);
            Config.WriteValue(sect, "cleanCallSignPortable", cleanCallSignPortable);
            Config.WriteValue(sect, "hideLOTW", hideLOTW);
            Config.WriteValue(sect, "sendUpdatedData", sendUpdatedData);
            Config.WriteValue(sect, "useLOTW", useLOTW);
        }
    }
}
