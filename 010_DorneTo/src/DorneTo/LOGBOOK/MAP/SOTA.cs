/*
 * Parses a summit CSV into readonly records held in a list, plus an ordinal map from summit code
 * to list position for fast lookup. Association and region names go through StringCachePoolSota so
 * that equal values share one string instance. Activator calls are pooled only once they repeat.
 * The file's last-write time is recorded so callers can tell when the data is more than 90 days
 * old.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace DorneTo.LOGBOOK.MAP
{
    /// <summary>
    /// One CSV row. Dates that were missing or unreadable in the file hold DateTime.MinValue.
    /// </summary>
    public readonly struct sotaSummit
    {
        public readonly string   SummitCode;
        public readonly string   AssociationName;
        public readonly string   RegionName;
        public readonly string   SummitName;
        public readonly int      AltM;
        public readonly int      AltFt;
        public readonly double   Longitude;
        public readonly double   Latitude;
        public readonly int      Points;
        public readonly int      BonusPoints;
        public readonly DateTime ValidFrom;
        public readonly DateTime ValidTo;
        public readonly int      ActivationCount;
        public readonly DateTime ActivationDate;
        public readonly string   ActivationCall;

        public sotaSummit(
            string summitCode, string associationName, string regionName, string summitName,
            int altM, int altFt, double longitude, double latitude,
            int points, int bonusPoints, DateTime validFrom, DateTime validTo,
            int activationCount, DateTime activationDate, string activationCall)
        {
            SummitCode      = summitCode;
            AssociationName = associationName;
            RegionName      = regionName;
            SummitName      = summitName;
            AltM            = altM;
            AltFt           = altFt;
            Longitude       = longitude;
            Latitude        = latitude;
            Points          = points;
            BonusPoints     = bonusPoints;
            ValidFrom       = validFrom;
            ValidTo         = validTo;
            ActivationCount = activationCount;
            ActivationDate  = activationDate;
            ActivationCall  = activationCall;
        }
    }

    public class sotaSummits
    {
        public DateTime LastUpdateTime;
        public string   LastUpdateTimeString;

        /// <summary>
        /// LastUpdateTime stays at DateTime.MinValue when no file has loaded, so this then returns
        /// true.
        /// </summary>
        public bool isOldData() => (DateTime.Now - LastUpdateTime).TotalDays > 90;

        public readonly List<sotaSummit> Summits = new List<sotaSummit>(200000);

        /// <summary>
        /// When a code appears more than once, only its first row is indexed.
        /// </summary>
        private readonly Dictionary<string, int> _indexByCode =
            new Dictionary<string, int>(200000, StringComparer.Ordinal);

        private readonly Dictionary<string, int> _activationCallCount =
            new Dictionary<string, int>(StringComparer.Ordinal);

        public sotaSummits()
        {
            Load(LogBook.dataFolderB + "sota.csv");
        }
        
        /// <summary>
        /// A call's first and second sightings return the string as read. From the third sighting
        /// on, the pooled instance is returned. For example, a call seen three times gets pooled on
        /// the third, and every later row shares that instance. Null or empty input maps to
        /// string.Empty.
        /// </summary>
        private string GetActivationCall(string call)
        {
            if (string.IsNullOrEmpty(call)) return string.Empty;

            if (!_activationCallCount.TryGetValue(call, out int count))
            {
                _activationCallCount[call] = 1;
                return call;
            }

            count++;
            _activationCallCount[call] = count;

            return count >= 3 ? StringCachePoolSota.Get(call) : call;
        }

        public bool Loaded => Summits != null && Summits.Count > 0;

        /// <summary>
        /// Clears both collections, then skips the first two lines as headers and also skips blank
        /// lines. A missing file leaves the list empty and LastUpdateTime unchanged. An exception
        /// is logged and keeps the rows parsed so far.
        /// </summary>
        public void Load(string fileName)
        {
            try
            {
                Summits.Clear();
                _indexByCode.Clear();

                if (!File.Exists(fileName)) return;

                int headerLines = 0;
                foreach (string line in File.ReadLines(fileName))
                {
                    if (headerLines < 2)
                    {
                        headerLines++;
                        continue;
                    }

                    if (string.IsNullOrWhiteSpace(line)) continue;

                    string[] el = line.Replace("\"", "").Split(PROCKI.splitterPrzecinek);

                    // Column map: 0 code, 1 association, 2 region, 3 name, 4 and 5 altitude, 8 and
                    // 9 longitude and latitude, 10 and 11 points, 12 and 13 valid range, 14 to 16
                    // activation data. Missing columns give empty strings, and failed number
                    // parses give 0.
                    string code  = el.Length > 0 ? el[0] : "";
                    string name  = el.Length > 3 ? el[3] : "";
                    string asoc  = el.Length > 1 ? StringCachePoolSota.Get(el[1]) : "";
                    string reg   = el.Length > 2 ? StringCachePoolSota.Get(el[2]) : "";
                    string act_callsign = el.Length > 16 ? GetActivationCall(el[16]) : string.Empty;

                    int.TryParse(el.Length > 4  ? el[4]  : "0", out int altM);
                    int.TryParse(el.Length > 5  ? el[5]  : "0", out int altFt);
                    int.TryParse(el.Length > 10 ? el[10] : "0", out int pts);
                    int.TryParse(el.Length > 11 ? el[11] : "0", out int bonus);
                    int.TryParse(el.Length > 14 ? el[14] : "0", out int actCount);

                    // double.TryParse here uses the current culture, so each value passes through
                    // ConvDotToDecimalSep first.
                    double.TryParse(el.Length > 8 ? PROCKI.ConvDotToDecimalSep(el[8]) : "0", out double lon);
                    double.TryParse(el.Length > 9 ? PROCKI.ConvDotToDecimalSep(el[9]) : "0", out double lat);

                    DateTime vf      = ParseDate(el, 12);
                    DateTime vt      = ParseDate(el, 13);
                    DateTime actDate = ParseDate(el, 15);

                    var obj = new sotaSummit(
                        code, asoc, reg, name,
                        altM, altFt,
                        lon, lat,
                        pts, bonus,
                        vf, vt,
                        actCount,
                        actDate,
                        act_callsign
                    );
                    
                    // The count read before Add equals the position the new record takes.
                    int idx = Summits.Count;
                    Summits.Add(obj);
                    if (!_indexByCode.ContainsKey(code)) _indexByCode.Add(code, idx);
                }

                var info = new FileInfo(fileName);
                LastUpdateTime = info.LastWriteTime;
                LastUpdateTimeString = PROCKI.DateTimeToStr(LastUpdateTime);
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }

        /// <summary>
        /// Accepts only the exact dd/MM/yyyy form: "05/03/2021" gives 5 March 2021. A missing
        /// column or any other text gives DateTime.MinValue.
        /// </summary>
        private static DateTime ParseDate(string[] el, int index)
        {
            if (el.Length <= index) return DateTime.MinValue;

            return DateTime.TryParseExact(
                    el[index], "dd/MM/yyyy",
                    CultureInfo.InvariantCulture,
                    DateTimeStyles.None,
                    out var d)
                ? d
                : DateTime.MinValue;
        }

        /// <summary>
        /// The match is ordinal and case-sensitive. A null code throws, as Dictionary does for null
        /// keys.
        /// </summary>
        public bool TryFindSummit(string summitCode, out sotaSummit summit)
        {
            if (_indexByCode.TryGetValue(summitCode, out int idx))
            {
                summit = Summits[idx];
                return true;
            }

            summit = default;
            return false;
        }
    }
}
