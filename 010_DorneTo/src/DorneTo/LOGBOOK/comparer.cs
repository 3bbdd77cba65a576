/*
 * Holds the subf string with a combine type picked from one operator character.
 */
namespace DorneTo.LOGBOOK
{
    public class comparer
    {
        private string subf;
        private cType typ = cType.NONE;
        private string filtr = "";
        private bool rvalue = false;
        public comparer(string subf, char v)
        {
            this.subf = subf;
            // Characters other than '&' and '|' leave typ as NONE.
            if (v == '&') typ = cType.AND;
            if (v == '|') typ = cType.OR;
        }
    }
    public enum cType { AND, OR, NONE}
}
