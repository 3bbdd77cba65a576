using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorneTo.LOGBOOK.BAND_PLANS
{
    /// <summary>
    /// The bands the rig window knows (the ranges of its band menu), the given band selected and
    /// the given frequency (kHz) in the title.
    /// </summary>
    public class FormBandTable : BaseForm
    {
        /// <summary>
        /// Each row is the band name, then its lower and upper edge in kHz, as strings shown
        /// unchanged in the list.
        /// </summary>
        private static readonly string[,] bands =
        {
            { "160m", "1810", "2000" }, { "80m", "3500", "3800" }, { "60m", "5351", "5366" }, { "40m", "7000", "7200" },
            { "30m", "10100", "10150" }, { "20m", "14000", "14350" }, { "17m", "18068", "18168" }, { "15m", "21000", "21450" },
            { "12m", "24890", "24990" }, { "10m", "28000", "29700" }, { "6m", "50000", "52000" }, { "4m", "70000", "70300" },
            { "2m", "144000", "146000" }, { "70cm", "430000", "440000" }, { "23cm", "1240000", "1300000" },
        };

        private IContainer components = null;
        private ListView listViewBands;

        public FormBandTable(string band, string frequency)
        {
            InitializeComponent();
            // A null or empty frequency leaves the title as just "Band plan".
            Text = "Band plan" + (string.IsNullOrEmpty(frequency) ? "" : " - " + frequency + " kHz");
            for (int i = 0; i < bands.GetLength(0); i++)
            {
                ListViewItem it = new ListViewItem(new[] { bands[i, 0], bands[i, 1], bands[i, 2] });
                listViewBands.Items.Add(it);
                // The band is trimmed and compared ignoring case, so " 20M" selects "20m"; a null
                // or unknown band selects no row.
                if (string.Equals(bands[i, 0], (band ?? "").Trim(), System.StringComparison.OrdinalIgnoreCase))
                {
                    it.Selected = true;
                    it.BackColor = Color.DarkGreen;
                }
            }
            AfterInit(components, true, DarkStyle.defaultStyle);
            StartPosition = FormStartPosition.CenterScreen;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            listViewBands = new ListView();
            SuspendLayout();
            BackColor = Color.FromArgb(32, 32, 32);
            ForeColor = Color.Silver;
            listViewBands.Dock = DockStyle.Fill;
            listViewBands.FullRowSelect = true;
            listViewBands.View = View.Details;
            listViewBands.Columns.Add("Band", 100);
            listViewBands.Columns.Add("From [kHz]", 120);
            listViewBands.Columns.Add("To [kHz]", 120);
            listViewBands.Name = "listViewBands";
            ClientSize = new Size(360, 340);
            Controls.Add(listViewBands);
            Name = "FormBandTable";
            ResumeLayout(false);
        }
    }
}
