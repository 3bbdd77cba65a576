using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DorneTo.LOGBOOK
{
    /// <summary>
    /// The logbook: its settings (section "LogBook" of the config) and its QSOs, kept in memory
    /// newest first and stored one QSO a line in LOGBOOKS\[CONTESTS\]&lt;logBookName&gt;\logBook.csv
    /// under the program's folder (see logElement.ToCSV for the columns).
    /// </summary>
    public class LogBook
    {
        public enum logType { STANDARD, POTA, SOTA, WWFF, FIELD_DAY }

        /// <summary>
        /// The fields FormEditLogRow can copy to several QSOs at once.
        /// </summary>
        public enum FieldEnum { MyCallSign, MyGrid, Band, Mode, Power, MyPark, MySummit, MyRef, MySection, MyComments }

        /// <summary>
        /// DATA folder of the program (modes.txt, countries.csv, sota.csv); set by Form1_RIG.
        /// </summary>
        public static string dataFolder = Path.Combine(PROCKI.exePath, "DATA");
        public static string dataFolderB = PROCKI.addFolderSeparator(dataFolder);

        public const string sect = "LogBook";

        public List<logElement> log = new List<logElement>();
        public Exception lastException = null;
        /// <summary>
        /// The logbook file, set from logBookName and isContestMode by LOAD.
        /// </summary>
        public string fileName = "";

        public string callSign = "";
        public string myGrid = "";
        public string logBookName = "default";
        public bool isContestMode = false;
        public logType currentLogType = logType.STANDARD;
        public bool timeInUTC = true;
        public bool autoQRZ = true;
        public bool countryOffline = true;
        public bool copyFreqBySingleClick = false;
        public string power = "";
        public contestInfo contest = new contestInfo();

        public class contestInfo
        {
            public contestSettings contestData = new contestSettings();
        }
        public class contestSettings
        {
            public string contestID = "";
            public bool autoGenerate = true;
            public bool overwriteCQ = false;
            public string overwriteCQstring = "";
            /// <summary>
            /// The contest's period ("yyyy-MM-dd HH:mm"); empty is open.
            /// </summary>
            public string dateFrom = "", dateTo = "";
        }

        public LogBook()
        {
            LOAD();
        }

        /// <summary>
        /// Reads the settings, then the QSOs of the chosen logbook.
        /// </summary>
        public void LOAD()
        {
            callSign = Config.ReadValue(sect, "callSign", callSign);
            myGrid = Config.ReadValue(sect, "myGrid", myGrid);
            logBookName = removeBadPathChars(Config.ReadValue(sect, "logBookName", logBookName), false);
            if (string.IsNullOrEmpty(logBookName)) logBookName = "default";
            isContestMode = Config.ReadBoolValue(sect, "isContestMode", false);
            currentLogType = (logType)Config.ReadIntValue(sect, "currentLogType", 0);
            timeInUTC = Config.ReadBoolValue(sect, "timeInUTC", true);
            autoQRZ = Config.ReadBoolValue(sect, "autoQRZ", true);
            countryOffline = Config.ReadBoolValue(sect, "countryOffline", true);
            copyFreqBySingleClick = Config.ReadBoolValue(sect, "copyFreqBySingleClick", false);
            power = Config.ReadValue(sect, "power", "");
            contest.contestData.contestID = Config.ReadValue(sect, "contestID", "");
            contest.contestData.autoGenerate = Config.ReadBoolValue(sect, "contestAutoGenerate", true);
            contest.contestData.overwriteCQ = Config.ReadBoolValue(sect, "contestOverwriteCQ", false);
            contest.contestData.overwriteCQstring = Config.ReadValue(sect, "contestOverwriteCQstring", "");
            contest.contestData.dateFrom = Config.ReadValue(sect, "contestDateFrom", "");
            contest.contestData.dateTo = Config.ReadValue(sect, "contestDateTo", "");

            string folder = Path.Combine(PROCKI.exePath, "LOGBOOKS");
            if (isContestMode) folder = Path.Combine(folder, "CONTESTS");
            fileName = Path.Combine(folder, logBookName, "logBook.csv");
            loadBook();
        }

        public void SAVE()
        {
            Config.WriteValue(sect, "callSign", callSign);
            Config.WriteValue(sect, "myGrid", myGrid);
            Config.WriteValue(sect, "logBookName", logBookName);
            Config.WriteValue(sect, "isContestMode", isContestMode);
            Config.WriteValue(sect, "currentLogType", (int)currentLogType);
            Config.WriteValue(sect, "timeInUTC", timeInUTC);
            Config.WriteValue(sect, "autoQRZ", autoQRZ);
            Config.WriteValue(sect, "countryOffline", countryOffline);
            Config.WriteValue(sect, "copyFreqBySingleClick", copyFreqBySingleClick);
            Config.WriteValue(sect, "power", power);
            Config.WriteValue(sect, "contestID", contest.contestData.contestID);
            Config.WriteValue(sect, "contestAutoGenerate", contest.contestData.autoGenerate);
            Config.WriteValue(sect, "contestOverwriteCQ", contest.contestData.overwriteCQ);
            Config.WriteValue(sect, "contestOverwriteCQstring", contest.contestData.overwriteCQstring);
            Config.WriteValue(sect, "contestDateFrom", contest.contestData.dateFrom);
            Config.WriteValue(sect, "contestDateTo", contest.contestData.dateTo);
        }

        /// <summary>
        /// Reads the logbook file; the file holds the oldest QSO first. Repeated or missing IDs are
        /// renumbered.
        /// </summary>
        public bool loadBook()
        {
            log.Clear();
            try
            {
                if (!File.Exists(fileName)) return true;
                HashSet<int> ids = new HashSet<int>();
                bool renumber = false;
                foreach (string line in File.ReadAllLines(fileName, Encoding.UTF8))
                {
                    if (string.IsNullOrWhiteSpace(line)) continue;
                    logElement el = new logElement(line);
                    if (el.ID < 1 || !ids.Add(el.ID)) renumber = true;
                    log.Insert(0, el);
                }
                if (renumber) enumsID();
                return true;
            }
            catch (Exception ex)
            {
                lastException = ex;
                Log.AddException(ex);
                return false;
            }
        }

        /// <summary>
        /// Appends one QSO to the file and puts it first in the log with the next ID.
        /// </summary>
        public bool saveToFile(logElement el)
        {
            try
            {
                el.ID = nextID();
                Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                File.AppendAllText(fileName, el.ToCSV() + "\r\n", new UTF8Encoding(false));
                log.Insert(0, el);
                return true;
            }
            catch (Exception ex)
            {
                lastException = ex;
                Log.AddException(ex);
                return false;
            }
        }

        /// <summary>
        /// Rewrites the whole file from the log. With backup the old file is kept as logBook.bak.
        /// </summary>
        public bool saveBook(bool backup)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                StringBuilder sb = new StringBuilder();
                for (int i = log.Count - 1; i >= 0; i--) sb.Append(log[i].ToCSV()).Append("\r\n");
                string tmp = fileName + ".tmp";
                File.WriteAllText(tmp, sb.ToString(), new UTF8Encoding(false));
                if (File.Exists(fileName))
                {
                    if (backup) File.Copy(fileName, Path.ChangeExtension(fileName, ".bak"), true);
                    File.Delete(fileName);
                }
                File.Move(tmp, fileName);
                return true;
            }
            catch (Exception ex)
            {
                lastException = ex;
                Log.AddException(ex);
                return false;
            }
        }

        /// <summary>
        /// Adds a QSO at its place by date (newest first); with newID it gets the next free ID.
        /// </summary>
        public void addToLog(logElement el, bool newID)
        {
            if (newID) el.ID = nextID();
            int i = 0;
            while (i < log.Count && log[i].date > el.date) i++;
            log.Insert(i, el);
        }

        public bool RemoveId(int id)
        {
            return log.RemoveAll(x => x.ID == id) > 0;
        }

        /// <summary>
        /// Numbers the QSOs again from 1 for the oldest.
        /// </summary>
        public void enumsID()
        {
            for (int i = 0; i < log.Count; i++) log[i].ID = log.Count - i;
        }

        private int nextID()
        {
            int max = 0;
            foreach (logElement l in log) if (l.ID > max) max = l.ID;
            return max + 1;
        }

        /// <summary>
        /// True when a QSO with the same date, call, band, mode and frequency is in the log.
        /// </summary>
        public bool isInLog(logElement el)
        {
            foreach (logElement l in log)
            {
                if (l.dateString == el.dateString && string.Equals(l.theirCallSign, el.theirCallSign, StringComparison.OrdinalIgnoreCase)
                    && l.band == el.band && l.mode == el.mode && l.frequency == el.frequency) return true;
            }
            return false;
        }

        public logElement findElementByID(int id)
        {
            return log.Find(x => x.ID == id);
        }

        /// <summary>
        /// Index of the newest QSO with this call (prefix and suffix ignored), or -1.
        /// </summary>
        public int getLogNrByCallsign(string cs)
        {
            return getLogNrByCallsignAndBand(cs, null);
        }

        public int getLogNrByCallsignAndBand(string cs, string band)
        {
            cs = cleanCallSign(cs);
            if (string.IsNullOrEmpty(cs)) return -1;
            for (int i = 0; i < log.Count; i++)
            {
                if ((band == null || string.Equals(log[i].band, band, StringComparison.OrdinalIgnoreCase))
                    && cs.Equals(cleanCallSign(log[i].theirCallSign), StringComparison.OrdinalIgnoreCase)) return i;
            }
            return -1;
        }

        public string getContestID()
        {
            return isContestMode ? contest.contestData.contestID : "";
        }

        /// <summary>
        /// A field value may hold no column separator and no line break.
        /// </summary>
        public string removeBadFieldChars(string s)
        {
            if (string.IsNullOrEmpty(s)) return "";
            return s.Replace(";", ",").Replace("\r", " ").Replace("\n", " ").Replace("\t", " ").Trim();
        }

        /// <summary>
        /// One or more POTA parks, e.g. "SP-0123" or "K-0001,K-0002".
        /// </summary>
        public bool checkPotaIdentifiers(string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return false;
            foreach (string p in s.Split(','))
                if (!Regex.IsMatch(p.Trim().ToUpper(), @"^[A-Z0-9]{1,4}-\d{4,5}$")) return false;
            return true;
        }

        /// <summary>
        /// A SOTA summit, e.g. "SP/BZ-001".
        /// </summary>
        public bool checkSotaIdentifier(string s)
        {
            return !string.IsNullOrEmpty(s) && Regex.IsMatch(s.Trim().ToUpper(), @"^[A-Z0-9]{1,4}/[A-Z0-9]{2}-\d{3}$");
        }

        /// <summary>
        /// A WWFF reference, e.g. "SPFF-0001".
        /// </summary>
        public bool checkWWFFIdentifier(string s)
        {
            return !string.IsNullOrEmpty(s) && Regex.IsMatch(s.Trim().ToUpper(), @"^[A-Z0-9]{1,4}FF-\d{4}$");
        }

        /// <summary>
        /// A call sign with at most a region before and a suffix after "/", e.g. "DL/SP9ABC/P".
        /// </summary>
        public static bool checkCallSign(string cs)
        {
            if (string.IsNullOrEmpty(cs)) return false;
            string[] parts = cs.Trim().ToUpper().Split('/');
            if (parts.Length > 3) return false;
            bool baseCall = false;
            foreach (string p in parts)
            {
                if (!Regex.IsMatch(p, @"^[A-Z0-9]{1,8}$")) return false;
                if (Regex.IsMatch(p, @"^[A-Z0-9]{1,3}[0-9][A-Z0-9]{0,3}[A-Z]$")) baseCall = true;
            }
            return baseCall;
        }

        /// <summary>
        /// Checks the call sign in the box and marks an empty or bad one on the error provider.
        /// </summary>
        public static bool testCallSign(ErrorProvider errorProvider, XText text)
        {
            if (text.isTextEmpty)
            {
                text.setError(errorProvider, LANG.Lang.getText("GLOBAL", "CallSignEmpty", "CallSign cannot be empty"));
                return false;
            }
            if (!checkCallSign(text.Text))
            {
                text.setError(errorProvider, LANG.Lang.getText("GLOBAL", "CallSignIsntValid", "CallSign is not valid"));
                return false;
            }
            text.clearError();
            errorProvider?.SetError(text, "");
            return true;
        }

        /// <summary>
        /// Removes the region before "/" (prefix) and the part after it (suffix): "DL/SP9ABC/P"
        /// gives "SP9ABC".
        /// </summary>
        public static string cleanCallSign(string cs, bool prefix = true, bool suffix = true)
        {
            if (string.IsNullOrEmpty(cs)) return cs;
            cs = cs.Trim().ToUpper().Replace("\\", "/");
            int i = cs.IndexOf('/');
            if (prefix && i > -1 && i <= cs.Length / 2) cs = cs.Substring(i + 1);
            i = cs.LastIndexOf('/');
            if (suffix && i > cs.Length / 2) cs = cs.Substring(0, i);
            return cs;
        }

        /// <summary>
        /// Removes the characters not allowed in file names (with folders, the separators stay).
        /// </summary>
        public static string removeBadPathChars(string s, bool folders)
        {
            if (string.IsNullOrEmpty(s)) return "";
            StringBuilder sb = new StringBuilder();
            foreach (char c in s)
            {
                if (c < ' ' || "\"<>|:*?".IndexOf(c) > -1) continue;
                if (!folders && (c == '/' || c == '\\')) continue;
                sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// One QSO. Its CSV line holds the 29 values of the save array (FormLOGS.saveToLogBook),
        /// then ID, sendedToHRD, sendedToClub, eQSLid and isDeleted; the array's three flag slots
        /// (24-26) are sendedToQRZ, sendedToLOTW and sendedViaEmail ("T"/"F").
        /// </summary>
        public class logElement
        {
            public int ID = 0;
            public DateTime date = DateTime.MinValue;
            public bool dateIsValid = false;
            public string dateString = "";
            public string theirCallSign = "", rstSend = "", rstRec = "", theirPark = "", theirSummit = "", theirRef = "", theirSect = "",
                theirName = "", theirCountry = "", theirComments = "", myCallSign = "", frequency = "", band = "", mode = "", power = "",
                myPark = "", mySummit = "", myRef = "", mySection = "", myComments = "", myGrid = "", theirGrid = "", email = "",
                theirQTH = "", recordedAudioFile = "", eQSLid = "";
            public bool sendedToQRZ, sendedToLOTW, sendedToHRD, sendedToClub, sendedViaEmail, isDeleted;

            public logElement(string[] v)
            {
                fill(v);
            }

            public logElement(string csvLine)
            {
                fill((csvLine ?? "").TrimEnd('\r', '\n').Split(';'));
            }

            public logElement(logElement e)
            {
                fill(e.values());
            }

            private static string at(string[] v, int i)
            {
                return i < v.Length && v[i] != null ? v[i] : "";
            }

            private void fill(string[] v)
            {
                setDate(at(v, 0));
                theirCallSign = at(v, 1); rstSend = at(v, 2); rstRec = at(v, 3); theirPark = at(v, 4); theirSummit = at(v, 5);
                theirRef = at(v, 6); theirSect = at(v, 7); theirName = at(v, 8); theirCountry = at(v, 9); theirComments = at(v, 10);
                myCallSign = at(v, 11); frequency = at(v, 12); band = at(v, 13); mode = at(v, 14); power = at(v, 15);
                myPark = at(v, 16); mySummit = at(v, 17); myRef = at(v, 18); mySection = at(v, 19); myComments = at(v, 20);
                myGrid = at(v, 21); theirGrid = at(v, 22); email = at(v, 23);
                sendedToQRZ = at(v, 24) == "T"; sendedToLOTW = at(v, 25) == "T"; sendedViaEmail = at(v, 26) == "T";
                theirQTH = at(v, 27); recordedAudioFile = at(v, 28);
                int.TryParse(at(v, 29), out ID);
                sendedToHRD = at(v, 30) == "T"; sendedToClub = at(v, 31) == "T"; eQSLid = at(v, 32); isDeleted = at(v, 33) == "T";
            }

            private void setDate(string s)
            {
                dateIsValid = DateTime.TryParseExact(s, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                    || DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)
                    || DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
                dateString = dateIsValid ? PROCKI.DateTimeToStr(date) : s;
            }

            private static string tf(bool b) { return b ? "T" : "F"; }

            private string[] values()
            {
                return new string[] { dateString, theirCallSign, rstSend, rstRec, theirPark, theirSummit, theirRef, theirSect,
                    theirName, theirCountry, theirComments, myCallSign, frequency, band, mode, power,
                    myPark, mySummit, myRef, mySection, myComments, myGrid, theirGrid, email,
                    tf(sendedToQRZ), tf(sendedToLOTW), tf(sendedViaEmail), theirQTH, recordedAudioFile,
                    ID.ToString(), tf(sendedToHRD), tf(sendedToClub), eQSLid, tf(isDeleted) };
            }

            public string ToCSV()
            {
                string[] v = values();
                for (int i = 0; i < v.Length; i++) v[i] = (v[i] ?? "").Replace(";", ",").Replace("\r", " ").Replace("\n", " ");
                return string.Join(";", v);
            }
        }
    }
}
