using System;
using System.Collections.Generic;
using System.Globalization;

namespace DorneTo.LOGBOOK
{
    public enum filterMatching { CONTAINS, EQUALS, STARTS_WITH, ENDS_WITH }

    /// <summary>
    /// The grid filter of the logbook window: one filter record a column of isFiltered (call,
    /// frequency, band, mode, their reference, my reference, name, country, date). Within a record
    /// the values separated by "," are alternatives; all used records must match. Kept in the
    /// config section FILTER.
    /// </summary>
    public class filtered
    {
        /// <summary>
        /// DATE is the index of date in the argument order of isFiltered. The array in isFiltered
        /// must list its values in the order of filters.
        /// </summary>
        public const int FIELDS = 9, DATE = 8;
        const string sect = "FILTER";

        public filter[] filters = new filter[FIELDS];
        public bool filterON = false;
        public bool isWorkingBefore = false;
        public bool haveError = false;
        public Exception lastError = null;

        public filtered()
        {
            LOAD();
        }

        public void LOAD()
        {
            for (int i = 0; i < FIELDS; i++)
            {
                filter f = new filter();
                f.rawFilterValue = Config.ReadValue(sect, "value" + i, "");
                f.isChecked = Config.ReadBoolValue(sect, "checked" + i, false);
                f.caseSensitive = Config.ReadBoolValue(sect, "caseSensitive" + i, false);
                f.neg = Config.ReadBoolValue(sect, "neg" + i, false);
                f.match = new filterMatching[] { (filterMatching)Config.ReadIntValue(sect, "match" + i, 0) };
                f.date1 = Config.ReadValue(sect, "date1_" + i, "");
                f.date2 = Config.ReadValue(sect, "date2_" + i, "");
                filters[i] = f;
            }
        }

        public void SAVE()
        {
            for (int i = 0; i < FIELDS; i++)
            {
                filter f = filters[i];
                Config.WriteValue(sect, "value" + i, f.rawFilterValue ?? "");
                Config.WriteValue(sect, "checked" + i, f.isChecked);
                Config.WriteValue(sect, "caseSensitive" + i, f.caseSensitive);
                Config.WriteValue(sect, "neg" + i, f.neg);
                // Only match[0] is saved and used, so match must hold at least one element.
                Config.WriteValue(sect, "match" + i, (int)f.match[0]);
                Config.WriteValue(sect, "date1_" + i, f.date1 ?? "");
                Config.WriteValue(sect, "date2_" + i, f.date2 ?? "");
            }
        }

        private static bool hasValue(filter f, int i)
        {
            // A date filter counts as set with only date1 or date2 and no typed text.
            return !string.IsNullOrWhiteSpace(f.rawFilterValue) || (i == DATE && (!string.IsNullOrWhiteSpace(f.date1) || !string.IsNullOrWhiteSpace(f.date2)));
        }

        public bool isSomeFilterOn()
        {
            for (int i = 0; i < FIELDS; i++)
                if (filters[i].isChecked && hasValue(filters[i], i)) return true;
            return false;
        }

        public bool isON()
        {
            // Both are needed: the master switch, and at least one checked filter that has a
            // value.
            return filterON && isSomeFilterOn();
        }

        public void prepareFilters()
        {
            haveError = false;
            lastError = null;
            for (int i = 0; i < FIELDS; i++)
            {
                filter f = filters[i];
                // isFiltered reads only isUsed and preparedFilterValues. Run this after LOAD,
                // workingBefore or any edit, or the old state is matched.
                f.isUsed = f.isChecked && hasValue(f, i);
                List<string> vals = new List<string>();
                foreach (string v in (f.rawFilterValue ?? "").Split(','))
                    if (!string.IsNullOrWhiteSpace(v)) vals.Add(f.caseSensitive ? v.Trim() : v.Trim().ToUpperInvariant());
                f.preparedFilterValues = vals.ToArray();
            }
        }

        /// <summary>
        /// True when the row passes every used filter; a value of null passes the filters of its
        /// column.
        /// </summary>
        public bool isFiltered(object call, object frequency, object band, object mode, object theirRef, object myRef, object name, object country, object date)
        {
            try
            {
                object[] v = { call, frequency, band, mode, theirRef, myRef, name, country, date };
                for (int i = 0; i < FIELDS; i++)
                {
                    filter f = filters[i];
                    // A null cell passes its column.
                    if (!f.isUsed || v[i] == null) continue;
                    bool ok = i == DATE ? dateMatches(f, v[i]) : textMatches(f, asText(v[i]));
                    // neg inverts the whole column result, including the date range.
                    if (f.neg) ok = !ok;
                    if (!ok) return false;
                }
            }
            catch (Exception ex)
            {
                // On an exception the row is shown, not hidden, and the error is kept for the
                // caller.
                haveError = true;
                lastError = ex;
            }
            return true;
        }

        private static string asText(object o)
        {
            if (o is DateTime) return PROCKI.DateTimeToStr((DateTime)o);
            // Invariant culture makes numbers such as frequencies use "." whatever the user's
            // locale.
            return Convert.ToString(o, CultureInfo.InvariantCulture) ?? "";
        }

        private static bool textMatches(filter f, string s)
        {
            // With no typed values only the date range decides, so the row passes here.
            if (f.preparedFilterValues == null || f.preparedFilterValues.Length == 0) return true;
            if (!f.caseSensitive) s = s.ToUpperInvariant();
            s = s.Trim();
            foreach (string p in f.preparedFilterValues)
            {
                switch (f.match[0])
                {
                    case filterMatching.EQUALS: if (s == p) return true; break;
                    case filterMatching.STARTS_WITH: if (s.StartsWith(p, StringComparison.Ordinal)) return true; break;
                    case filterMatching.ENDS_WITH: if (s.EndsWith(p, StringComparison.Ordinal)) return true; break;
                    // CONTAINS and any unknown number read from config land here.
                    default: if (s.IndexOf(p, StringComparison.Ordinal) > -1) return true; break;
                }
            }
            return false;
        }

        /// <summary>
        /// The date lies from date1 to date2 (either may be empty, a date alone means the whole
        /// day), and its text matches the typed values.
        /// </summary>
        private static bool dateMatches(filter f, object o)
        {
            string s = asText(o);
            DateTime d;
            if (o is DateTime) d = (DateTime)o;
            else if (!DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)
                && !DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) d = DateTime.MinValue;
            DateTime from, to;
            if (!string.IsNullOrWhiteSpace(f.date1) && DateTime.TryParse(f.date1, CultureInfo.InvariantCulture, DateTimeStyles.None, out from) && d < from) return false;
            if (!string.IsNullOrWhiteSpace(f.date2) && DateTime.TryParse(f.date2, CultureInfo.InvariantCulture, DateTimeStyles.None, out to))
            {
                // A date2 with no time, ten characters or fewer, is moved to the last tick of that
                // day so the whole day is included. A date1 or date2 that fails to parse sets no
                // bound.
                if (to.TimeOfDay == TimeSpan.Zero && f.date2.Trim().Length <= 10) to = to.AddDays(1).AddTicks(-1);
                if (d > to) return false;
            }
            return textMatches(f, s);
        }

        /// <summary>
        /// Shows only the QSOs with this call (any prefix or suffix).
        /// </summary>
        public void workingBefore(string callSign)
        {
            isWorkingBefore = true;
            // This replaces the filters in memory, so a later SAVE overwrites the stored ones.
            // prepareFilters is not called here.
            for (int i = 0; i < FIELDS; i++) filters[i] = new filter();
            filters[0].isChecked = true;
            filters[0].rawFilterValue = LogBook.cleanCallSign(callSign);
            filters[0].match = new filterMatching[] { filterMatching.CONTAINS };
        }
    }
}
