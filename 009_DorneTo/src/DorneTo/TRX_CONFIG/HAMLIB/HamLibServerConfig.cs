using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace DorneTo.TRX_CONFIG.HAMLIB
{
    /// <summary>
    /// Settings of the Hamlib server (rigctld): the server file, the rig and its connection, the
    /// address the server listens on, its parameter string and what HamLibStarter does at start.
    /// They are kept in the program's Config, section HAMLIB_SERVER. The rig models come from the
    /// output of "rigctld -l", kept in hamlibRigs.txt in the data folder.
    /// </summary>
    public class HamLibServerConfig
    {
        public enum HamlibConnectionType { SERIAL, NETWORK }

        /// <summary>
        /// One row of "rigctld -l": the model number and the maker with the model name.
        /// </summary>
        public class rigModels
        {
            public string Id;
            public string name;

            public rigModels(string id, string name)
            {
                Id = id;
                this.name = name;
            }

            public override string ToString()
            {
                return Id.PadLeft(6) + "  " + name;
            }
        }

        const string S = "HAMLIB_SERVER";
        public const string RIGS_FILE = "hamlibRigs.txt";

        string dataFolder;
        public string lastError = "";

        public string libraryFile;
        public string rigModelID, rigModelName;
        public bool winRunKillProcessIfExists, winRunCloseAfterJobsDone, winRunSoftwareAfterHamlib;
        public string winRunSoftwareAfterHamlibFile;
        public bool winRunShowRunningWindow, winRunShowDelayTime, winRunShowRunningInfo, winRunShowErrors;
        public bool winRunDelayBeforeRun;
        public int winRunDelay;
        public HamlibConnectionType connectionType;
        public string serialPort, ICOMciv, dataCarrier, baudRate, stopBits;
        public bool DTR, RTS;
        public string radioNetConnectedIP, radioNetConnectedPort;
        public string serverIP, serverPort;
        public bool serverUseDefaultIPAndPort;
        public string PTTPort, PTTMode;
        public string parameters;

        /// <summary>
        /// On Linux the server is the system's rigctld, on Windows the one unpacked beside the program.
        /// </summary>
        public static string defaultLibraryFile
        {
            get { return Environment.OSVersion.Platform == PlatformID.Unix ? "/usr/bin/rigctld" : PROCKI.exePathB + "hamlib\\bin\\rigctld.exe"; }
        }

        public HamLibServerConfig(string dataFolder)
        {
            this.dataFolder = dataFolder;
            try
            {
                Directory.CreateDirectory(dataFolder);
            }
            catch (Exception e)
            {
                Log.AddException(e);
            }
            libraryFile = Config.ReadValue(S, "libraryFile", defaultLibraryFile);
            rigModelID = Config.ReadValue(S, "rigModelID", "");
            rigModelName = Config.ReadValue(S, "rigModelName", "");
            winRunKillProcessIfExists = Config.ReadBoolValue(S, "winRunKillProcessIfExists", false);
            winRunCloseAfterJobsDone = Config.ReadBoolValue(S, "winRunCloseAfterJobsDone", true);
            winRunSoftwareAfterHamlib = Config.ReadBoolValue(S, "winRunSoftwareAfterHamlib", false);
            winRunSoftwareAfterHamlibFile = Config.ReadValue(S, "winRunSoftwareAfterHamlibFile", "");
            winRunShowRunningWindow = Config.ReadBoolValue(S, "winRunShowRunningWindow", true);
            winRunShowDelayTime = Config.ReadBoolValue(S, "winRunShowDelayTime", true);
            winRunShowRunningInfo = Config.ReadBoolValue(S, "winRunShowRunningInfo", true);
            winRunShowErrors = Config.ReadBoolValue(S, "winRunShowErrors", true);
            winRunDelayBeforeRun = Config.ReadBoolValue(S, "winRunDelayBeforeRun", true);
            // The dialog's spinner accepts 5 seconds and more.
            winRunDelay = Math.Max(5, Config.ReadIntValue(S, "winRunDelay", 5));
            connectionType = Config.ReadValue(S, "connectionType", "") == HamlibConnectionType.NETWORK.ToString() ? HamlibConnectionType.NETWORK : HamlibConnectionType.SERIAL;
            serialPort = Config.ReadValue(S, "serialPort", "");
            ICOMciv = Config.ReadValue(S, "ICOMciv", "");
            dataCarrier = Config.ReadValue(S, "dataCarrier", "NONE");
            baudRate = Config.ReadValue(S, "baudRate", "9600");
            stopBits = Config.ReadValue(S, "stopBits", "1");
            DTR = Config.ReadBoolValue(S, "DTR", false);
            RTS = Config.ReadBoolValue(S, "RTS", false);
            radioNetConnectedIP = Config.ReadValue(S, "radioNetConnectedIP", "127.0.0.1");
            radioNetConnectedPort = Config.ReadValue(S, "radioNetConnectedPort", "7820");
            serverIP = Config.ReadValue(S, "serverIP", "127.0.0.1");
            serverPort = Config.ReadValue(S, "serverPort", "4532");
            serverUseDefaultIPAndPort = Config.ReadBoolValue(S, "serverUseDefaultIPAndPort", false);
            PTTPort = Config.ReadValue(S, "PTTPort", "");
            PTTMode = Config.ReadValue(S, "PTTMode", "NONE");
            parameters = Config.ReadValue(S, "parameters", "");
        }

        public void SAVE()
        {
            Config.WriteValue(S, "libraryFile", libraryFile);
            Config.WriteValue(S, "rigModelID", rigModelID);
            Config.WriteValue(S, "rigModelName", rigModelName);
            Config.WriteValue(S, "winRunKillProcessIfExists", winRunKillProcessIfExists);
            Config.WriteValue(S, "winRunCloseAfterJobsDone", winRunCloseAfterJobsDone);
            Config.WriteValue(S, "winRunSoftwareAfterHamlib", winRunSoftwareAfterHamlib);
            Config.WriteValue(S, "winRunSoftwareAfterHamlibFile", winRunSoftwareAfterHamlibFile);
            Config.WriteValue(S, "winRunShowRunningWindow", winRunShowRunningWindow);
            Config.WriteValue(S, "winRunShowDelayTime", winRunShowDelayTime);
            Config.WriteValue(S, "winRunShowRunningInfo", winRunShowRunningInfo);
            Config.WriteValue(S, "winRunShowErrors", winRunShowErrors);
            Config.WriteValue(S, "winRunDelayBeforeRun", winRunDelayBeforeRun);
            Config.WriteValue(S, "winRunDelay", winRunDelay);
            Config.WriteValue(S, "connectionType", connectionType.ToString());
            Config.WriteValue(S, "serialPort", serialPort);
            Config.WriteValue(S, "ICOMciv", ICOMciv);
            Config.WriteValue(S, "dataCarrier", dataCarrier);
            Config.WriteValue(S, "baudRate", baudRate);
            Config.WriteValue(S, "stopBits", stopBits);
            Config.WriteValue(S, "DTR", DTR);
            Config.WriteValue(S, "RTS", RTS);
            Config.WriteValue(S, "radioNetConnectedIP", radioNetConnectedIP);
            Config.WriteValue(S, "radioNetConnectedPort", radioNetConnectedPort);
            Config.WriteValue(S, "serverIP", serverIP);
            Config.WriteValue(S, "serverPort", serverPort);
            Config.WriteValue(S, "serverUseDefaultIPAndPort", serverUseDefaultIPAndPort);
            Config.WriteValue(S, "PTTPort", PTTPort);
            Config.WriteValue(S, "PTTMode", PTTMode);
            Config.WriteValue(S, "parameters", parameters);
        }

        /// <summary>
        /// A port shown as "COM3 - USB Serial Port" gives "COM3"; other values are only upper-cased.
        /// </summary>
        public static string normalizeParameter(string value, bool isPort = false)
        {
            value = (value ?? "").Trim();
            if (isPort)
                value = value.Split('-')[0].Trim();
            return value.ToUpper();
        }

        /// <summary>
        /// The rigctld options for these settings, e.g. "-m 1 -r COM3 -s 9600 -D NONE -P NONE -T
        /// 127.0.0.1 -t 4532". Stop bits "0" leaves the rig's own setting; the ICOM CI-V address,
        /// the PTT port and the server address are passed only when they are set.
        /// </summary>
        public string generateParameterString()
        {
            var p = new List<string> { "-m " + rigModelID };
            if (connectionType == HamlibConnectionType.NETWORK)
            {
                p.Add("-r " + radioNetConnectedIP + ":" + radioNetConnectedPort);
            }
            else
            {
                p.Add("-r " + serialPort);
                if (!string.IsNullOrEmpty(baudRate)) p.Add("-s " + baudRate);
                if (!string.IsNullOrEmpty(ICOMciv)) p.Add("-c " + ICOMciv);
                if (!string.IsNullOrEmpty(dataCarrier)) p.Add("-D " + dataCarrier);
                if (int.TryParse(stopBits, out int sb) && sb > 0) p.Add("-C stop_bits=" + sb);
                if (DTR) p.Add("-C dtr_state=ON");
                if (RTS) p.Add("-C rts_state=ON");
            }
            if (!string.IsNullOrEmpty(PTTPort)) p.Add("-p " + PTTPort);
            if (!string.IsNullOrEmpty(PTTMode)) p.Add("-P " + PTTMode);
            if (!serverUseDefaultIPAndPort)
            {
                p.Add("-T " + serverIP);
                p.Add("-t " + serverPort);
            }
            return string.Join(" ", p);
        }

        /// <summary>
        /// Fills the combo with the models of hamlibRigs.txt and selects the one with the given id.
        /// A saved model that the list lacks is added from its id and name, so it stays selected.
        /// </summary>
        public void fillRigModels(ComboBox comboBox, string id, string name)
        {
            comboBox.Items.Clear();
            string file = Path.Combine(dataFolder, RIGS_FILE);
            try
            {
                if (File.Exists(file))
                {
                    // A row: number, maker, model, version, status (and the macro name in newer
                    // Hamlib), in the columns of the header row "Rig #  Mfg  Model  Version ...".
                    // A long name fills its column up to one space before the next.
                    int mfg = -1, model = -1, version = -1;
                    foreach (string line in File.ReadAllLines(file))
                    {
                        if (line.Contains("Rig #"))
                        {
                            mfg = line.IndexOf("Mfg");
                            model = line.IndexOf("Model");
                            version = line.IndexOf("Version");
                        }
                        else if (mfg > 0 && line.Length > version && int.TryParse(line.Substring(0, mfg), out _))
                            comboBox.Items.Add(new rigModels(line.Substring(0, mfg).Trim(),
                                line.Substring(mfg, model - mfg).Trim() + " " + line.Substring(model, version - model).Trim()));
                    }
                }
            }
            catch (Exception e)
            {
                Log.AddException(e);
            }
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                if (((rigModels)comboBox.Items[i]).Id == id)
                {
                    comboBox.SelectedIndex = i;
                    return;
                }
            }
            if (!string.IsNullOrEmpty(id))
                comboBox.SelectedIndex = comboBox.Items.Add(new rigModels(id, name));
        }

        string processName
        {
            get { return Path.GetFileNameWithoutExtension(libraryFile); }
        }

        public bool isServerRunning()
        {
            return Process.GetProcessesByName(processName).Length > 0;
        }

        /// <summary>
        /// Starts the server file with the parameter string. A server that ends within a second
        /// (a wrong parameter, a busy port) counts as failed; lastError tells why.
        /// </summary>
        public bool startServer()
        {
            lastError = "";
            try
            {
                if (!File.Exists(libraryFile))
                {
                    lastError = "Hamlib file not found: " + libraryFile;
                    return false;
                }
                var info = new ProcessStartInfo(libraryFile, parameters)
                {
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    WorkingDirectory = Path.GetDirectoryName(libraryFile)
                };
                Process p = Process.Start(info);
                if (p.WaitForExit(1000))
                {
                    lastError = "Hamlib server ended with code " + p.ExitCode + ": " + libraryFile + " " + parameters;
                    return false;
                }
                Log.Add("HAMLIB SERVER STARTED: " + libraryFile + " " + parameters);
                return true;
            }
            catch (Exception e)
            {
                Log.AddException(e);
                lastError = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Ends every running process of the server file's name.
        /// </summary>
        public void killServer()
        {
            foreach (Process p in Process.GetProcessesByName(processName))
            {
                try
                {
                    p.Kill();
                    p.WaitForExit(3000);
                    Log.Add("HAMLIB SERVER KILLED: " + p.Id);
                }
                catch (Exception e)
                {
                    Log.AddException(e);
                }
            }
        }
    }
}
