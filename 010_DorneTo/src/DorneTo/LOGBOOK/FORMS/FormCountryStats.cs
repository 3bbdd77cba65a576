using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DorneTo.LOGBOOK.STATS;

namespace DorneTo.LOGBOOK
{
    /// <summary>
    /// The logbook's QSOs by country: one column per mode (or per band), the total first. The
    /// list above the grid limits the count to one mode or band.
    /// </summary>
    public class FormCountryStats : BaseForm
    {
        private readonly global::LOGBOOK.FormLOGS fLogs;
        private readonly bool byModes;
        private readonly countryStats stats = new countryStats();
        private readonly DataGridView grid = new DataGridView();
        private readonly ComboBox comboFilter = new ComboBox();

        public FormCountryStats(global::LOGBOOK.FormLOGS fLogs, bool byModes)
        {
            this.fLogs = fLogs;
            this.byModes = byModes;
            Name = byModes ? "FormCountryStats" : "FormBandStats";
            Text = byModes ? "Countries by mode" : "Countries by band";
            ClientSize = new Size(560, 420);
            comboFilter.Dock = DockStyle.Top;
            comboFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            comboFilter.SelectedIndexChanged += (s, e) => fill();
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            Controls.Add(grid);
            // The grid is added before the list because docking runs from the last added control.
            // The list takes its top strip first and the grid fills what remains.
            Controls.Add(comboFilter);
            LANG.Lang.setLanguage(this, null);
            // The grid is not filled here. refreshStats sets SelectedIndex, and
            // SelectedIndexChanged calls fill.
            refreshStats();
        }

        /// <summary>
        /// Counts the logbook again and refills the filter list with the modes (or bands) found.
        /// </summary>
        public void refreshStats()
        {
            // Collects with no filter, so allModes holds every mode (or band) for the list,
            // whatever is selected.
            stats.collect(fLogs.book, -1, "", byModes);
            // The choice is kept by its text, and "All" as "". If that entry is gone after
            // recounting, selection falls back to "All".
            string sel = comboFilter.SelectedIndex > 0 ? comboFilter.Text : "";
            comboFilter.Items.Clear();
            comboFilter.Items.Add(LANG.Lang.getText(this, "All", "All"));
            foreach (string m in stats.allModes.OrderBy(x => x)) comboFilter.Items.Add(m);
            int i = comboFilter.Items.IndexOf(sel);
            comboFilter.SelectedIndex = i > 0 ? i : 0;
        }

        private void fill()
        {
            string filter = comboFilter.SelectedIndex > 0 ? comboFilter.Text : "";
            // Counts again with the chosen filter, overwriting stats. The columns below come from
            // this second count.
            stats.collect(fLogs.book, filter == "" ? -1 : 1, filter, byModes);
            var keys = stats.allModes.OrderBy(x => x).ToList();
            grid.Rows.Clear();
            grid.Columns.Clear();
            grid.Columns.Add("country", LANG.Lang.getText(this, "Country", "Country"));
            grid.Columns.Add("total", LANG.Lang.getText(this, "Total", "Total"));
            foreach (string k in keys) grid.Columns.Add("m_" + k, k);
            // Countries whose total is an empty string get no row.
            foreach (StatCountry c in stats.countries.Where(x => x.getTotal() != "").OrderBy(x => x.country))
            {
                object[] row = new object[keys.Count + 2];
                row[0] = c.country;
                row[1] = c.getTotal();
                for (int k = 0; k < keys.Count; k++)
                {
                    StatMode m = c.statModes.FirstOrDefault(x => x.modeName == keys[k]);
                    // A country with no QSO in this mode gets an empty cell rather than 0.
                    row[k + 2] = m == null ? "" : m.QSO.ToString();
                }
                grid.Rows.Add(row);
            }
        }
    }
}
