namespace DorneTo.TRX_CONFIG.HAMLIB
{
    /// <summary>
    /// Where the rig program finds rigctld, kept in section HAMLIB_CLIENT. runHamlibStarter asks
    /// HamLibStarter to start rigctld when none runs; closeHamlibStarter closes it on exit.
    /// </summary>
    public class HamLibCLientConfig
    {
        private const string sect = "HAMLIB_CLIENT";
        public string clientIP;
        public string clientPort;
        public string Alias;
        public bool runHamlibStarter;
        public bool closeHamlibStarter;

        public HamLibCLientConfig()
        {
            clientIP = Config.ReadValue(sect, "clientIP", "127.0.0.1");
            clientPort = Config.ReadValue(sect, "clientPort", "4532");
            Alias = Config.ReadValue(sect, "Alias", "");
            runHamlibStarter = Config.ReadBoolValue(sect, "runHamlibStarter", false);
            closeHamlibStarter = Config.ReadBoolValue(sect, "closeHamlibStarter", false);
        }

        public void SAVE()
        {
            Config.WriteValue(sect, "clientIP", clientIP);
            Config.WriteValue(sect, "clientPort", clientPort);
            Config.WriteValue(sect, "Alias", Alias);
            Config.WriteValue(sect, "runHamlibStarter", runHamlibStarter);
            Config.WriteValue(sect, "closeHamlibStarter", closeHamlibStarter);
        }
    }
}
