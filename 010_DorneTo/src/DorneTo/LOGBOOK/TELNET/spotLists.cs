using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DorneTo.LOGBOOK
{
    /// <summary>
    /// Reads the flat objects of a spot feed's JSON array as key/value pairs. The list window
    /// breaks the feed into lines before it gets here (and for SOTA puts quotes after numbers), so
    /// values are read leniently: a quoted string, or the bare text up to the next comma.
    /// </summary>
    internal static class spotJsonReader
    {
        /// <summary>
        /// Keys are letters, digits and underscores; a value is either a quoted string with escapes
        /// (group 2) or bare text up to a comma or line break (group 3).
        /// </summary>
        private static readonly Regex pair = new Regex("\"([A-Za-z0-9_]+)\"\\s*:\\s*(?:\"((?:[^\"\\\\]|\\\\.)*)\"|([^,\\r\\n]*))", RegexOptions.Compiled);

        public static List<Dictionary<string, string>> objects(string json)
        {
            var list = new List<Dictionary<string, string>>();
            if (string.IsNullOrEmpty(json)) return list;
            foreach (string part in json.Split('}'))
            {
                // Text before the '{' (the array bracket, commas) is ignored, and a part with no
                // '{' at all, such as the closing "]", is skipped.
                int s = part.IndexOf('{');
                if (s < 0) continue;
                // Keys ignore case, so "Spotter" and "spotter" are one key, and a repeated key
                // keeps its last value.
                var d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (Match m in pair.Matches(part.Substring(s + 1)))
                {
                    // A bare value keeps any stray quotes a line break left on it until they are
                    // trimmed: 14074.0" becomes 14074.0.
                    string v = m.Groups[2].Success ? unescape(m.Groups[2].Value) : m.Groups[3].Value.Trim().Trim('"').Trim();
                    // Only a bare null becomes empty; a quoted "null" stays as text.
                    if (!m.Groups[2].Success && v == "null") v = "";
                    d[m.Groups[1].Value] = WineHelper.FIX_UnsuportedUnicodeChars(v.Replace("\r", "").Replace("\n", "").Trim());
                }
                // Objects with no readable pair, such as {}, are not added.
                if (d.Count > 0) list.Add(d);
            }
            return list;
        }

        private static string unescape(string s)
        {
            // Regex.Unescape throws on a broken escape; the raw text is kept then.
            try { return Regex.Unescape(s.Replace("\\/", "/")); }
            catch { return s; }
        }

        public static string get(Dictionary<string, string> d, string key)
        {
            // A missing key gives "" and never null, so callers can call Replace or ToUpper on the
            // result.
            return d.TryGetValue(key, out string v) ? v : "";
        }

        /// <summary>
        /// The feeds' times are UTC, as "2024-05-01T12:34:56" or "2024-05-01 12:34".
        /// </summary>
        public static bool date(string s, out DateTime d)
        {
            // A time without a zone is taken as UTC, and one with an offset is converted to UTC.
            return DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out d);
        }

        /// <summary>
        /// Keeps the newest limitQSOValue spots and, with limitDate, those of the last
        /// limitDateValue hours; the list is sorted newest first.
        /// </summary>
        public static void cut<T>(List<T> list, Func<T, DateTime> time, TELNET.clusters klastry)
        {
            // Sorting comes first so the count limit removes the oldest spots; with no clusters
            // settings the list is only sorted.
            list.Sort((a, b) => time(b).CompareTo(time(a)));
            if (klastry == null) return;
            // A limit of zero or less means no count limit. With 250 spots and a limit of 100, the
            // 150 from index 100 on are removed.
            if (klastry.limitQSO && list.Count > klastry.limitQSOValue && klastry.limitQSOValue > 0)
                list.RemoveRange(klastry.limitQSOValue, list.Count - klastry.limitQSOValue);
            if (klastry.limitDate)
            {
                // Comparison ignores DateTime.Kind, so every spot time must already be a UTC
                // value.
                DateTime oldest = DateTime.UtcNow.AddHours(-klastry.limitDateValue);
                list.RemoveAll(x => time(x) < oldest);
            }
        }

        public static string country(string callSign)
        {
            return Countries.getCountryNameByCallSign(Countries.cleanCallSign(callSign ?? ""));
        }
    }

    /// <summary>
    /// POTA spots (api.pota.app/spot/activator).
    /// </summary>
    public class SpotPOTA
    {
        public static List<spotJson> spotList = new List<spotJson>();

        public class spotJson
        {
            public string activator, frequency, mode, reference, name, locationDesc, spotTime, spotter, comments, grid4, grid6, latitude, longitude;
            public string getCountryName => spotJsonReader.country(activator);
        }

        public static bool DeserializeSPOT_JSON(string json)
        {
            // The list is replaced on each call, unlike the DX lists, and stays empty when nothing
            // could be read.
            spotList = new List<spotJson>();
            foreach (var d in spotJsonReader.objects(json))
            {
                spotList.Add(new spotJson
                {
                    activator = spotJsonReader.get(d, "activator"),
                    frequency = spotJsonReader.get(d, "frequency"),
                    mode = spotJsonReader.get(d, "mode"),
                    reference = spotJsonReader.get(d, "reference"),
                    name = spotJsonReader.get(d, "name"),
                    locationDesc = spotJsonReader.get(d, "locationDesc"),
                    spotTime = spotJsonReader.get(d, "spotTime").Replace("T", " "),
                    spotter = spotJsonReader.get(d, "spotter"),
                    comments = spotJsonReader.get(d, "comments"),
                    grid4 = spotJsonReader.get(d, "grid4"),
                    grid6 = spotJsonReader.get(d, "grid6"),
                    latitude = spotJsonReader.get(d, "latitude"),
                    longitude = spotJsonReader.get(d, "longitude"),
                });
            }
            return spotList.Count > 0;
        }

        /// <summary>
        /// The park's locator: grid6, else grid4, else worked out from its coordinates.
        /// </summary>
        public static string getLocation(spotJson sj)
        {
            // Prefers grid6, then grid4, then a locator worked out from the coordinates.
            if (!string.IsNullOrEmpty(sj.grid6)) return sj.grid6;
            if (!string.IsNullOrEmpty(sj.grid4)) return sj.grid4;
            // The invariant culture lets "45.5" parse under a comma-decimal locale; if either
            // coordinate is missing, the result is "".
            if (double.TryParse(sj.latitude, NumberStyles.Float, CultureInfo.InvariantCulture, out double lat) &&
                double.TryParse(sj.longitude, NumberStyles.Float, CultureInfo.InvariantCulture, out double lon))
                return MAP.gridSquare.CoordinatesToGrid(lat, lon);
            return "";
        }
    }

    /// <summary>
    /// POTA planned activations (api.pota.app/activation).
    /// </summary>
    public class ActivationPOTA
    {
        public static List<activationJson> activationList = new List<activationJson>();

        public class activationJson
        {
            public string activator, name, reference, locationDesc, startDate, endDate, startTime, endTime, frequencies, comments;
            public string getCountryName => spotJsonReader.country(activator);
        }

        public static bool DeserializeACTIVATION_JSON(string json)
        {
            activationList = new List<activationJson>();
            foreach (var d in spotJsonReader.objects(json))
            {
                activationList.Add(new activationJson
                {
                    activator = spotJsonReader.get(d, "activator"),
                    name = spotJsonReader.get(d, "name"),
                    reference = spotJsonReader.get(d, "reference"),
                    locationDesc = spotJsonReader.get(d, "locationDesc"),
                    startDate = spotJsonReader.get(d, "startDate"),
                    endDate = spotJsonReader.get(d, "endDate"),
                    startTime = spotJsonReader.get(d, "startTime"),
                    endTime = spotJsonReader.get(d, "endTime"),
                    frequencies = spotJsonReader.get(d, "frequencies"),
                    comments = spotJsonReader.get(d, "comments"),
                });
            }
            return activationList.Count > 0;
        }
    }

    /// <summary>
    /// SOTA spots (api2.sota.org.uk/api/spots).
    /// </summary>
    public class SpotSOTA
    {
        public static List<spotJson> spotList = new List<spotJson>();

        public class spotJson
        {
            public string timeStamp, comments, callsign, associationCode, summitCode, activatorCallsign, activatorName, frequency, mode, summitDetails;
            public string getCountryName => spotJsonReader.country(activatorCallsign);
        }

        public static bool DeserializeSPOT_JSON(string json)
        {
            spotList = new List<spotJson>();
            foreach (var d in spotJsonReader.objects(json))
            {
                spotList.Add(new spotJson
                {
                    timeStamp = spotJsonReader.get(d, "timeStamp").Replace("T", " "),
                    comments = spotJsonReader.get(d, "comments"),
                    callsign = spotJsonReader.get(d, "callsign"),
                    associationCode = spotJsonReader.get(d, "associationCode"),
                    summitCode = spotJsonReader.get(d, "summitCode"),
                    activatorCallsign = spotJsonReader.get(d, "activatorCallsign"),
                    activatorName = spotJsonReader.get(d, "activatorName"),
                    frequency = spotJsonReader.get(d, "frequency"),
                    mode = spotJsonReader.get(d, "mode").ToUpper(),
                    summitDetails = spotJsonReader.get(d, "summitDetails"),
                });
            }
            return spotList.Count > 0;
        }
    }

    /// <summary>
    /// SOTA alerts, the announced activations (api2.sota.org.uk/api/alerts).
    /// </summary>
    public class AlertSOTA
    {
        public static List<alertJson> alertList = new List<alertJson>();

        public class alertJson
        {
            public string timeStamp, dateActivated, associationCode, summitCode, summitDetails, frequency, comments, activatingCallsign, activatorName, posterCallsign;
            public string getCountryName => spotJsonReader.country(activatingCallsign);
        }

        public static bool DeserializeACTIVATION_JSON(string json)
        {
            alertList = new List<alertJson>();
            foreach (var d in spotJsonReader.objects(json))
            {
                alertList.Add(new alertJson
                {
                    timeStamp = spotJsonReader.get(d, "timeStamp").Replace("T", " "),
                    dateActivated = spotJsonReader.get(d, "dateActivated").Replace("T", " "),
                    associationCode = spotJsonReader.get(d, "associationCode"),
                    summitCode = spotJsonReader.get(d, "summitCode"),
                    summitDetails = spotJsonReader.get(d, "summitDetails"),
                    frequency = spotJsonReader.get(d, "frequency"),
                    comments = spotJsonReader.get(d, "comments"),
                    activatingCallsign = spotJsonReader.get(d, "activatingCallsign"),
                    activatorName = spotJsonReader.get(d, "activatorName"),
                    posterCallsign = spotJsonReader.get(d, "posterCallsign"),
                });
            }
            return alertList.Count > 0;
        }
    }

    /// <summary>
    /// WWFF spots from cqgma's spot page (www.cqgma.org/wwff/ww1011.php): the list window cuts the
    /// page at its first "spot_lt" cell; each table row holds, in order, the time, frequency,
    /// callsign, programme (WWFF), reference (TITLE), reference name (Notes), spotter, comments and
    /// locator.
    /// </summary>
    public class WWFF
    {
        public static List<spotWWFF> spotList = new List<spotWWFF>();

        public class spotWWFF
        {
            public string dateTime, frequency, callSign, WWFF, TITLE, Notes, spotter, comments, Locator;
            public string getCountryName => spotJsonReader.country(callSign);
        }

        /// <summary>
        /// The second alternative catches the first row, whose opening &lt;tr&gt; was cut off with
        /// the page before the first "spot_lt" cell.
        /// </summary>
        private static readonly Regex row = new Regex("<tr[^>]*>(.*?)</tr>|^(.*?)</tr>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        private static readonly Regex cell = new Regex("<td[^>]*>(.*?)</td>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        private static readonly Regex tag = new Regex("<[^>]+>");

        public static bool DeserializeWWFF_html(string html)
        {
            spotList = new List<spotWWFF>();
            foreach (Match r in row.Matches(html ?? ""))
            {
                var c = new List<string>();
                foreach (Match m in cell.Matches(r.Value))
                    c.Add(System.Net.WebUtility.HtmlDecode(tag.Replace(m.Groups[1].Value, "")).Trim());
                // Header rows and rows without a callsign in the third cell are skipped; short
                // rows are padded so missing cells read as "".
                if (c.Count < 3 || string.IsNullOrEmpty(c[2])) continue;
                while (c.Count < 9) c.Add("");
                spotList.Add(new spotWWFF { dateTime = c[0], frequency = c[1], callSign = c[2], WWFF = c[3], TITLE = c[4], Notes = c[5], spotter = c[6], comments = c[7], Locator = c[8] });
            }
            return spotList.Count > 0;
        }
    }

    /// <summary>
    /// DX spots of the iz3mez web cluster (web.cluster.iz3mez.it/spots.json). Like dxClusterFI the
    /// list gathers the spots of every download, one per spotted call, spotter and time.
    /// </summary>
    public class dxClusterIT
    {
        public static List<dxJson> dxList = new List<dxJson>();

        public class dxJson
        {
            public string spotter, spotter_country, spotter_dxcc, spotted, spotted_country, frequency, band, spotter_comment, spot_datetime;
            public DateTime dateTime;
        }

        public static bool DeserializeDX_IT_JSON(string json, TELNET.clusters klastry)
        {
            // dxList is not cleared: spots build up across downloads, one per spotted call,
            // spotter and time.
            foreach (var d in spotJsonReader.objects(json))
            {
                var j = new dxJson
                {
                    spotter = spotJsonReader.get(d, "spotter"),
                    spotter_country = spotJsonReader.get(d, "spotter_country"),
                    spotter_dxcc = spotJsonReader.get(d, "spotter_dxcc"),
                    spotted = spotJsonReader.get(d, "spotted"),
                    spotted_country = spotJsonReader.get(d, "spotted_country"),
                    frequency = spotJsonReader.get(d, "frequency"),
                    band = spotJsonReader.get(d, "band"),
                    spotter_comment = spotJsonReader.get(d, "spotter_comment"),
                    spot_datetime = spotJsonReader.get(d, "spot_datetime").Replace("T", " "),
                };
                // A spot whose time can't be read is dropped, because cut sorts and limits by that
                // time.
                if (!spotJsonReader.date(j.spot_datetime, out j.dateTime)) continue;
                // Bands already ending in "m" are kept as given; any other non-empty band goes
                // through dxClusterFI.valToMeters.
                if (!string.IsNullOrEmpty(j.band) && !j.band.EndsWith("m")) j.band = dxClusterFI.valToMeters(j.band);
                if (!dxList.Exists(x => x.spotted == j.spotted && x.spotter == j.spotter && x.dateTime == j.dateTime)) dxList.Add(j);
            }
            // Only cut bounds the gathered list; with both limits off it keeps every spot of every
            // download.
            spotJsonReader.cut(dxList, x => x.dateTime, klastry);
            return dxList.Count > 0;
        }
    }

    /// <summary>
    /// DX spots of DXHeat (dxheat.com/source/spots), gathered like dxClusterIT. Date is dd/MM/yy
    /// and Time HH:mm, both UTC.
    /// </summary>
    public class dxHeat
    {
        public static List<dxJson> dxList = new List<dxJson>();

        public class dxJson
        {
            public string Spotter, Frequency, DXCall, Comment, Flag, Band, Mode, DXLocator, spotDateTime;
            public DateTime dateTime;
        }

        public static bool DeserializeDX_heat_JSON(string json, TELNET.clusters klastry)
        {
            foreach (var d in spotJsonReader.objects(json))
            {
                var j = new dxJson
                {
                    Spotter = spotJsonReader.get(d, "Spotter"),
                    Frequency = spotJsonReader.get(d, "Frequency"),
                    DXCall = spotJsonReader.get(d, "DXCall"),
                    Comment = spotJsonReader.get(d, "Comment"),
                    Flag = spotJsonReader.get(d, "Flag"),
                    Band = dxClusterFI.valToMeters(spotJsonReader.get(d, "Band")),
                    Mode = spotJsonReader.get(d, "Mode"),
                    DXLocator = spotJsonReader.get(d, "DXLocator"),
                };
                string dt = spotJsonReader.get(d, "Date") + " " + spotJsonReader.get(d, "Time");
                // Accepts "01/05/24 12:34" or "01/05/2024 12:34"; the result has no Kind but is
                // held as the UTC time.
                if (!DateTime.TryParseExact(dt, new[] { "dd/MM/yy HH:mm", "dd/MM/yyyy HH:mm" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out j.dateTime)) continue;
                j.spotDateTime = PROCKI.DateTimeToStr(j.dateTime, false, "-", ":", " ", false);
                if (!dxList.Exists(x => x.DXCall == j.DXCall && x.Spotter == j.Spotter && x.dateTime == j.dateTime)) dxList.Add(j);
            }
            spotJsonReader.cut(dxList, x => x.dateTime, klastry);
            return dxList.Count > 0;
        }
    }

    /// <summary>
    /// A spot's mode: a mode named in its comment, else the one its frequency's band-plan segment
    /// suggests (FT8/FT4 calling frequencies, CW segment, else SSB). Null when neither tells.
    /// </summary>
    public static class ClusterModeResolver
    {
        private static readonly string[] modes = { "FT8", "FT4", "CW", "SSB", "USB", "LSB", "RTTY", "PSK31", "PSK63", "PSK", "JT65", "JT9", "JS8", "Q65", "MSK144", "FST4", "OLIVIA", "SSTV", "AM", "FM", "DIGI" };

        // FT8 and FT4 dial frequencies in kHz.
        private static readonly double[] ft8 = { 1840, 3573, 5357, 7074, 10136, 14074, 18100, 21074, 24915, 28074, 50313, 144174 };
        private static readonly double[] ft4 = { 3575, 7047.5, 10140, 14080, 18104, 21140, 24919, 28180, 50318, 144170 };

        // CW segments in kHz: from, to.
        private static readonly double[,] cw = { { 1810, 1838 }, { 3500, 3570 }, { 7000, 7040 }, { 10100, 10130 }, { 14000, 14070 }, { 18068, 18095 }, { 21000, 21070 }, { 24890, 24915 }, { 28000, 28070 }, { 50000, 50100 }, { 144000, 144150 } };

        public static string tryGetModeFromDescriptionOrFrequency(string description, string frequency)
        {
            if (!string.IsNullOrEmpty(description))
            {
                // Every run of non-alphanumerics becomes one space and the text is padded, so
                // modes match whole words only: "ft8, -10dB" becomes " FT8 10DB " and matches FT8,
                // while "CWOPS" doesn't match CW.
                string d = " " + Regex.Replace(description.ToUpper(), "[^A-Z0-9]+", " ") + " ";
                // When a comment names two modes, the one earlier in modes wins; USB and LSB are
                // both reported as SSB.
                foreach (string m in modes)
                    if (d.IndexOf(" " + m + " ", StringComparison.Ordinal) > -1)
                        return (m == "USB" || m == "LSB") ? "SSB" : m;
            }

            // Parsed with the current culture after PROCKI.ConvDotToDecimalSep; the unit is
            // guessed from the size, so "14.074" (MHz) and "7074000" (Hz) become 14074 and 7074
            // kHz, and any value below 1000 is always read as MHz.
            if (!double.TryParse(PROCKI.ConvDotToDecimalSep((frequency ?? "").Replace(" ", "")), out double f) || f <= 0) return null;
            if (f < 1000) f *= 1000;          // MHz
            else if (f > 1000000) f /= 1000;  // Hz
            // Within ±1.5 kHz of a dial frequency. 3574 kHz is near both 3573 (FT8) and 3575
            // (FT4); FT8 is checked first and wins.
            foreach (double x in ft8) if (Math.Abs(f - x) <= 1.5) return "FT8";
            foreach (double x in ft4) if (Math.Abs(f - x) <= 1.5) return "FT4";
            for (int i = 0; i < cw.GetLength(0); i++)
                if (f >= cw[i, 0] && f <= cw[i, 1]) return "CW";
            // Everything else from 1800 kHz up, above 144150 too, counts as SSB; below 1800 no
            // mode is given.
            if (f >= 1800) return "SSB";
            return null;
        }
    }
}
