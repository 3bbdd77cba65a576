using System.Collections.Generic;
using System.Text;

namespace DorneTo.LOGBOOK
{
    /// <summary>
    /// Spells call signs and references in the ITU phonetic alphabet, for the tooltips of the
    /// logbook window.
    /// </summary>
    public static class speeling
    {
        static readonly Dictionary<char, string> words = new Dictionary<char, string>
        {
            {'A',"Alfa"},{'B',"Bravo"},{'C',"Charlie"},{'D',"Delta"},{'E',"Echo"},{'F',"Foxtrot"},{'G',"Golf"},{'H',"Hotel"},
            {'I',"India"},{'J',"Juliett"},{'K',"Kilo"},{'L',"Lima"},{'M',"Mike"},{'N',"November"},{'O',"Oscar"},{'P',"Papa"},
            {'Q',"Quebec"},{'R',"Romeo"},{'S',"Sierra"},{'T',"Tango"},{'U',"Uniform"},{'V',"Victor"},{'W',"Whiskey"},{'X',"X-ray"},
            {'Y',"Yankee"},{'Z',"Zulu"},{'0',"Zero"},{'1',"One"},{'2',"Two"},{'3',"Three"},{'4',"Four"},{'5',"Five"},
            {'6',"Six"},{'7',"Seven"},{'8',"Eight"},{'9',"Nine"},{'/',"Stroke"},{'-',"Dash"},{',',"/"}
        };

        public static string callsignToSpeling(string callSign)
        {
            return fieldToSpeling(callSign, "");
        }

        /// <summary>
        /// "SP9ABC" gives "Sierra Papa Nine Alfa Bravo Charlie"; prefix goes first.
        /// </summary>
        public static string fieldToSpeling(string text, string prefix)
        {
            if (string.IsNullOrWhiteSpace(text)) return "";
            StringBuilder sb = new StringBuilder(prefix ?? "");
            foreach (char c in text.Trim().ToUpperInvariant())
            {
                if (!words.TryGetValue(c, out string w)) continue;
                if (sb.Length > 0) sb.Append(' ');
                sb.Append(w);
            }
            return sb.ToString();
        }
    }
}
