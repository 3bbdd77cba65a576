using System;

namespace DorneTo.LOGBOOK.CLASSES
{
    /// <summary>
    /// eQSL ids: the DateTime ticks of the card's making, written in base 36 (0-9, A-Z).
    /// </summary>
    public static class Base36Converter
    {
        private const string digits = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        public static string ToBase36(long value)
        {
            if (value <= 0) return "0";
            string s = "";
            while (value > 0) { s = digits[(int)(value % 36)] + s; value /= 36; }
            return s;
        }

        /// <summary>
        /// -1 for text that isn't base 36 or doesn't fit a long.
        /// </summary>
        public static long FromBase36(string text)
        {
            long v = 0;
            try
            {
                foreach (char c in text.Trim().ToUpperInvariant())
                {
                    int d = digits.IndexOf(c);
                    if (d < 0) return -1;
                    v = checked(v * 36 + d);
                }
            }
            catch (OverflowException) { return -1; }
            return v;
        }
    }
}
