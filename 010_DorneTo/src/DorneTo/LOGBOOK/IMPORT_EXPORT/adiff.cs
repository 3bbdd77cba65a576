using System;
using System.Collections.Generic;
using System.IO;

namespace DorneTo.LOGBOOK.IMPORT_EXPORT
{
    /// <summary>
    /// Reads an ADIF file: an optional header ended by &lt;EOH&gt;, then records of
    /// &lt;NAME:length[:type]&gt;value fields, each record ended by &lt;EOR&gt;.
    /// </summary>
    public class adiff
    {
        public enum FrequencyType { Hz, kHz, MHz }

        public List<Dictionary<string, string>> records = new List<Dictionary<string, string>>();
        public string lastError = "";

        /// <summary>
        /// False, with lastError, when the file can't be read or isn't ADIF: a tag without its
        /// length, a length running past the end of the file, or no record at all.
        /// </summary>
        public bool LOAD(string fileName)
        {
            try { return PARSE(File.ReadAllText(fileName)); }
            catch (Exception ex) { lastError = ex.Message; return false; }
        }

        public bool PARSE(string text)
        {
            records.Clear();
            lastError = "";
            // The header, with its own fields, runs to <EOH>; a file without one starts with a record.
            int eoh = text.IndexOf("<EOH>", StringComparison.OrdinalIgnoreCase);
            int pos = eoh > -1 ? eoh + 5 : 0;
            Dictionary<string, string> rec = new Dictionary<string, string>();
            while (true)
            {
                int lt = text.IndexOf('<', pos);
                if (lt < 0) break;
                int gt = text.IndexOf('>', lt);
                if (gt < 0) return error(LANG.Lang.getText("FormImport", "badTag", "Bad ADIF file: tag not closed at position {0}"), lt);
                string[] tag = text.Substring(lt + 1, gt - lt - 1).Split(':');
                string name = tag[0].Trim().ToUpper();
                pos = gt + 1;
                if (name == "EOR")
                {
                    if (rec.Count > 0) records.Add(rec);
                    rec = new Dictionary<string, string>();
                    continue;
                }
                if (name == "EOH") continue;
                if (tag.Length < 2 || !int.TryParse(tag[1].Trim(), out int len) || len < 0)
                    return error(LANG.Lang.getText("FormImport", "badLength", "Bad ADIF file: field without length at position {0}"), lt);
                if (pos + len > text.Length)
                    return error(LANG.Lang.getText("FormImport", "badValue", "Bad ADIF file: field value past the end of file at position {0}"), lt);
                rec[name] = text.Substring(pos, len);
                pos += len;
            }
            if (records.Count == 0)
                return error(LANG.Lang.getText("FormImport", "noRecords", "Bad ADIF file: no QSO records (<EOR>) found"), 0);
            return true;
        }

        private bool error(string text, int position)
        {
            lastError = string.Format(text, position);
            records.Clear();
            return false;
        }
    }
}
