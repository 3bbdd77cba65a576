using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace DorneTo.LOGBOOK.MAP
{
    /// <summary>
    /// Reads the programme lists: comma-separated, double quotes around values that hold commas.
    /// </summary>
    internal static class programCsv
    {
        public static List<string> split(string line)
        {
            var l = new List<string>();
            var sb = new System.Text.StringBuilder();
            bool q = false;
            foreach (char c in line)
            {
                if (c == '"') q = !q;
                else if (c == ',' && !q) { l.Add(sb.ToString().Trim()); sb.Clear(); }
                else sb.Append(c);
            }
            l.Add(sb.ToString().Trim());
            return l;
        }

        /// <summary>
        /// Each data line of a CSV file whose first line names the columns, as a lookup of a value
        /// by column name ("" where the line lacks it).
        /// </summary>
        public static IEnumerable<Func<string, string>> rows(string fileName)
        {
            List<string> head = null;
            foreach (string line in File.ReadLines(fileName))
            {
                if (string.IsNullOrWhiteSpace(line)) continue;
                List<string> c = split(line);
                if (head == null) { head = c; continue; }
                yield return n => { int i = head.FindIndex(h => h.Equals(n, StringComparison.OrdinalIgnoreCase)); return i >= 0 && i < c.Count ? c[i] : ""; };
            }
        }

        public static double dbl(string s)
        {
            double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out double d);
            return d;
        }

        public static string path(string fileName)
        {
            if (string.IsNullOrEmpty(fileName)) return "";
            return Path.IsPathRooted(fileName) ? fileName : LogBook.dataFolderB + fileName;
        }
    }

    public readonly struct potaPark
    {
        public readonly string parkCode;
        public readonly string parkName;
        public readonly string countryCode;
        public readonly string regionCodes;
        public readonly double lat;
        public readonly double lon;
        public readonly string grid;
        public readonly int attemps;
        public readonly int activations;
        public readonly int qsos;

        public potaPark(string parkCode, string parkName, string regionCodes, double lat, double lon, string grid, int attemps, int activations, int qsos)
        {
            this.parkCode = parkCode;
            this.parkName = parkName;
            int i = parkCode.IndexOf('-');
            countryCode = i > 0 ? parkCode.Substring(0, i) : parkCode;
            this.regionCodes = regionCodes;
            this.lat = lat;
            this.lon = lon;
            this.grid = grid;
            this.attemps = attemps;
            this.activations = activations;
            this.qsos = qsos;
        }
    }

    /// <summary>
    /// The POTA parks, from DATA\pota.csv (POTA's park list); its header line names the columns:
    /// reference, name, locationDesc, latitude, longitude, grid and, when given, attempts,
    /// activations, qsos.
    /// </summary>
    public class potaParks
    {
        public readonly List<potaPark> Parks = new List<potaPark>();
        private readonly Dictionary<string, int> index = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        public DateTime LastUpdateTime;
        public string LastUpdateTimeString = "";

        public bool Loaded => Parks.Count > 0;
        public bool isOldData() => (DateTime.Now - LastUpdateTime).TotalDays > 90;

        public potaParks()
        {
            Load(LogBook.dataFolderB + "pota.csv");
        }

        public void Load(string fileName)
        {
            Parks.Clear();
            index.Clear();
            try
            {
                if (!File.Exists(fileName)) return;
                foreach (Func<string, string> col in programCsv.rows(fileName))
                {
                    int.TryParse(col("attempts"), out int att);
                    int.TryParse(col("activations"), out int act);
                    int.TryParse(col("qsos"), out int q);
                    var p = new potaPark(col("reference"), col("name"), col("locationDesc"), programCsv.dbl(col("latitude")), programCsv.dbl(col("longitude")), col("grid"), att, act, q);
                    if (string.IsNullOrEmpty(p.parkCode)) continue;
                    if (!index.ContainsKey(p.parkCode)) index.Add(p.parkCode, Parks.Count);
                    Parks.Add(p);
                }
                LastUpdateTime = File.GetLastWriteTime(fileName);
                LastUpdateTimeString = PROCKI.DateTimeToStr(LastUpdateTime);
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }

        public bool TryFindPark(string parkCode, out potaPark park)
        {
            if (!string.IsNullOrEmpty(parkCode) && index.TryGetValue(parkCode.Trim(), out int i))
            {
                park = Parks[i];
                return true;
            }
            park = default;
            return false;
        }

        /// <summary>
        /// The country of a park prefix (SP, DL, K...), read as a callsign prefix.
        /// </summary>
        public string GetCountryName(string countryCode)
        {
            string c = Countries.getCountryNameByCallSign(countryCode ?? "");
            return string.IsNullOrEmpty(c) ? countryCode : c;
        }
    }

    /// <summary>
    /// The WWFF references, from DATA\wwff.csv in the layout of WWFF's directory file (its header
    /// line names the columns: reference, name, iaruLocator, latitude, longitude, notes, country,
    /// qsoCount, lastAct).
    /// </summary>
    public class wwFloraFauna
    {
        public readonly List<wwFloraFaunaField> Fauna = new List<wwFloraFaunaField>();
        private readonly Dictionary<string, int> index = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        public DateTime LastUpdateTime;
        public string LastUpdateTimeString = "";

        public bool Loaded => Fauna.Count > 0;
        public bool isOldData() => (DateTime.Now - LastUpdateTime).TotalDays > 90;

        public wwFloraFauna()
        {
            Load(LogBook.dataFolderB + "wwff.csv");
        }

        public void Load(string fileName)
        {
            Fauna.Clear();
            index.Clear();
            try
            {
                if (!File.Exists(fileName)) return;
                foreach (Func<string, string> col in programCsv.rows(fileName))
                {
                    int.TryParse(col("qsoCount"), out int qso);
                    DateTime.TryParse(col("lastAct"), CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime last);
                    var f = new wwFloraFaunaField(StringCachePoolWWFF.Get(col("reference")), col("name"), programCsv.dbl(col("latitude")), programCsv.dbl(col("longitude")),
                        col("notes"), StringCachePoolWWFF.Get(col("country")), qso, last, col("iaruLocator"));
                    if (string.IsNullOrEmpty(f.reference)) continue;
                    if (!index.ContainsKey(f.reference)) index.Add(f.reference, Fauna.Count);
                    Fauna.Add(f);
                }
                LastUpdateTime = File.GetLastWriteTime(fileName);
                LastUpdateTimeString = PROCKI.DateTimeToStr(LastUpdateTime);
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }

        public bool TryFindReff(string reference, out wwFloraFaunaField field)
        {
            if (!string.IsNullOrEmpty(reference) && index.TryGetValue(reference.Trim(), out int i))
            {
                field = Fauna[i];
                return true;
            }
            field = default;
            return false;
        }
    }

    /// <summary>
    /// A user's own list for a programme: Code, Name, Lon, Lat, Description a line (lines whose
    /// coordinates are no numbers, such as a header, are skipped). A name without a folder is
    /// looked for in the DATA folder.
    /// </summary>
    public class customFields
    {
        public readonly List<customField> Fields = new List<customField>();
        public bool Loaded => Fields.Count > 0;

        public customFields(string csvName)
        {
            string file = programCsv.path(csvName);
            try
            {
                if (string.IsNullOrEmpty(file) || !File.Exists(file)) return;
                foreach (string line in File.ReadLines(file))
                {
                    List<string> c = programCsv.split(line);
                    if (c.Count < 4 || string.IsNullOrEmpty(c[0])) continue;
                    if (!double.TryParse(c[2], NumberStyles.Float, CultureInfo.InvariantCulture, out double lon) ||
                        !double.TryParse(c[3], NumberStyles.Float, CultureInfo.InvariantCulture, out double lat)) continue;
                    Fields.Add(new customField(c[0], c[1], lon, lat, c.Count > 4 ? c[4] : ""));
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }

        /// <summary>
        /// With exact the code must equal the text; otherwise the first code that starts with it
        /// is taken (as the text is being typed). Case is ignored.
        /// </summary>
        public bool TryFindField(string text, out customField field, bool exact)
        {
            string t = (text ?? "").Trim();
            if (t.Length > 0)
                foreach (customField f in Fields)
                    if (exact ? f.Code.Equals(t, StringComparison.OrdinalIgnoreCase) : f.Code.StartsWith(t, StringComparison.OrdinalIgnoreCase))
                    {
                        field = f;
                        return true;
                    }
            field = default;
            return false;
        }
    }
}
