using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorneTo.LOGBOOK
{
    /// <summary>
    /// The earlier QSOs with a call in the logbook (prefix and suffix cleaned), newest first.
    /// </summary>
    public class FormInfo : BaseForm
    {
        private readonly global::LOGBOOK.FormLOGS fLogs;
        private readonly DataGridView grid = new DataGridView();

        public FormInfo(global::LOGBOOK.FormLOGS fLogs)
        {
            this.fLogs = fLogs;
            Name = "FormInfo";
            ClientSize = new Size(760, 260);
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            foreach (string c in new[] { "Date time", "Callsign", "Band", "Mode", "rstSend", "rstRecv", "Name", "Country", "Comments" })
                grid.Columns.Add(c.Replace(" ", ""), LANG.Lang.getText(this, c, c));
            Controls.Add(grid);
            LANG.Lang.setLanguage(this, null);
        }

        public void UpdateData(string callSign)
        {
            grid.Rows.Clear();
            // Both sides go through cleanCallSign, so prefixed or suffixed forms of the call match
            // each other.
            string cs = LogBook.cleanCallSign(callSign ?? "");
            Text = LANG.Lang.getText(this, "Text", "Previous QSOs") + ": " + (callSign ?? "").ToUpper();
            // An empty call, or one that cleans to empty, leaves the grid empty; the title is
            // still set.
            if (string.IsNullOrEmpty(cs)) return;
            foreach (LogBook.logElement el in fLogs.book.log)
            {
                if (el.isDeleted || !LogBook.cleanCallSign(el.theirCallSign).Equals(cs, StringComparison.OrdinalIgnoreCase)) continue;
                grid.Rows.Add(el.dateString, el.theirCallSign, el.band, el.mode, el.rstSend, el.rstRec, el.theirName, el.theirCountry, el.theirComments);
            }
        }
    }
}
