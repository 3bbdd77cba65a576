using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DorneTo.LOGBOOK.IMPORT_EXPORT
{
    /// <summary>
    /// Writes all QSOs, or the ones selected in the logbook grid, to an ADIF file. all is true
    /// when the grid has no selection to offer, and then only "all" can be chosen.
    /// </summary>
    public class FormExport : BaseForm
    {
        private global::LOGBOOK.FormLOGS fLogs;

        public FormExport(global::LOGBOOK.FormLOGS fLogs, bool all)
        {
            this.fLogs = fLogs;
            InitializeComponent();
            AfterInit(components);
            xButtonClose.Text = LANG.Lang.CLOSE;
            // With nothing selectable, "Selected" is disabled and "All" stays the only choice.
            xRadioButtonSelected.Enabled = !all;
            xRadioButtonAll.Checked = true;
            // The default name is stamped to the minute, so two exports in the same minute share a
            // file name.
            xTextFile.Text = Path.Combine(PROCKI.exePath, "logBook_" + DateTime.Now.ToString("yyyyMMdd_HHmm") + ".adi");
        }

        /// <summary>
        /// The ADIF file of the QSOs: the program's header, then one record a line. Returns the count.
        /// </summary>
        public static int export(LogBook book, List<LogBook.logElement> list, string fileName)
        {
            template ta = new template();
            string contest = book.getContestID();
            StringBuilder sb = new StringBuilder(Program.adifHeader);
            foreach (LogBook.logElement le in list)
                sb.Append(ta.fillItem(ta.adiffSTANDARD, le, true, book.timeInUTC, adiff.FrequencyType.MHz, contest));
            // WriteAllText overwrites an existing file without asking.
            File.WriteAllText(fileName, sb.ToString());
            // Each element gives one record, so the count equals the records written.
            return list.Count;
        }

        private void xButtonExport_Click(object sender, EventArgs e)
        {
            errorProvider1.Clear();
            labelStatus.Text = "";
            List<LogBook.logElement> list = new List<LogBook.logElement>();
            // Selected rows are taken in grid selection order; a row whose first cell is not an
            // ID, or whose ID is not in the book, is skipped without notice.
            if (xRadioButtonAll.Checked) list.AddRange(fLogs.book.log);
            else
                foreach (DataGridViewRow r in fLogs.dataGridView1.SelectedRows)
                    if (int.TryParse(r.Cells[0].Value?.ToString(), out int id))
                    {
                        LogBook.logElement le = fLogs.book.findElementByID(id);
                        if (le != null) list.Add(le);
                    }
            // An empty list writes nothing and marks the Export button.
            if (list.Count < 1)
            {
                errorProvider1.SetError(xButtonExport, LANG.Lang.getText("FormChangeSended", "emptySelected", "No selected QSOs on list "));
                return;
            }
            if (string.IsNullOrWhiteSpace(xTextFile.Text))
            {
                errorProvider1.SetError(xTextFile, LANG.Lang.getText(this, "noFile", "Choose a file"));
                return;
            }
            try
            {
                // A failed write is logged and its message shown; the form stays open for another
                // try.
                int n = export(fLogs.book, list, xTextFile.Text.Trim());
                labelStatus.ForeColor = Color.Lime;
                labelStatus.Text = LANG.Lang.formatText(this, "exported", "{0} QSO exported to {1}", n.ToString(), Path.GetFileName(xTextFile.Text.Trim()));
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                labelStatus.ForeColor = Color.FromArgb(255, 128, 128);
                labelStatus.Text = ex.Message;
            }
        }

        private void xButtonFile_Click(object sender, EventArgs e)
        {
            // Only the file name is passed, so the dialog does not start in the current file's
            // folder.
            using (SaveFileDialog d = new SaveFileDialog { Filter = "ADIF (*.adi;*.adif)|*.adi;*.adif|*.*|*.*", FileName = Path.GetFileName(xTextFile.Text) })
                if (d.ShowDialog(this) == DialogResult.OK) xTextFile.Text = d.FileName;
        }

        private void xButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private System.ComponentModel.IContainer components;
        private XRadioButton xRadioButtonAll, xRadioButtonSelected;
        private XText xTextFile;
        private XButton xButtonFile, xButtonExport, xButtonClose;
        private Label labelStatus;
        private ErrorProvider errorProvider1;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            xRadioButtonAll = new XRadioButton { Name = "xRadioButtonAll", Location = new Point(20, 15), Size = new Size(300, 27), Text = "All QSOs", TabIndex = 0 };
            xRadioButtonSelected = new XRadioButton { Name = "xRadioButtonSelected", Location = new Point(20, 45), Size = new Size(300, 27), Text = "Selected QSOs", TabIndex = 1 };
            xTextFile = new XText { Name = "xTextFile", Location = new Point(20, 85), Size = new Size(560, 27), BorderStyle = BorderStyle.FixedSingle, TabIndex = 2 };
            xButtonFile = new XButton { Name = "xButtonFile", Location = new Point(590, 84), Size = new Size(47, 29), Text = "...", TextLarge = "...", TextSmall = "", TabIndex = 3 };
            labelStatus = new Label { Name = "labelStatus", Location = new Point(20, 125), Size = new Size(617, 27), Text = "" };
            xButtonExport = new XButton { Name = "xButtonExport", Location = new Point(330, 165), Size = new Size(147, 46), Text = "Export", TextLarge = "Export", TextSmall = "", TabIndex = 4 };
            xButtonClose = new XButton { Name = "xButtonClose", Location = new Point(490, 165), Size = new Size(147, 46), Text = "Close", TextLarge = "Close", TextSmall = "", TabIndex = 5 };
            errorProvider1 = new ErrorProvider(components) { ContainerControl = this };
            xButtonFile.Click += new EventHandler(xButtonFile_Click);
            xButtonExport.Click += new EventHandler(xButtonExport_Click);
            xButtonClose.Click += new EventHandler(xButtonClose_Click);
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(32, 32, 32);
            ForeColor = Color.FromArgb(224, 224, 224);
            ClientSize = new Size(660, 230);
            Controls.AddRange(new Control[] { xRadioButtonAll, xRadioButtonSelected, xTextFile, xButtonFile, labelStatus, xButtonExport, xButtonClose });
            Font = new Font("Microsoft Sans Serif", 10.2F);
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            Name = "FormExport";
            Text = "Export to ADIF";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
