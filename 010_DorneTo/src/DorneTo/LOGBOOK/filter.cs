/*
 * Holds one filter's settings: the raw text and its prepared values, arrays of match modes and AND
 * flags, negation, case sensitivity, and two date strings.
 */
namespace DorneTo.LOGBOOK
{
    public class filter
    {
        public string rawFilterValue;
        public string[] preparedFilterValues;
        public bool isChecked = false;
        public bool isUsed = false;
        public bool caseSensitive = false;
        public filterMatching[] match = new filterMatching[] { filterMatching.CONTAINS };
        public bool neg = false;
        public bool[] AND = new bool[1];
        public string date1 = "";
        public string date2 = "";
    }
}
