using System;
using System.Net;
using System.Text.RegularExpressions;

namespace DorneTo.LOGBOOK
{
    /// <summary>
    /// QRZ.com callsign lookup over its XML interface: logIn gets a session key for the user and
    /// password, getCallsignData looks a callsign up with that key. The settings (and the logbook
    /// API key that externalServices sends with each QSO) are kept in the config section "QRZ".
    /// The address is the setting URLS/qrzXml.
    /// </summary>
    public class QRZ
    {
        private const string sect = "QRZ";

        [PROCKI.ConditionalStringEncryption()]
        public string userName = "";
        [PROCKI.ConditionalStringEncryption()]
        public string password = "";
        [PROCKI.ConditionalStringEncryption()]
        public string apiKey = "";

        public bool getQRZInfo = false;
        public bool freeDataByWWW = false;
        public bool freeDataWWWAutomation = false;
        public bool dataFromLogbook = true;
        public bool allowDownloadImages = true;
        public bool useCache = true;
        public bool cleanTheirCallSignPrefix = true;
        public bool cleanTheirCallSignSuffix = true;
        public bool cleanMyCallSignPrefix = true;
        public bool cleanMyCallSignSuffix = true;

        /// <summary>
        /// Set at each login from the subscription the session reports.
        /// </summary>
        public bool havePaidVersion = false;

        /// <summary>
        /// The Callsign element of the last lookup, null when the lookup gave none.
        /// </summary>
        public string callSignData = null;

        public string queryCountry = "";
        public string queryEmail = "";
        public string queryQTH = "";
        public string queryUserName = "";
        public string queryGrid = "";

        private string sessionKey = "";
        private string lastResponse = "";

        public static string URL
        {
            get { return Config.ReadValue("URLS", "qrzXml", "https://xmldata.qrz.com/xml/current/"); }
        }

        public QRZ()
        {
            LOAD();
        }

        public void LOAD()
        {
            userName = Config.ReadEncryptedValue(sect, "userName", "");
            password = Config.ReadEncryptedValue(sect, "password", "");
            apiKey = Config.ReadEncryptedValue(sect, "apiKey", "");
            getQRZInfo = Config.ReadBoolValue(sect, "getQRZInfo", getQRZInfo);
            freeDataByWWW = Config.ReadBoolValue(sect, "freeDataByWWW", freeDataByWWW);
            freeDataWWWAutomation = Config.ReadBoolValue(sect, "freeDataWWWAutomation", freeDataWWWAutomation);
            dataFromLogbook = Config.ReadBoolValue(sect, "dataFromLogbook", dataFromLogbook);
            allowDownloadImages = Config.ReadBoolValue(sect, "allowDownloadImages", allowDownloadImages);
            useCache = Config.ReadBoolValue(sect, "useCache", useCache);
            cleanTheirCallSignPrefix = Config.ReadBoolValue(sect, "cleanTheirCallSignPrefix", cleanTheirCallSignPrefix);
            cleanTheirCallSignSuffix = Config.ReadBoolValue(sect, "cleanTheirCallSignSuffix", cleanTheirCallSignSuffix);
            cleanMyCallSignPrefix = Config.ReadBoolValue(sect, "cleanMyCallSignPrefix", cleanMyCallSignPrefix);
            cleanMyCallSignSuffix = Config.ReadBoolValue(sect, "cleanMyCallSignSuffix", cleanMyCallSignSuffix);
            havePaidVersion = Config.ReadBoolValue(sect, "havePaidVersion", havePaidVersion);
        }

        public void SAVE()
        {
            Config.WriteEncryptedValue(sect, "userName", userName);
            Config.WriteEncryptedValue(sect, "password", password);
            Config.WriteEncryptedValue(sect, "apiKey", apiKey);
            Config.WriteValue(sect, "getQRZInfo", getQRZInfo);
            Config.WriteValue(sect, "freeDataByWWW", freeDataByWWW);
            Config.WriteValue(sect, "freeDataWWWAutomation", freeDataWWWAutomation);
            Config.WriteValue(sect, "dataFromLogbook", dataFromLogbook);
            Config.WriteValue(sect, "allowDownloadImages", allowDownloadImages);
            Config.WriteValue(sect, "useCache", useCache);
            Config.WriteValue(sect, "cleanTheirCallSignPrefix", cleanTheirCallSignPrefix);
            Config.WriteValue(sect, "cleanTheirCallSignSuffix", cleanTheirCallSignSuffix);
            Config.WriteValue(sect, "cleanMyCallSignPrefix", cleanMyCallSignPrefix);
            Config.WriteValue(sect, "cleanMyCallSignSuffix", cleanMyCallSignSuffix);
            Config.WriteValue(sect, "havePaidVersion", havePaidVersion);
            sessionKey = "";
        }

        /// <summary>
        /// Keeps the session key of an earlier login unless force is set. False when the service
        /// refuses the user or password (its Error element is then in getCallSignElement("&lt;error&gt;"))
        /// or can't be reached.
        /// </summary>
        public bool logIn(bool force)
        {
            if (!force && !string.IsNullOrEmpty(sessionKey)) return true;
            sessionKey = "";
            lastResponse = FenviMex.HTTP.GET(URL + "?username=" + Uri.EscapeDataString(userName.Trim()) + ";password=" + Uri.EscapeDataString(password) + ";agent=" + Uri.EscapeDataString(System.Windows.Forms.Application.ProductName));
            if (string.IsNullOrEmpty(lastResponse))
            {
                lastResponse = "<Error>" + WebUtility.HtmlEncode(FenviMex.HTTP.lastError) + "</Error>";
                return false;
            }
            sessionKey = getCallSignElement("<Key>");
            if (string.IsNullOrEmpty(sessionKey)) return false;
            string sub = getCallSignElement("<SubExp>");
            havePaidVersion = !string.IsNullOrEmpty(sub) && sub.IndexOf("non-subscriber", StringComparison.OrdinalIgnoreCase) < 0;
            return true;
        }

        /// <summary>
        /// Looks the callsign up and fills the query* fields. False without a Callsign element in
        /// the answer; a lapsed session answers an Error with "Session Timeout".
        /// </summary>
        public bool getCallsignData(string callSign)
        {
            clearQuery();
            lastResponse = FenviMex.HTTP.GET(URL + "?s=" + Uri.EscapeDataString(sessionKey) + ";callsign=" + Uri.EscapeDataString(callSign ?? ""));
            Match m = Regex.Match(lastResponse ?? "", "<Callsign>(.*?)</Callsign>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            if (!m.Success) return false;
            callSignData = m.Value;
            string fname = getCallSignElement("<fname>");
            string name = getCallSignElement("<name>");
            queryUserName = (fname + " " + name).Trim();
            queryQTH = getCallSignElement("<addr2>");
            queryCountry = getCallSignElement("<country>");
            queryGrid = getCallSignElement("<grid>");
            queryEmail = getCallSignElement("<email>");
            return true;
        }

        /// <summary>
        /// The text of the first element named by tag ("&lt;call&gt;", "&lt;error&gt;", ...) in the last
        /// answer, matched without case; "" when it is absent.
        /// </summary>
        public string getCallSignElement(string tag)
        {
            string name = (tag ?? "").Trim('<', '>', ' ');
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(lastResponse)) return "";
            Match m = Regex.Match(lastResponse, "<" + Regex.Escape(name) + ">(.*?)</" + Regex.Escape(name) + ">", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value).Trim() : "";
        }

        public byte[] downloadImage(string url)
        {
            try
            {
                using (var wc = new WebClient())
                    return wc.DownloadData(FenviMex.HTTP.CHECK_HTTP_URL(url));
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                return null;
            }
        }

        public void clearQuery()
        {
            callSignData = null;
            queryCountry = queryEmail = queryQTH = queryUserName = queryGrid = "";
        }

        /// <summary>
        /// Drops the "login required" note that QRZ's page gives instead of a name for visitors
        /// who are not logged in.
        /// </summary>
        public static string cleanLoginReq(string s)
        {
            if (string.IsNullOrEmpty(s)) return s;
            return Regex.Replace(s, @"\(?\s*login\s+(is\s+)?required[^)]*\)?", "", RegexOptions.IgnoreCase).Trim();
        }

        /// <summary>
        /// Drops a "Now is: ..." / "at now" note from a country text, keeping the country.
        /// </summary>
        public static string cleanATNow(string s)
        {
            if (string.IsNullOrEmpty(s)) return s;
            return Regex.Replace(s, @"[\s(]*\b(at\s+)?now\b.*$", "", RegexOptions.IgnoreCase | RegexOptions.Singleline).Trim();
        }
    }
}
