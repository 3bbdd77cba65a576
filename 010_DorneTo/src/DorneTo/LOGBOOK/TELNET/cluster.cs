using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DorneTo.LOGBOOK.TELNET
{
    /// <summary>
    /// One Telnet DX cluster of the list that clusters keeps (XML in TELNET/clustersList).
    /// ClusterHost is "host:port" (port 23 when left out); ClusterInit holds the commands sent at
    /// the login prompt instead of the call and password, one a line, "&lt;CALL&gt;" standing for
    /// the user name or call.
    /// </summary>
    public class cluster
    {
        public int ID;
        public string ClusterHost = "";
        public string ClusterUserName = "";
        public string ClusterPassword = "";
        public string ClusterInit = "";
        public string ClusterDescription = "";
        public bool useThisTelnetCluster = true;
        public bool isDefaultToSpot = false;

        [XmlIgnore]
        public TelnetClient telnet;
        [XmlIgnore]
        public ClusterConnections connectionStatus = ClusterConnections.Disconnected;

        public string getHostWithoutPort()
        {
            string h = (ClusterHost ?? "").Trim();
            int i = h.LastIndexOf(':');
            return i > 0 ? h.Substring(0, i).Trim() : h;
        }

        public int getHostPort()
        {
            string h = (ClusterHost ?? "").Trim();
            int i = h.LastIndexOf(':');
            if (i > 0 && int.TryParse(h.Substring(i + 1).Trim(), out int p)) return p;
            return 23;
        }

        public string getUserNameOrCall(string callSign)
        {
            return string.IsNullOrWhiteSpace(ClusterUserName) ? callSign : ClusterUserName.Trim();
        }

        public string[] getInitArray(string callSign)
        {
            var l = new List<string>();
            foreach (string s in (ClusterInit ?? "").Split(PROCKI.splitterNewLineN, StringSplitOptions.RemoveEmptyEntries))
                if (!string.IsNullOrWhiteSpace(s)) l.Add(s.Replace("\r", "").Replace("<CALL>", callSign ?? ""));
            return l.ToArray();
        }

        public override string ToString()
        {
            return (isDefaultToSpot ? "* " : "") + ClusterHost + (string.IsNullOrEmpty(ClusterDescription) ? "" : " - " + ClusterDescription.Replace("\r\n", " "));
        }
    }

    /// <summary>
    /// One spot of the Telnet clusters. dateTime is the spot's text time ("yyyy-MM-dd HH:mm");
    /// Mode is worked out from the comment or frequency when the clusters resolve modes.
    /// </summary>
    public class ClusterElement
    {
        public string spotter;
        public string frequency;
        public string DXCallSign;
        public string description;
        public string dateTime;
        public string Mode;

        public ClusterElement(string spotter, string frequency, string DXCallSign, string description, string dateTime, bool resolveMode)
        {
            this.spotter = (spotter ?? "").Trim();
            this.frequency = (frequency ?? "").Trim();
            this.DXCallSign = (DXCallSign ?? "").Trim();
            this.description = (description ?? "").Trim();
            this.dateTime = (dateTime ?? "").Trim();
            if (resolveMode) Mode = ClusterModeResolver.tryGetModeFromDescriptionOrFrequency(this.description, this.frequency);
        }
    }
}
