/*
 * Lets the user pick a new profile name, resolves amateur-radio call signs to countries, and
 * parses DX spot text into a shared list. SaveProfileAs pre-fills a text box and accepts the name
 * only after it is non-empty, unchanged by PROCKI.removeBadCharsFromFileName (ignoring case), at
 * most 96 characters and not the name of an existing subfolder of FormLogsCFG.profilesFolder.
 * Countries keeps static case-insensitive tables that Load fills once from countries.csv; the
 * lookup methods find nothing until Load has run. dxClusterFI splits JSON-like text by hand into
 * dxJson spots and appends new ones to the static dxList. It then drops spots without a parsable
 * time, sorts newest first and trims the list by the cluster's limits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DorneTo.LOGBOOK
{
    public partial class SaveProfileAs : BaseForm
    {
        /// <summary>
        /// selectedName starts as fn, so after Cancel it still holds the name passed in. AfterInit
        /// is given the components container only after InitializeComponent has created it.
        /// </summary>
        public SaveProfileAs(string fn)
        {
            InitializeComponent();
            base.AfterInit(this.components);

            selectedName = fn;
            textBox1.Text = fn;

            xButtonOK.Text = LANG.Lang.OK;
            xButtonCancel.Text = LANG.Lang.CANCEL;
            label1.Text = this.Text;
        }

        /// <summary>
        /// Replaced by the cleaned name only on a successful OK, so callers should check
        /// DialogResult before trusting it.
        /// </summary>
        public string selectedName;
        private void SaveProfileAs_Load(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// This handler does not set DialogResult itself.
        /// </summary>
        private void xButtonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SaveProfileAs_FormClosing(object sender, FormClosingEventArgs e)
        {
            
        }

        private void xButtonOK_Click(object sender, EventArgs e)
        {
            // Hide any earlier error so only the failure from this click is shown.
            labelErr.Visible = false;

            // Trimming first makes a whitespace-only entry count as empty and keeps outer spaces
            // out of the folder name.
            string profName = textBox1.Text.Trim();
            if(String.IsNullOrEmpty(profName))
            {
                labelErr.Text = LANG.Lang.getText(this,"Name can't be empty");
                labelErr.Visible = true;
                return;
            }
            // A name that PROCKI.removeBadCharsFromFileName changes in anything other than letter
            // case is rejected rather than silently corrected.
            string cPN = PROCKI.removeBadCharsFromFileName(profName);
            if(!cPN.Equals(profName,StringComparison.OrdinalIgnoreCase))
            {
                labelErr.Text = LANG.Lang.getText(this, "Enter correct name");
                labelErr.Visible = true;
                return;
            }
            if(cPN.Length>96)
            {
                labelErr.Text = LANG.Lang.getText(this, "Name is to long");
                labelErr.Visible = true;
                return;
            }
            // Each subfolder counts as an existing profile; only its last path segment is
            // compared, ignoring case, so "Contest" clashes with an existing "contest".
            string[] dirs = System.IO.Directory.GetDirectories(FormLogsCFG.profilesFolder);
            bool foundSame = false;
            foreach (string dir in dirs)
            {
                string d = System.IO.Path.GetFileName(dir);
                if(d.Equals(cPN,StringComparison.InvariantCultureIgnoreCase))
                {
                    foundSame = true;
                    break;
                }
            }
            if(foundSame)
            {
                labelErr.Text = LANG.Lang.getText(this, "This Name exists");
                labelErr.Visible = true;
                return;
            }
            // Only the path that passes every check reaches here and sets both the name and
            // DialogResult.OK.
            selectedName = cPN;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
    internal class Countries
    {
        /// <summary>
        /// countriesInBook ignores case, so names differing only in case are stored once.
        /// </summary>
        public static void addToCountry(string countryName)
        {
            countriesInBook.Add(countryName);
        }
        /// <summary>
        /// Keeps only the home call: a slash at or before the middle drops the part before it, then
        /// anything from the next slash is cut. E.g. "sp/dl1abc/p" becomes "SP/DL1ABC/P", where the
        /// slash at 2 is &lt;= 11/2 = 5, giving "DL1ABC/P" and then "DL1ABC". "DL1ABC/P" has its
        /// slash at 6 &gt; 4, so only the suffix is cut. Null or empty input is returned as is.
        /// </summary>
        public static string cleanCallSign(string callSign)
        {
            if(!String.IsNullOrEmpty(callSign))
            {
                string cs =  callSign.Trim().ToUpper().Replace("\\", "/");
                if(cs.IndexOf("/")>-1 && cs.IndexOf("/")<=cs.Length/2)
                {
                    cs = cs.Substring(cs.IndexOf("/") + 1);
                }
                if (cs.IndexOf("/") > -1 )
                {
                    cs = cs.Substring(0,cs.IndexOf("/"));
                }
                return cs;
            }
            return callSign;
        }
        /// <summary>
        /// Returns the part before a slash that lies strictly before the middle, e.g. "SP/DL1ABC"
        /// gives "SP". It is cut from the original argument, so its case is kept. Otherwise it
        /// returns "".
        /// </summary>
        public static string getOtherRegion(string callSign)
        {
            if (!String.IsNullOrEmpty(callSign))
            {
                string cs = callSign.Trim().ToUpper().Replace("\\", "/");
                if (cs.IndexOf("/") > -1 && cs.IndexOf("/") < cs.Length / 2)
                {
                    return callSign.Substring(0,cs.IndexOf("/"));
                }
            }
            return "";
        }
        /// <summary>
        /// Returns the country of the first dictionary key that the cleaned call starts with, so a
        /// shorter prefix can win over a longer one. With a slash prefix, that prefix is resolved
        /// recursively and joined as "other / home", e.g. "SP/DL1ABC" gives SP's country, " / ",
        /// then DL's country. The recursion ends because the extracted prefix holds no slash.
        /// </summary>
        public static string getCountryNameByCallSign(string callSign)
        {
            if (String.IsNullOrEmpty(callSign)) return "";
            string other = getOtherRegion(callSign);
            callSign = cleanCallSign(callSign);
            bool found;
            foreach (string prefix in prefixToCountryName.Keys)
            {
                found = callSign.StartsWith(prefix);
                if(found)
                {
                  
                    return (String.IsNullOrEmpty(other) ? prefixToCountryName[prefix] : getCountryNameByCallSign(other)+" / "+ prefixToCountryName[prefix]);
                }
            }
            return "";

        }
    
        /// <summary>
        /// Matches the country name ignoring case and returns "" when it is not listed.
        /// </summary>
        public static string getFlagByCountryName(string countryName)
        {
            string flagName = "";
            if(flags.TryGetValue(countryName,out flagName))
            {
                return flagName;
            }
            return "";
        }
      

        /// <summary>
        /// Uses the same prefix scan as getCountryNameByCallSign but returns the country code and
        /// ignores any slash prefix.
        /// </summary>
        public static string getFastCountryFlagByCallSign(string callSign)
        {
       
            if(!String.IsNullOrEmpty(callSign))
            {
                callSign = cleanCallSign(callSign);
                foreach (string prefix in prefixToCountryCode.Keys)
                {
                    if(callSign.StartsWith(prefix)) return prefixToCountryCode[prefix];
                }
            }
            return "";
        }


            
        /// <summary>
        /// Set only after a run without an exception, including when the file is missing, so later
        /// calls return at once. After an exception it stays false and the next call retries; the
        /// ContainsKey guards keep entries already added from throwing on that retry.
        /// </summary>
        public static bool loaded = false;
        public static void Load()
        {

            if (loaded) return;
            try
            {
                if (System.IO.File.Exists(LogBook.dataFolderB + "countries.csv"))
                {
                    string[] allLines = System.IO.File.ReadAllLines(LogBook.dataFolderB + "countries.csv");
                    if (allLines != null && allLines.Length > 0)
                    {
                        foreach (string line in allLines)
                        {
                            // Fields: code, comma-separated names, comma-separated prefixes. Split
                            // always returns at least one element, so every line builds a country,
                            // even a blank one.
                            string[] parts = line.Split(PROCKI.splitterSrednik, StringSplitOptions.None);
                            if (parts != null && parts.Length > 0)
                            {
                                Countries.country cntry = new Countries.country(parts);
                                if (cntry.countryNames == null) continue;
                                // Each name, trimmed, maps to the line's code. Each prefix, stored
                                // untrimmed, maps to the code and to the current name. For names
                                // "A,B" with prefix "X", prefixToCountryName["X"] is "A" because
                                // the later add is skipped, and the first line to list a prefix
                                // keeps it.
                                foreach (string cName in cntry.countryNames)
                                {
                                    string country = cName.Trim();
                                    if (!flags.ContainsKey(country)) flags.Add(country, cntry.countryCode);
                                    if(cntry.prefixes!=null)
                                    {
                                        foreach(string prefix in cntry.prefixes)
                                        {
                                            if (!prefixToCountryCode.ContainsKey(prefix))
                                                prefixToCountryCode.Add(prefix, cntry.countryCode);
                                            if (!prefixToCountryName.ContainsKey(prefix))
                                                prefixToCountryName.Add(prefix, country);
                                        }
                                    }
                                }
                                // Only the first name of each line, untrimmed, goes into
                                // countryNames.
                                if (cntry.countryNames.Length > 0)
                                {
                                    countryNames.Add(cntry.countryNames[0]);
                                }
                            }
                        }
                    }
                }
                loaded = true;
            }
            catch (Exception ex)
            {
               Log.AddException(ex);
            }

        }

        /// <summary>
        /// Fields missing from a short line keep their defaults: an empty code and null arrays.
        /// This constructor does not assign regex.
        /// </summary>
        public class country
        {
            public string countryCode = "";
            public string[] countryNames = null;
            public string regex = "";
            public string[] prefixes = null;
            public country(string[] c)
            {
                if (c.Length > 0) countryCode = c[0].Trim().ToUpper();
                if (c.Length > 1) countryNames = c[1].Split(PROCKI.splitterPrzecinek, StringSplitOptions.RemoveEmptyEntries);
                if (c.Length > 2) prefixes = c[2].Split(PROCKI.splitterPrzecinek, StringSplitOptions.RemoveEmptyEntries);

            }

        }


        /// <summary>
        /// All tables below compare keys ignoring case, so lookups work on mixed-case input.
        /// </summary>
        public static HashSet<string> countriesInBook = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public static Dictionary<string, string> flags = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public static Dictionary<string, string> prefixToCountryCode = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public static Dictionary<string, string> prefixToCountryName = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public static HashSet<string> countryNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
       
      

    }
    public class dxClusterFI
    {
        /// <summary>
        /// Shared across calls and created lazily in DeserializeDX_FI_JSON, so spots build up from
        /// one call to the next.
        /// </summary>
        public static List<dxJson> dxList;
      
        /// <summary>
        /// Each element is "key:value". The value pieces are joined back with colons, so
        /// "time:12:30:45" keeps "12:30:45". Keys are lowercased, unknown keys are ignored, and a
        /// literal "null" value becomes "".
        /// </summary>
        public static dxJson fillSpot(string[] elements)
        {
            dxJson j = new dxJson();
            foreach(string element in elements)
            {
                if(element.IndexOf(":")>-1)
                {
                    string[] s = element.Split(':');
                    if(s.Length>1)
                    {
                        string p1 = s[0].ToLower().Trim();
                        string p2 = s[1].Trim();
                        if(s.Length>2)
                        {
                            for(int pp = 2; pp < s.Length; pp++)
                                p2+= ":" + s[pp];
                        }
                        if (p2 == "null") p2 = "";
                        else p2 = WineHelper.FIX_UnsuportedUnicodeChars(p2);

                        switch (p1)
                        {
                            case "info":
                                j.info = p2;
                                break;
                            case "dx_country":
                                j.dx_country = p2;
                                break;
                            case "de_latitude":
                                j.de_latitude = p2;
                                break;
                            case "dx_latitude":
                                j.dx_latitude = p2;
                                break;
                            case "dx_longitude":
                                j.dx_longitude = p2;
                                break;
                            case "de_call":
                                j.de_call = p2;
                                break;
                            case "frequency":
                                // A whole-number band is turned into a label by valToMeters before
                                // FormLOGS.frequencyToNiceString formats it.
                                j.frequency = global::LOGBOOK.FormLOGS.frequencyToNiceString(valToMeters(p2));
                                break;
                            case "time":
                                // "T" becomes a space so DateTime.TryParse sees a space between
                                // date and time.
                                j.time = p2.Replace("T", " ");
                                break;
                            case "dx_call":
                                j.dx_call = p2;
                                break;
                            case "de_longitude":
                                j.de_longitude = p2;
                                break;
                        }
                    }
                }
            }
            // Without a time, isDateTimeValid stays false, so the spot is later removed.
            if(!String.IsNullOrEmpty(j.time))
            {
                if(DateTime.TryParse(j.time,out j.dateTime))
                    j.isDateTimeValid = true;
                else
                    j.isDateTimeValid = false;
            }
            // Every "null" inside info becomes a space; a missing info becomes "".
            if (!String.IsNullOrEmpty(j.info)) j.info = j.info.Replace("null", " ");
            else j.info = "";
            return j;
        }
        /// <summary>
        /// Only whole numbers map to bands: "20" gives "20m" and "70" gives "70cm". "14.074" fails
        /// the int parse and is returned unchanged, as the original val and not the converted text.
        /// </summary>
        public static string valToMeters(string val)
        {
            string s = PROCKI.ConvDotToDecimalSep(val);
            int freq;
            if (int.TryParse(s, out freq))
            {
                switch (freq)
                {
                    case 160:
                        return "160m";
                    case 80:
                        return "80m";
                    case 60:
                        return "60m";
                    case 40:
                        return "40m";
                    case 30:
                        return "30m";
                    case 20:
                        return "20m";
                    case 17:
                        return "17m";
                    case 15:
                        return "15m";
                    case 12:
                        return "12m";
                    case 10:
                        return "10m";
                    case 6:
                        return "6m";
                    case 4:
                        return "4m";
                    case 2:
                        return "2m";
                    case 70:
                        return "70cm";
                    case 23:
                        return "23cm";
               
                }
            }
            return val;
        }

        /// <summary>
        /// Separates one JSON object from the next once the brackets are stripped.
        /// </summary>
        public static readonly string[] splitterNawias = { "}," };

        public class dxJson
        {
            public string info;
            public string dx_country;
            public string de_latitude;
            public string de_longitude;
            public string dx_latitude;
            public string dx_longitude;
            public string de_call;
            public string frequency;
            public string time;
            public string dx_call;
            public DateTime dateTime;
            public bool isDateTimeValid = false;
        }

        /// <summary>
        /// Spots already in dxList with the same dx_call, de_call and time are skipped. The result
        /// is true whenever the list is non-empty, including spots kept from earlier calls.
        /// </summary>
        public static bool DeserializeDX_FI_JSON(string JSON, TELNET.clusters klastry)
        {
            if (dxList == null) dxList = new List<dxJson>();
        
            string[] args = JSON.Replace("[", "").Replace("]", "").Split(splitterNawias, StringSplitOptions.RemoveEmptyEntries);
            if (args != null && args.Length > 0)
            {
                foreach (string arg in args)
                {

                    if (!String.IsNullOrEmpty(arg))
                    {
                        // Every comma is removed, including those inside values such as info. Each
                        // key:value pair must therefore sit on its own line to be split by
                        // PROCKI.splitterNewLineN.
                        string item = arg.Replace("{", "").Replace("}", "").Replace("\"", "").Replace("\r", "").Replace(",", "").Trim();
                        string[] elems = item.Split(PROCKI.splitterNewLineN, StringSplitOptions.RemoveEmptyEntries);
                        dxJson j = fillSpot(elems);
                        if (!jestDX(j)) dxList.Add(j);
                    }
                }
            }
            dxList.RemoveAll(q => q.isDateTimeValid == false);
            // The newest-first order lets cutDXList's RemoveRange keep the newest spots.
            dxList.Sort((a, b) => b.dateTime.CompareTo(a.dateTime));

            if (klastry != null) cutDXList(klastry);

            return (dxList != null && dxList.Count>0);
        }

        /// <summary>
        /// The count limit keeps the first limitQSOValue spots, which are the newest. The date
        /// limit removes spots older than the current UTC time minus limitDateValue hours; with 2,
        /// anything over two hours old goes. The loop runs backwards so RemoveAt does not shift
        /// entries not yet checked.
        /// </summary>
        private static void cutDXList(TELNET.clusters klastry)
        {
            if (klastry.limitQSO)
            {
                if (dxList.Count > klastry.limitQSOValue)
                {
                    dxList.RemoveRange(klastry.limitQSOValue, dxList.Count - klastry.limitQSOValue);
                }
            }
            if (klastry.limitDate)
            {
                DateTime oldestDate = DateTime.UtcNow.AddHours(-klastry.limitDateValue);
                for (int i = dxList.Count - 1; i >= 0; i--)
                {
                    if (dxList[i].isDateTimeValid)
                    {
                        if (dxList[i].dateTime < oldestDate)
                            dxList.RemoveAt(i);
                    }
                    else dxList.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// A linear scan over dxList; the time is compared as the stored string, not as the parsed
        /// DateTime.
        /// </summary>
        private static bool jestDX(dxJson dx)
        {
            foreach (dxJson j in dxList)
            {
                if (j.dx_call == dx.dx_call && j.de_call == dx.de_call && j.time == dx.time) return true;
            }
            return false;
        }
    }
}
