/*
 * Keeps, for one country, a list of StatMode counters keyed by a mode or band name. addToMode
 * either appends a new counter or raises the QSO count of the matching one. getTotal adds the
 * counts up and gives an empty string instead of "0".
 */
using DorneTo.LOGBOOK.IMPORT_EXPORT;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace DorneTo.LOGBOOK.STATS
{
    public class StatCountry
    {
        public string country;
        public List<StatMode> statModes = new List<StatMode>();

        public StatCountry() { }
        public StatCountry(string country)
        {
            this.country = country;
        }
        public string getTotal()
        {
            int a = 0;
            foreach (StatMode sm in statModes) a = a + sm.QSO;
            if (a > 0) return a.ToString(); else return "";
        }

        /// <summary>
        /// Returns true only when a new name is appended. For a known name the lookup itself
        /// increments QSO, and false comes back.
        /// </summary>
        internal bool addToMode(string mode)
        {
            if (statModes.Count < 1 || !isInStatstatModes(mode))
            {
                statModes.Add(new StatMode(mode));
                return true;
            }
            return false;
        }
        private bool isInStatstatModes(string mode)
        {
            for (int t = 0; t < statModes.Count; t++)
            {
                if (statModes[t].modeName.Equals(mode))
                {
                    statModes[t].QSO++;
                    return true;
                }
            }
            return false;
        }
    }
}
