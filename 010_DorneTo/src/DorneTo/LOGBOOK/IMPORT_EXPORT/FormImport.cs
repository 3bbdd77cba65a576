using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DorneTo.LOGBOOK.IMPORT_EXPORT
{
    /// <summary>
    /// Reads an ADIF file into the logbook. A QSO already in the book is skipped when asked; a file
    /// that isn't ADIF is refused with the reader's error and nothing is added. The file given on
    /// the command line (Program.adifFile) is offered first.
    /// </summary>
    public class FormImport : BaseForm
    {
        private global::LOGBOOK.FormLOGS fLogs;

        public FormImport(global::LOGBOOK.FormLOGS fLogs)
        {
            this.fLogs = fLogs;
            InitializeComponent();
            AfterInit(components);
            xButtonClose.Text = LANG.Lang.CLOSE;
            // The command-line file is offered only if it still exists.
            if (Program.haveAdif && File.Exists(Program.adifFile)) xTextFile.Text = Program.adifFile;
            // The flag is cleared either way, so the command-line file is offered to the first
            // import window only; later ones open empty.
            Program.haveAdif = false;
        }

        /// <summary>
        /// Adds the file's QSOs to the book and saves it. Returns the number added, or -1 with
        /// error set when the file can't be read as ADIF.
        /// </summary>
        public static int import(LogBook book, string fileName, bool skipDuplicates, out int skipped, out string error)
        {
            skipped = 0;
            adiff a = new adiff();
            // Returns before anything is added, so an unreadable file never changes the book.
            if (!a.LOAD(fileName)) { error = a.lastError; return -1; }
            error = "";
            int added = 0;
            // The file holds the newest QSO first, as the logbook does; adding from the last
            // record up keeps that order when each QSO goes on top.
            for (int i = a.records.Count - 1; i >= 0; i--)
            {
                LogBook.logElement el = template.fillItem(a.records[i], book.timeInUTC);
                if (skipDuplicates && book.isInLog(el)) { skipped++; continue; }
                book.addToLog(el, true);
                added++;
            }
            // Saved only when something was added; a file of nothing but duplicates leaves the
            // saved book as it was.
            if (added > 0) book.saveBook(true);
            return added;
        }

        private void xButtonImport_Click(object sender, EventArgs e)
        {
            errorProvider1.Clear();
            // The path is trimmed here and again for the import, so the check and the import read
            // the same file.
            if (!File.Exists(xTextFile.Text.Trim()))
            {
                errorProvider1.SetError(xTextFile, LANG.Lang.getText(this, "noFile", "File not found"));
                return;
            }
            try
            {
                int n = import(fLogs.book, xTextFile.Text.Trim(), xCheckBoxSkip.Checked, out int skipped, out string error);
                // Only an unreadable file gives a negative count; zero added still counts as
                // success and shows the counts.
                if (n < 0)
                {
                    labelStatus.ForeColor = Color.FromArgb(255, 128, 128);
                    labelStatus.Text = error;
                    MessageBox.ShowError(error);
                    return;
                }
                labelStatus.ForeColor = Color.Lime;
                labelStatus.Text = LANG.Lang.formatText(this, "imported", "{0} QSO imported, {1} skipped", n.ToString(), skipped.ToString());
            }
            catch (Exception ex)
            {
                // An exception part way leaves the QSOs added before it in the book, but this call
                // has not saved them.
                Log.AddException(ex);
                labelStatus.ForeColor = Color.FromArgb(255, 128, 128);
                labelStatus.Text = ex.Message;
            }
        }

        private void xButtonFile_Click(object sender, EventArgs e)
        {
            // The second filter entry lets any file be picked, whatever its extension.
            using (OpenFileDialog d = new OpenFileDialog { Filter = "ADIF (*.adi;*.adif)|*.adi;*.adif|*.*|*.*" })
                if (d.ShowDialog(this) == DialogResult.OK) xTextFile.Text = d.FileName;
        }

        private void xButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private System.ComponentModel.IContainer components;
        private XText xTextFile;
        private XCheckBox xCheckBoxSkip;
        private XButton xButtonFile, xButtonImport, xButtonClose;
        private Label labelStatus;
        private ErrorProvider errorProvider1;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            xTextFile = new XText { Name = "xTextFile", Location = new Point(20, 20), Size = new Size(560, 27), BorderStyle = BorderStyle.FixedSingle, TabIndex = 0 };
            xButtonFile = new XButton { Name = "xButtonFile", Location = new Point(590, 19), Size = new Size(47, 29), Text = "...", TextLarge = "...", TextSmall = "", TabIndex = 1 };
            xCheckBoxSkip = new XCheckBox { Name = "xCheckBoxSkip", Location = new Point(20, 60), Size = new Size(500, 27), Text = "Skip QSOs already in the LogBook", Checked = true, TabIndex = 2 };
            labelStatus = new Label { Name = "labelStatus", Location = new Point(20, 100), Size = new Size(617, 50), Text = "" };
            xButtonImport = new XButton { Name = "xButtonImport", Location = new Point(330, 165), Size = new Size(147, 46), Text = "Import", TextLarge = "Import", TextSmall = "", TabIndex = 3 };
            xButtonClose = new XButton { Name = "xButtonClose", Location = new Point(490, 165), Size = new Size(147, 46), Text = "Close", TextLarge = "Close", TextSmall = "", TabIndex = 4 };
            errorProvider1 = new ErrorProvider(components) { ContainerControl = this };
            xButtonFile.Click += new EventHandler(xButtonFile_Click);
            xButtonImport.Click += new EventHandler(xButtonImport_Click);
            xButtonClose.Click += new EventHandler(xButtonClose_Click);
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(32, 32, 32);
            ForeColor = Color.FromArgb(224, 224, 224);
            ClientSize = new Size(660, 230);
            Controls.AddRange(new Control[] { xTextFile, xButtonFile, xCheckBoxSkip, labelStatus, xButtonImport, xButtonClose });
            Font = new Font("Microsoft Sans Serif", 10.2F);
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            Name = "FormImport";
            Text = "Import ADIF";
        }

        protected override void Dispose(bool disposing)
        {
            // The container owns errorProvider1, so disposing it releases the error provider too.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
