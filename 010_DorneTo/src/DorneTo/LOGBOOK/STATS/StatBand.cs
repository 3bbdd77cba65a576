using System.Collections.Generic;
using System.Xml.Serialization;

namespace DorneTo.LOGBOOK.STATS
{
    /// <summary>
    /// A band of the country statistics: whether it is counted (kept as XML in STATS_Country/BANDS)
    /// and, while counting, its QSOs by mode.
    /// </summary>
    public class StatBand
    {
        public string band = "";
        public bool isUsed = true;
        [XmlIgnore]
        public List<StatMode> statModes = new List<StatMode>();

        public StatBand() { }

        public StatBand(string band, bool isUsed)
        {
            this.band = band;
            this.isUsed = isUsed;
        }
    }

    /// <summary>
    /// The QSO count of one mode (or band) of a country; made at its first QSO.
    /// </summary>
    public class StatMode
    {
        public string modeName = "";
        public int QSO = 1;

        public StatMode() { }

        public StatMode(string modeName)
        {
            this.modeName = modeName;
        }
    }
}
