using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace DorneTo.LOGBOOK.IMPORT_EXPORT
{
    /// <summary>
    /// Export templates. A template is ADIF-like text whose tags carry no length, e.g.
    /// "&lt;CALL&gt;#CALL# &lt;BAND&gt;#BAND# &lt;EOR&gt;". fillItem puts one QSO's values in place of the
    /// #TOKENS#; for ADIF it then writes each tag with its length and drops the empty ones.
    /// </summary>
    public class template
    {
        public static readonly List<string> bands = new List<string> { "160m", "80m", "60m", "40m", "30m", "20m", "17m", "15m", "12m", "10m", "6m", "4m", "2m", "70cm", "23cm" };
        public static readonly List<string> modes = new List<string> { "SSB", "CW", "AM", "FM", "RTTY", "FT8", "SSTV", "C4FM", "JS8", "FT4", "FT2", "PSK31", "DigitalVoice", "DSTAR", "Other" };

        // Band edges in kHz, in the order of bands.
        private static readonly double[,] edges = { { 1800, 2000 }, { 3500, 4000 }, { 5060, 5450 }, { 7000, 7300 }, { 10100, 10150 }, { 14000, 14350 }, { 18068, 18168 }, { 21000, 21450 }, { 24890, 24990 }, { 28000, 29700 }, { 50000, 54000 }, { 70000, 71000 }, { 144000, 148000 }, { 420000, 450000 }, { 1240000, 1300000 } };

        public string adiffSTANDARD = "<QSO_DATE>#DATE# <TIME_ON>#TIME# <CALL>#CALL# <BAND>#BAND# <MODE>#MODE# <FREQ>#FREQ# <RST_SENT>#RST_SENT# <RST_RCVD>#RST_RCVD# " +
            "<NAME>#NAME# <QTH>#QTH# <COUNTRY>#COUNTRY# <GRIDSQUARE>#GRID# <EMAIL>#EMAIL# <COMMENT>#COMMENT# <POTA_REF>#PARK# <SOTA_REF>#SUMMIT# <WWFF_REF>#REF# <ARRL_SECT>#SECT# " +
            "<STATION_CALLSIGN>#MY_CALL# <MY_GRIDSQUARE>#MY_GRID# <TX_PWR>#POWER# <MY_POTA_REF>#MY_PARK# <MY_SOTA_REF>#MY_SUMMIT# <MY_WWFF_REF>#MY_REF# <MY_ARRL_SECT>#MY_SECT# <NOTES>#MY_COMMENT# " +
            "<CONTEST_ID>#CONTEST# <QRZCOM_QSO_UPLOAD_STATUS>#QRZ_SENT# <LOTW_QSL_SENT>#LOTW_SENT# <HRDLOG_QSO_UPLOAD_STATUS>#HRD_SENT# <CLUBLOG_QSO_UPLOAD_STATUS>#CLUB_SENT# <EQSL_QSL_SENT>#EMAIL_SENT# <APP_DORNETO_EQSLID>#EQSLID# <EOR>";

        public string adiffMINI = "<QSO_DATE>#DATE# <TIME_ON>#TIME# <CALL>#CALL# <BAND>#BAND# <MODE>#MODE# <FREQ>#FREQ# <RST_SENT>#RST_SENT# <RST_RCVD>#RST_RCVD# <STATION_CALLSIGN>#MY_CALL# <EOR>";

        /// <summary>
        /// Band of a frequency in kHz; values under 1000 are read as MHz and over 10 000 000 as Hz.
        /// "" when outside every band.
        /// </summary>
        public static string frequencyToBand(double f)
        {
            if (f <= 0) return "";
            if (f < 1000) f *= 1000;
            else if (f > 10000000) f /= 1000;
            for (int i = 0; i < bands.Count; i++)
                if (f >= edges[i, 0] && f <= edges[i, 1]) return bands[i];
            return "";
        }

        public static string frequencyToBand(string f)
        {
            return frequencyToBand(toDouble(f));
        }

        internal static double toDouble(string s)
        {
            double.TryParse((s ?? "").Replace(" ", "").Replace(',', '.').Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double d);
            return d;
        }

        /// <summary>
        /// One QSO in the template. adif writes the tags as ADIF ("&lt;CALL:5&gt;SP9XX"), leaving out
        /// empty fields; timeInUTC tells whether the QSO time is UTC already (ADIF times are UTC).
        /// The frequency, kept in kHz, is written in the unit asked for.
        /// </summary>
        public string fillItem(string tpl, LogBook.logElement qso, bool adif, bool timeInUTC, adiff.FrequencyType ft, string contest)
        {
            DateTime d = qso.date;
            if (!timeInUTC && qso.dateIsValid) d = d.ToUniversalTime();
            double khz = toDouble(qso.frequency);
            string freq = "";
            if (khz > 0)
            {
                double v = ft == adiff.FrequencyType.MHz ? khz / 1000 : ft == adiff.FrequencyType.Hz ? khz * 1000 : khz;
                freq = v.ToString("0.######", CultureInfo.InvariantCulture);
            }
            string band = string.IsNullOrEmpty(qso.band) ? frequencyToBand(khz) : qso.band;
            Dictionary<string, string> v2 = new Dictionary<string, string>
            {
                { "DATE", qso.dateIsValid ? d.ToString("yyyyMMdd", CultureInfo.InvariantCulture) : "" },
                { "TIME", qso.dateIsValid ? d.ToString("HHmmss", CultureInfo.InvariantCulture) : "" },
                { "CALL", qso.theirCallSign }, { "BAND", (band ?? "").ToUpper() }, { "MODE", qso.mode }, { "FREQ", freq },
                { "RST_SENT", qso.rstSend }, { "RST_RCVD", qso.rstRec }, { "NAME", qso.theirName }, { "QTH", qso.theirQTH },
                { "COUNTRY", qso.theirCountry }, { "GRID", qso.theirGrid }, { "EMAIL", qso.email }, { "COMMENT", qso.theirComments },
                { "PARK", qso.theirPark }, { "SUMMIT", qso.theirSummit }, { "REF", qso.theirRef }, { "SECT", qso.theirSect },
                { "MY_CALL", qso.myCallSign }, { "MY_GRID", qso.myGrid }, { "POWER", qso.power }, { "MY_PARK", qso.myPark },
                { "MY_SUMMIT", qso.mySummit }, { "MY_REF", qso.myRef }, { "MY_SECT", qso.mySection }, { "MY_COMMENT", qso.myComments },
                { "CONTEST", contest }, { "QRZ_SENT", qso.sendedToQRZ ? "Y" : "N" }, { "LOTW_SENT", qso.sendedToLOTW ? "Y" : "N" },
                { "HRD_SENT", qso.sendedToHRD ? "Y" : "N" }, { "CLUB_SENT", qso.sendedToClub ? "Y" : "N" }, { "EMAIL_SENT", qso.sendedViaEmail ? "Y" : "N" },
                { "EQSLID", qso.eQSLid },
            };
            string s = Regex.Replace(tpl, "#([A-Z_]+)#", m => v2.TryGetValue(m.Groups[1].Value, out string x) ? (x ?? "").Replace("\r", " ").Replace("\n", " ").Trim() : m.Value);
            if (!adif) return s;
            StringBuilder sb = new StringBuilder();
            foreach (Match m in Regex.Matches(s, "<([A-Za-z0-9_]+)>([^<]*)"))
            {
                string name = m.Groups[1].Value, val = m.Groups[2].Value.Trim();
                if (name.Equals("EOR", StringComparison.OrdinalIgnoreCase)) sb.Append("<EOR>\r\n");
                else if (val.Length > 0) sb.Append("<" + name + ":" + val.Length + ">" + val + " ");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Fills the QSO from one ADIF record's fields (names in upper case), the reverse of
        /// fillItem with adiffSTANDARD. A frequency in MHz is kept in kHz, as the logbook holds it.
        /// </summary>
        public static LogBook.logElement fillItem(Dictionary<string, string> rec, bool timeInUTC)
        {
            string g(string k) => rec.TryGetValue(k, out string x) ? x.Trim() : "";
            DateTime dt = DateTime.MinValue;
            string date = g("QSO_DATE"), time = g("TIME_ON").PadRight(6, '0');
            if (date.Length == 8 && DateTime.TryParseExact(date + time.Substring(0, 6), "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out dt))
            {
                if (!timeInUTC) dt = dt.ToLocalTime();
            }
            double mhz = toDouble(g("FREQ"));
            string freq = mhz > 0 ? global::LOGBOOK.FormLOGS.frequencyToNiceString(mhz * 1000) : "";
            string band = g("BAND").ToLower();
            if (band.Length == 0 && mhz > 0) band = frequencyToBand(mhz * 1000);
            string[] v = new string[] { dt == DateTime.MinValue ? "" : PROCKI.DateTimeToStr(dt), g("CALL").ToUpper(), g("RST_SENT"), g("RST_RCVD"),
                g("POTA_REF"), g("SOTA_REF"), g("WWFF_REF"), g("ARRL_SECT"),
                g("NAME"), g("COUNTRY"), g("COMMENT"), (g("STATION_CALLSIGN").Length > 0 ? g("STATION_CALLSIGN") : g("OPERATOR")).ToUpper(),
                freq, band, g("MODE"), g("TX_PWR"),
                g("MY_POTA_REF"), g("MY_SOTA_REF"), g("MY_WWFF_REF"), g("MY_ARRL_SECT"),
                g("NOTES"), g("MY_GRIDSQUARE"), g("GRIDSQUARE"), g("EMAIL"),
                "F", "F", "F", g("QTH"), "" };
            LogBook.logElement el = new LogBook.logElement(v);
            el.sendedToQRZ = g("QRZCOM_QSO_UPLOAD_STATUS") == "Y";
            el.sendedToLOTW = g("LOTW_QSL_SENT") == "Y";
            el.sendedToHRD = g("HRDLOG_QSO_UPLOAD_STATUS") == "Y";
            el.sendedToClub = g("CLUBLOG_QSO_UPLOAD_STATUS") == "Y";
            el.sendedViaEmail = g("EQSL_QSL_SENT") == "Y";
            el.eQSLid = g("APP_DORNETO_EQSLID");
            return el;
        }
    }
}
