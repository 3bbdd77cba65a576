/*
 * Builds per-country QSO statistics from a logbook, grouped either by mode or by band, and stores
 * the chosen bands and modes in the "STATS_Country" config section. The constructor loads those
 * settings or falls back to the template lists. collect walks every log entry, resolves its
 * country, normalizes its mode and band, and drops entries outside the selected bands or modes. It
 * hands the rest to addToCountry, which finds or creates the StatCountry. allModes ends up holding
 * every mode or band name that was counted.
 */
using DorneTo.LOGBOOK.IMPORT_EXPORT;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace DorneTo.LOGBOOK.STATS
{
    public class countryStats
    {
        public List<StatBand> bands = new List<StatBand>();
        public String modes;
        public HashSet<string> allModes = new HashSet<string>();


        private string sect = "STATS_Country";

        /// <summary>
        /// When true every mode is counted; when false a mode must appear in the modes text.
        /// </summary>
        internal bool wszystkieMods = true;

        public List<StatCountry> countries = new List<StatCountry>();



        public countryStats()
        {
            try
            {
                string b = Config.ReadMultiLineValue(sect, "BANDS");
                if (!string.IsNullOrEmpty(b))
                {
                    // The stored value is an XML-serialized list; a failed parse falls into the
                    // empty catch and leaves the default list.
                    bands = (List<StatBand>)PROCKI.XmlToObject(typeof(List<StatBand>), b);
                }
                if (bands == null) bands = new List<StatBand>();
            }
            catch { }

            // With nothing stored, every template band is added as a new StatBand.
            if (bands.Count < 1)
            {
                foreach (var b in template.bands)
                {
                    bands.Add(new StatBand(b, true));
                }
            }

            modes = Config.ReadMultiLineValue(sect, "MODES", modes);
            wszystkieMods = Config.ReadBoolValue(sect, "MODES_ALL", true);
            // Default modes are the template modes, each followed by CRLF; the whole text is then
            // upper-cased and trimmed.
            if (string.IsNullOrEmpty(modes))
            {
                foreach (string md in template.modes)
                {
                    modes = modes + md + "\r\n";
                }
            }
            modes = modes.ToUpper().Trim();
        }
        public void SAVE()
        {
            // Counters are cleared first so only the band list and its settings are written, not
            // the last collected numbers.
            foreach (StatBand b in bands) b.statModes.Clear();
            Config.WriteMultiLineValue(sect, "BANDS", PROCKI.ObjectToXML(bands));
            Config.WriteMultiLineValue(sect, "MODES", modes);
            Config.WriteValue(sect, "MODES_ALL", wszystkieMods);
        }

        /// <summary>
        /// Zliczanie QSO do countries, w parametrze modeFilter mozna wrzucic jakiego: moda albo pasma chce sie obejrzec
        /// </summary>
        internal void collect(LogBook book, int v, string modeFilter = "", bool isModes = true)
        {
            // Rebuilds the statistics from scratch: counters of existing countries are cleared,
            // but the countries stay in the list. A v below zero counts everything. Otherwise only
            // entries whose mode (isModes true) or band (isModes false) equals modeFilter exactly
            // are counted. So the filter must be upper case for modes, and lower case without
            // spaces for bands.
            foreach (var c in countries) c.statModes.Clear();
            allModes.Clear();

            foreach (var ll in book.log)
            {
                string country = ll.theirCountry;
                // The stored country is used only if it is a known country name; otherwise it is
                // looked up from the cleaned call sign.
                if (string.IsNullOrEmpty(country) || !Countries.countryNames.Contains(country))
                    country = Countries.getCountryNameByCallSign(Countries.cleanCallSign(ll.theirCallSign));
                
                country = country.Trim();
                
                if (!string.IsNullOrEmpty(country))
                {
                    
                    if (!string.IsNullOrEmpty(country))
                    {
                        string mode = ll.mode.ToUpper();
                        // Sideband modes turn into an empty string and then SSB below; MFSK, DIG
                        // and DATA-only modes are counted as DIGI, e.g. "USB" gives "SSB" and
                        // "USB-DATA" gives "DIGI".
                        mode = mode.Replace("LSB", "").Replace("USB", "").Replace("MFSK", "DIGI").Trim();
                        if (mode.Equals("DIG")) mode = "DIGI";
                        if (mode.Contains("DATA"))
                        {
                            mode = mode.Replace("DATA", "").Trim().Trim('-').Trim();
                            if (string.IsNullOrWhiteSpace(mode)) mode = "DIGI";
                        }
                        if (mode.StartsWith("UNK")) mode = "UNK.";
                        if (string.IsNullOrWhiteSpace(mode)) mode = "SSB";
                        
                        string band = ll.band;

                        // A band without an "m", such as a bare frequency, is rebuilt from the
                        // entry's frequency. If that does not parse, the band text itself is read
                        // as a frequency. A value that parses in neither is kept as it is.
                        if (string.IsNullOrEmpty(band) || band.IndexOf("m", StringComparison.OrdinalIgnoreCase) < 0)
                        {
                            double freq;
                            if (double.TryParse(PROCKI.ConvDotToDecimalSep(ll.frequency).Replace(" ", "").Trim(), out freq))
                                band = template.frequencyToBand(freq);
                            else
                            {
                                if (double.TryParse(PROCKI.ConvDotToDecimalSep(band).Replace(" ", "").Trim(), out freq))
                                    band = template.frequencyToBand(freq);
                            }
                        }
                        band = band.ToLower().Replace(" ","").Trim();
                        // modes.Contains is a substring test on the whole multi-line text, so a
                        // mode is accepted if it appears anywhere in it.
                        if (wszystkieMods || modes.Contains(mode.ToUpper()))
                        {

                            // The band must match, ignoring case, one of the bands marked isUsed;
                            // otherwise the entry is skipped in both grouping modes.
                            bool banduse = false;
                            foreach (StatBand stb in bands)
                            {
                                if (stb.isUsed)
                                {
                                    if (stb.band.Equals(band, StringComparison.OrdinalIgnoreCase))
                                    {
                                        banduse = true;
                                        break;
                                    }
                                }
                            }
                            if (banduse)
                            {

                                if (isModes)
                                {
                                    if (v < 0 || modeFilter.Equals(mode))
                                    {
                                        // allModes is a set, so adding only when a counter is new
                                        // still collects each name once.
                                        if (addToCountry(country, mode)) allModes.Add(mode);
                                    }
                                }
                                else
                                {
                                    // Entries whose band stayed empty are not counted when
                                    // grouping by band.
                                    if(!string.IsNullOrWhiteSpace(band))
                                    { 
                                        if (v < 0 || modeFilter.Equals(band))
                                        {
                                            if (addToCountry(country, band)) allModes.Add(band);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Country names match ignoring case, and the first QSO for a country creates its entry.
        /// The result tells whether the name was new for that country.
        /// </summary>
        private bool addToCountry(string country, string mode)
        {
            foreach (StatCountry sr in countries)
            {
                if (sr.country.Equals(country, StringComparison.OrdinalIgnoreCase))
                    return sr.addToMode(mode);
            }
            var a = new StatCountry(country);

            bool added = a.addToMode(mode);

            countries.Add(a);
            return added;
        }

    }
}
