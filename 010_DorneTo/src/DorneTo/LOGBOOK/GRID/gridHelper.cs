using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DorneTo.LOGBOOK
{
    public enum gridSortOrder { NONE, ASC, DESC }

    /// <summary>
    /// One row of the logbook window's virtual grid: the 14 cell texts (s[0] is the QSO ID or "").
    /// </summary>
    public class gridItems
    {
        static int counter = 0;
        public string[] s = new string[14];
        /// <summary>
        /// The order in which the rows were filled, used when no sort is set.
        /// </summary>
        public int nr;

        public void fill(string s0, string s1, string s2, string s3, string s4, string s5, string s6, string s7, string s8, string s9, string s10, string s11, string s12, string s13)
        {
            s = new string[] { s0, s1, s2, s3, s4, s5, s6, s7, s8, s9, s10, s11, s12, s13 };
            nr = ++counter;
        }
    }

    public class gridSort
    {
        public int columnIndex = -1;
        public gridSortOrder sortOrder = gridSortOrder.NONE;
    }

    /// <summary>
    /// The rows of the logbook window's grid and the sort chosen for each of its lists (the
    /// index of clusterList), kept in the config section GRID_SORTS.
    /// </summary>
    public class gridHelper : IDisposable
    {
        const string sect = "GRID_SORTS";
        public List<gridItems> rows = new List<gridItems>();
        public gridSort[] sorts;

        public gridHelper(int lists)
        {
            sorts = new gridSort[lists];
            for (int i = 0; i < lists; i++)
            {
                sorts[i] = new gridSort();
                string[] v = Config.ReadValue(sect, "sort" + i, "").Split(';');
                if (v.Length == 2 && int.TryParse(v[0], out int c) && int.TryParse(v[1], out int o))
                {
                    sorts[i].columnIndex = c;
                    sorts[i].sortOrder = (gridSortOrder)o;
                }
            }
        }

        private void save(int list)
        {
            Config.WriteValue(sect, "sort" + list, sorts[list].columnIndex + ";" + (int)sorts[list].sortOrder);
        }

        public void setDefaultSorts()
        {
            for (int i = 0; i < sorts.Length; i++)
            {
                sorts[i].columnIndex = -1;
                sorts[i].sortOrder = gridSortOrder.NONE;
                save(i);
            }
        }

        /// <summary>
        /// A click on a column header: ascending, then descending, then no sort.
        /// </summary>
        public void nextSort(int list, int column)
        {
            if (list < 0 || list >= sorts.Length) return;
            gridSort g = sorts[list];
            if (g.columnIndex != column) { g.columnIndex = column; g.sortOrder = gridSortOrder.ASC; }
            else if (g.sortOrder == gridSortOrder.ASC) g.sortOrder = gridSortOrder.DESC;
            else if (g.sortOrder == gridSortOrder.DESC) { g.sortOrder = gridSortOrder.NONE; g.columnIndex = -1; }
            else g.sortOrder = gridSortOrder.ASC;
            save(list);
        }

        /// <summary>
        /// Sorts the rows by the list's sort (numbers as numbers) and repaints the grid.
        /// </summary>
        public void updateSort(int list, DataGridView grid)
        {
            if (list < 0 || list >= sorts.Length || rows == null) return;
            gridSort g = sorts[list];
            int c = g.columnIndex;
            if (g.sortOrder == gridSortOrder.NONE || c < 0 || c >= 14)
                rows = rows.OrderBy(r => r.nr).ToList();
            else if (g.sortOrder == gridSortOrder.ASC)
                rows = rows.OrderBy(r => r.s[c] ?? "", comparer).ThenBy(r => r.nr).ToList();
            else
                rows = rows.OrderByDescending(r => r.s[c] ?? "", comparer).ThenBy(r => r.nr).ToList();
            grid?.Invalidate();
        }

        static readonly IComparer<string> comparer = Comparer<string>.Create((a, b) =>
        {
            if (double.TryParse(a.Replace(" ", ""), NumberStyles.Float, CultureInfo.InvariantCulture, out double x)
                && double.TryParse(b.Replace(" ", ""), NumberStyles.Float, CultureInfo.InvariantCulture, out double y))
                return x.CompareTo(y);
            return string.Compare(a, b, StringComparison.OrdinalIgnoreCase);
        });

        public void Dispose()
        {
            rows.Clear();
        }
    }
}
