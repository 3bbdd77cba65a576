using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DorneTo.LOGBOOK.MAP
{
    /// <summary>
    /// The short info of my and their reference side by side (texts from showPotaSotaInfo), with
    /// a button that puts both on the map.
    /// </summary>
    public class FormShortPotaInfo : BaseForm
    {
        private readonly global::LOGBOOK.FormLOGS fLogs;
        private readonly ProgramFieldName program;
        private readonly bool custom;
        private readonly sotaSummit s1, s2;
        private readonly customField c1, c2;
        private readonly wwFloraFaunaField w1, w2;

        /// <summary>
        /// Only the pair matching custom or program is read by the map button; s1, c1 and w1 are
        /// mine, s2, c2 and w2 theirs.
        /// </summary>
        public FormShortPotaInfo(global::LOGBOOK.FormLOGS fLogs, string myText, string theirText, ProgramFieldName program, bool custom,
            sotaSummit s1, sotaSummit s2, customField c1, customField c2, wwFloraFaunaField w1, wwFloraFaunaField w2)
        {
            this.fLogs = fLogs; this.program = program; this.custom = custom;
            this.s1 = s1; this.s2 = s2; this.c1 = c1; this.c2 = c2; this.w1 = w1; this.w2 = w2;
            Name = "FormShortPotaInfo";
            Text = program.ToString();
            ClientSize = new Size(900, 420);
            StartPosition = FormStartPosition.CenterParent;
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 1 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            table.Controls.Add(textBox(myText), 0, 0);
            table.Controls.Add(textBox(theirText), 1, 0);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            var ok = new Button { Name = "buttonOK", Text = "OK", DialogResult = DialogResult.OK, AutoSize = true };
            var mapButton = new Button { Name = "buttonMap", Text = "Map", AutoSize = true };
            mapButton.Click += buttonMap_Click;
            buttons.Controls.Add(ok);
            buttons.Controls.Add(mapButton);
            Controls.Add(table);
            Controls.Add(buttons);
            AcceptButton = ok;
            LANG.Lang.setLanguage(this, null);
        }

        /// <summary>
        /// A read-only, fixed-width text box for an info text.
        /// </summary>
        internal static TextBox textBox(string text)
        {
            // A null text shows as an empty box.
            return new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical, Font = new Font(FontFamily.GenericMonospace, 9f), Text = text ?? "" };
        }

        private void buttonMap_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is drawn when checkMapa returns false.
                if (!fLogs.checkMapa(this)) return;
                map m = fLogs.mapa;
                if (custom)
                {
                    // Their reference goes in as "1" (the red point) and mine as "2" (the green
                    // one); an empty code adds no point for that side.
                    if (!string.IsNullOrEmpty(c2.Code)) m.showCustomField(this, c2, "1");
                    if (!string.IsNullOrEmpty(c1.Code)) m.showCustomField(this, c1, "2");
                }
                else if (program == ProgramFieldName.SOTA)
                {
                    if (!string.IsNullOrEmpty(s2.SummitCode)) m.showSummit(this, s2, "1");
                    if (!string.IsNullOrEmpty(s1.SummitCode)) m.showSummit(this, s1, "2");
                }
                else if (program == ProgramFieldName.WWFF)
                {
                    if (!string.IsNullOrEmpty(w2.reference)) m.showWWFF(this, w2, "1");
                    if (!string.IsNullOrEmpty(w1.reference)) m.showWWFF(this, w1, "2");
                }
            }
            catch (Exception ex)
            {
                // Map errors are only logged; the window stays open and shows no message.
                Log.AddException(ex);
            }
        }
    }

    /// <summary>
    /// My and their parks (comma lists) in a grid; a double click shows a park's short info, two
    /// selected rows (mine and theirs) are shown side by side with Enter.
    /// </summary>
    public class formPotaInfo : BaseForm
    {
        private readonly global::LOGBOOK.FormLOGS fLogs;
        private readonly DataGridView grid = new DataGridView();

        public formPotaInfo(global::LOGBOOK.FormLOGS fLogs, string myParks, string theirParks)
        {
            this.fLogs = fLogs;
            Name = "FormPotaInfo";
            Text = "POTA";
            ClientSize = new Size(1000, 300);
            StartPosition = FormStartPosition.CenterParent;
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            // The column name is the text without spaces, and the English text is also the key in
            // the FormPotaInfo language section, so editing it changes both.
            foreach (string c in new[] { "Country", "Refference", "Park Name", "Locations", "Grid", "Lat", "Lon", "Attemps", "Activations", "QSOs" })
                grid.Columns.Add(c.Replace(" ", ""), LANG.Lang.getText("FormPotaInfo", c, c));
            addParks(myParks, true);
            addParks(theirParks, false);
            // RowIndex is -1 on the header row, which has no Tag; every data row gets a bool Tag
            // in addParks, which the cast relies on.
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) fLogs.showShortPotaInfo(grid.Rows[e.RowIndex], (bool)grid.Rows[e.RowIndex].Tag); };
            grid.KeyDown += grid_KeyDown;
            Controls.Add(grid);
            LANG.Lang.setLanguage(this, null);
        }

        private void addParks(string parks, bool isMy)
        {
            // Without the park list nothing is added and no error is shown.
            if (string.IsNullOrEmpty(parks) || myFields.pParks == null) return;
            // Both ';' and ',' separate codes and blanks are dropped, so "K-0001; K-0002," gives
            // two codes; a code not in the park list is skipped silently.
            foreach (string code in parks.Replace(";", ",").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (!myFields.pParks.TryFindPark(code.Trim(), out potaPark p)) continue;
                // Lat and lon use the invariant culture, so they show with a decimal point
                // whatever the user's locale.
                int i = grid.Rows.Add(myFields.pParks.GetCountryName(p.countryCode), p.parkCode, p.parkName, p.regionCodes,
                    gridSquare.CoordinatesToGrid(p.lat, p.lon), p.lat.ToString(CultureInfo.InvariantCulture), p.lon.ToString(CultureInfo.InvariantCulture),
                    p.attemps.ToString(), p.activations.ToString(), p.qsos.ToString());
                grid.Rows[i].Tag = isMy;
                grid.Rows[i].DefaultCellStyle.ForeColor = isMy ? Color.DarkGreen : Color.DarkRed;
            }
        }

        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            // Acts only on exactly two selected rows; any other Enter keeps its default handling.
            if (e.KeyCode != Keys.Enter || grid.SelectedRows.Count != 2) return;
            DataGridViewRow a = grid.SelectedRows[0], b = grid.SelectedRows[1];
            // The grid's selection order isn't the user's, so the Tag decides which row is mine;
            // if both rows carry the same Tag, a is passed first.
            if ((bool)a.Tag) fLogs.showShortPotaInfo(a, b); else fLogs.showShortPotaInfo(b, a);
            e.Handled = true;
        }
    }

    /// <summary>
    /// Its name is the language section of the park texts.
    /// </summary>
    public class FormPotaInfo : BaseForm
    {
    }

    /// <summary>
    /// Its name is the language section of the summit, WWFF and custom reference texts.
    /// </summary>
    public class FormSotaInfo : BaseForm
    {
    }
}
