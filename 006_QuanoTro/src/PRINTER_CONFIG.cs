using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace QuanoTro
{
    /// <summary>
    /// Printer settings dialog. It edits the keys of the machine section printer.Section that
    /// printer.configurePrinter and printer.LOAD read, and writes them on OK. The flags show or
    /// hide the groups a caller has no use for; with showOrientation off, the given orientation is
    /// the one stored.
    /// </summary>
    public partial class PRINTER_CONFIG : BaseForm
    {
        /// <summary>
        /// The values are kept as spelled; the constructor argument and the Landscape key are
        /// compared against landscape only.
        /// </summary>
        public enum paperOritent { portret, landscape }

        private readonly paperOritent orientation;
        private readonly bool showOrientation;

        public PRINTER_CONFIG(bool showGridOptions, bool showFitOptions, bool showDPI, bool showCopies, string title,
            bool showOrientation, paperOritent orientation)
        {
            InitializeComponent();
            this.showOrientation = showOrientation;
            this.orientation = orientation;
            panelGrid.Visible = showGridOptions;
            panelFit.Visible = showFitOptions;
            panelDPI.Visible = showDPI;
            panelCopies.Visible = showCopies;
            panelOrientation.Visible = showOrientation;
            // A null or empty title keeps the caption set in the designer.
            if (!string.IsNullOrEmpty(title))
                Text = title;
            AfterInit(components, true, DarkStyle.darkStyle, null);
        }

        private static string sect
        {
            get { return Config.machine(printer.Section); }
        }

        private void PRINTER_CONFIG_Load(object sender, EventArgs e)
        {
            buttonOK.Text = LANG.Lang.OK;
            buttonCancel.Text = LANG.Lang.CANCEL;

            foreach (string name in PrinterSettings.InstalledPrinters)
                comboBoxPrinter.Items.Add(name);
            string printerName = Config.ReadValue(sect, "PrinterName");
            // With the default-printer flag the system default is shown instead of the stored
            // name. A name that is no longer installed gives index -1, which leaves the combo
            // without a selection.
            comboBoxPrinter.SelectedIndex = comboBoxPrinter.Items.IndexOf(printer.drukarka_default ? printer.GetDefaultPrinterName() : printerName);
            checkBoxDefaultPrinter.Checked = printer.drukarka_default;
            // Setting Checked raises no event when the value does not change, so the handler is
            // called directly to set the combo's enabled state on every load.
            checkBoxDefaultPrinter_CheckedChanged(null, null);

            // The stored key only counts when the orientation group is shown. Otherwise the
            // caller's orientation wins and is written back on OK.
            bool landscape = Config.ReadBoolValue(sect, "Landscape", orientation == paperOritent.landscape);
            if (!showOrientation)
                landscape = orientation == paperOritent.landscape;
            radioLandscape.Checked = landscape;
            radioPortrait.Checked = !landscape;

            // NumericUpDown.Value throws outside Minimum..Maximum, so stored values are clamped
            // first; a stored value above Maximum shows as Maximum.
            numericMargins.Value = Math.Max(numericMargins.Minimum, Math.Min(numericMargins.Maximum, Config.ReadIntValue(sect, "marginesy", 20)));
            numericCopies.Value = Math.Max(numericCopies.Minimum, Math.Min(numericCopies.Maximum, Config.ReadIntValue(sect, "kopie", 1)));
            checkBoxFit.Checked = Config.ReadBoolValue(sect, "dopasuj", true);
            checkBoxVertical.Checked = Config.ReadBoolValue(sect, "pion", true);
            checkBoxHorizontal.Checked = Config.ReadBoolValue(sect, "poziom", true);
            numericDPI.Value = Math.Max(numericDPI.Minimum, Math.Min(numericDPI.Maximum, Config.ReadIntValue(sect, "DPI", 300)));

            // The grid and line settings are read from printer's fields, so LOAD must run before
            // they are copied.
            printer.LOAD();
            checkBoxColors.Checked = printer.useColors;
            checkBoxHorizontalLines.Checked = printer.useHorizontalLines;
            checkBoxVerticalLines.Checked = printer.useVerticalLines;
            // Widths are held to 0.1..5; a stored 0 shows 0.1 and 7.5 shows 5.
            numericHorizontalLineWidth.Value = (decimal)Math.Max(0.1, Math.Min(5, printer.horizontalLineWidth));
            numericVerticalLineWidth.Value = (decimal)Math.Max(0.1, Math.Min(5, printer.verticalLineWidth));

            // Choosing the printer above already refilled the list with the paper combo still
            // empty. This call selects the stored page name.
            fillPapers(Config.ReadValue(sect, "PageName"));
        }

        /// <summary>
        /// Lists the paper sizes of the chosen printer and selects pageName when it is among them,
        /// else the printer's default paper.
        /// </summary>
        private void fillPapers(string pageName)
        {
            comboBoxPaper.Items.Clear();
            string defaultPaper = "";
            try
            {
                PrinterSettings ps = new PrinterSettings();
                // Without a selected printer, PrinterSettings describes the system default
                // printer.
                if (comboBoxPrinter.SelectedItem != null)
                    ps.PrinterName = comboBoxPrinter.SelectedItem.ToString();
                foreach (PaperSize size in ps.PaperSizes)
                    comboBoxPaper.Items.Add(size.PaperName);
                defaultPaper = ps.DefaultPageSettings.PaperSize.PaperName;
            }
            catch (Exception ex)
            {
                // A failure is only logged. No paper is selected then unless pageName made it into
                // the list.
                Log.AddException(ex);
            }
            int i = comboBoxPaper.Items.IndexOf(pageName);
            comboBoxPaper.SelectedIndex = i >= 0 ? i : comboBoxPaper.Items.IndexOf(defaultPaper);
        }

        private void checkBoxDefaultPrinter_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxPrinter.Enabled = !checkBoxDefaultPrinter.Checked;
            if (checkBoxDefaultPrinter.Checked)
                comboBoxPrinter.SelectedIndex = comboBoxPrinter.Items.IndexOf(printer.GetDefaultPrinterName());
        }

        private void comboBoxPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The current paper stays selected when the new printer lists a paper of the same
            // name.
            fillPapers(comboBoxPaper.Text);
        }

        private void checkBoxLines_CheckedChanged(object sender, EventArgs e)
        {
            numericHorizontalLineWidth.Enabled = checkBoxHorizontalLines.Checked;
            numericVerticalLineWidth.Enabled = checkBoxVerticalLines.Checked;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Config.WriteValue(sect, "UseDefaultPrinter", checkBoxDefaultPrinter.Checked);
            // When the default printer is in use, this is the default printer's name.
            Config.WriteValue(sect, "PrinterName", comboBoxPrinter.Text);
            Config.WriteValue(sect, "PageName", comboBoxPaper.Text);
            // With the orientation group hidden, the radios hold the caller's orientation, so that
            // is what gets stored.
            Config.WriteValue(sect, "Landscape", radioLandscape.Checked);
            Config.WriteValue(sect, "marginesy", (int)numericMargins.Value);
            Config.WriteValue(sect, "kopie", (int)numericCopies.Value);
            Config.WriteValue(sect, "dopasuj", checkBoxFit.Checked);
            Config.WriteValue(sect, "DPI", (int)numericDPI.Value);
            Config.WriteValue(sect, "pion", checkBoxVertical.Checked);
            Config.WriteValue(sect, "poziom", checkBoxHorizontal.Checked);
            Config.WriteValue(sect, "gridWithColors", checkBoxColors.Checked);
            Config.WriteValue(sect, "horizontalLines", checkBoxHorizontalLines.Checked);
            Config.WriteValue(sect, "verticalLines", checkBoxVerticalLines.Checked);
            Config.WriteValue(sect, "horizontalLineWidth", (double)numericHorizontalLineWidth.Value);
            Config.WriteValue(sect, "verticalLineWidth", (double)numericVerticalLineWidth.Value);
            // DialogResult is set before Close so that ShowDialog returns OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
