/*
 * Lets the user set or clear five per-entry sent flags (QRZ, LoTW, HRD, Club, email) on entries of
 * the parent editor's log book. The scope is the whole book, the rows visible in the parent's
 * grid, or the selected grid rows. The Go click only validates the choice and starts a one-shot
 * timer. The timer tick applies the flags, saves the book once if any flag changed, and ends the
 * dialog with Yes or Cancel. The book and grid are reached through fER.fLogs, so this form needs a
 * live parent editor throughout.
 */
using static DorneTo.LOGBOOK.LogBook;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace DorneTo.LOGBOOK
{
    public class FormChangeSended : BaseForm
    {
        /// <summary>
        /// all, visible and selected preset the three scope radio buttons.
        /// </summary>
        public FormChangeSended(FormEditLogRow fER, bool all, bool visible, bool selected)
        {
            this.fER = fER;
            InitializeComponent();
            // AfterInit receives the components container, so it must run after
            // InitializeComponent has created it.
            AfterInit(components, true, BaseForm.DarkStyle.darkStyle, null);
            this.xButtonClose.Text = LANG.Lang.CANCEL;
            // Runs after AfterInit, so whatever text the QRZ buttons hold at this point is copied
            // to the matching buttons of the other four groups.
            this.xRadioButtonEmailNic.Text = this.xRadioButtonClubNic.Text = this.xRadioButtonHRDnic.Text = this.xRadioButtonLoTWnic.Text = this.xRadioButtonQRZnic.Text;
            this.xRadioButtonEmailCheck.Text = this.xRadioButtonClubCheck.Text = this.xRadioButtonHRDcheck.Text = this.xRadioButtonLoTWcheck.Text = this.xRadioButtonQRZcheck.Text;
            this.xRadioButtonEmailUncheck.Text = this.xRadioButtonClubUncheck.Text = this.xRadioButtonHRDuncheck.Text = this.xRadioButtonLoTWuncheck.Text = this.xRadioButtonQRZuncheck.Text;
            this.xRadioButtonAll.Checked = all;
            this.xRadioButtonVisible.Checked = visible;
            this.xRadioButtonSelected.Checked = selected;
        }
        /// <summary>
        /// Parent editor; its fLogs supplies the book and dataGridView1 read by the Go check and
        /// the timer tick, and it is the form this dialog is centred on.
        /// </summary>
        private FormEditLogRow fER;

        private void FormChangeSended_Load(object sender, EventArgs e)
        {
            PROCKI.CenterFormToParentForm(this, fER, false);
        }
        private void xButtonGo_Click(object sender, EventArgs e)
        {
            errorProvider1.Clear();
            // Shows "nothing to do" only when all five groups are left on "don't change".
            this.labelNothing.Visible = this.xRadioButtonEmailNic.Checked && this.xRadioButtonClubNic.Checked && this.xRadioButtonHRDnic.Checked && this.xRadioButtonLoTWnic.Checked && this.xRadioButtonQRZnic.Checked;
            // A running timer means a previous Go has not been processed yet, so a second click is
            // rejected with the same message instead of queuing a second pass.
            if (this.labelNothing.Visible || this.timer1.Enabled) { errorProvider1.SetError(xButtonGo, this.labelNothing.Text); }
            else if (fER.fLogs.book == null || fER.fLogs.book.log == null || fER.fLogs.book.log.Count < 1)
            {
                // The empty-book error is attached to whichever scope button is checked.
                string s = LANG.Lang.getText("FormChangeSended", "emptyLogBook", "LogBook is empty");
                if (xRadioButtonAll.Checked) errorProvider1.SetError(xRadioButtonAll, s);
                if (xRadioButtonSelected.Checked) errorProvider1.SetError(xRadioButtonSelected, s);
                if (xRadioButtonVisible.Checked) errorProvider1.SetError(xRadioButtonVisible, s);
            }
            else if ((xRadioButtonVisible.Checked || xRadioButtonSelected.Checked) && fER.fLogs.dataGridView1.Rows.Count < 1)
                errorProvider1.SetError(xRadioButtonVisible, LANG.Lang.getText("FormChangeSended", "emptyVisible", "List is empty - no visible QSOs "));
            else if (xRadioButtonSelected.Checked && fER.fLogs.dataGridView1.SelectedRows.Count < 1)
                errorProvider1.SetError(xRadioButtonSelected, LANG.Lang.getText("FormChangeSended", "emptySelected", "No selected QSOs on list "));
            else
            {
                // The work is deferred to the tick (150 ms interval) so the "Working" label can
                // paint before the loop blocks the UI thread.
                this.labelWorking.Visible = true;
                timer1.Start();
            }
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopped first so the work runs exactly once per Go click.
            this.timer1.Stop();
            // Copies the list, not its entries, so flag changes still land on the book's own
            // entries.
            List<logElement> l = new List<logElement>(this.fER.fLogs.book.log);
            // Each pair means "touch this flag" and "value to set". For example, QRZ "uncheck"
            // gives qrz = true and qrzch = false, so every entry in scope with sendedToQRZ true
            // becomes false.
            bool qrz = this.xRadioButtonQRZcheck.Checked || this.xRadioButtonQRZuncheck.Checked;
            bool qrzch = this.xRadioButtonQRZcheck.Checked;
            bool lotw = this.xRadioButtonLoTWcheck.Checked || this.xRadioButtonLoTWuncheck.Checked;
            bool lotwch = this.xRadioButtonLoTWcheck.Checked;
            bool hrd = this.xRadioButtonHRDcheck.Checked || this.xRadioButtonHRDuncheck.Checked;
            bool hrdch = this.xRadioButtonHRDcheck.Checked;
            bool club = this.xRadioButtonClubCheck.Checked || this.xRadioButtonClubUncheck.Checked;
            bool clubch = this.xRadioButtonClubCheck.Checked;
            bool email = this.xRadioButtonEmailCheck.Checked || this.xRadioButtonEmailUncheck.Checked;
            bool emailch = this.xRadioButtonEmailCheck.Checked;
            bool changed = false;
            if (l!= null && l.Count > 0)
            {
                // Selected or visible scope also takes the whole-book path when its row count
                // equals the book's count. For example, with 120 entries and 120 selected rows,
                // the book is looped directly and no per-row ID lookups are made.
                bool idAll = this.xRadioButtonAll.Checked || (this.xRadioButtonSelected.Checked && fER.fLogs.dataGridView1.SelectedRows.Count == l.Count) || (this.xRadioButtonVisible.Checked && fER.fLogs.dataGridView1.Rows.Count == l.Count);
                if (idAll)
                {
                    foreach (logElement l1 in l)
                    {
                        // changed is set only when a value actually differs, so applying a state
                        // the entries already have ends as "No changes".
                        if (qrz && l1.sendedToQRZ != qrzch) { l1.sendedToQRZ = qrzch; changed = true; }
                        if (lotw && l1.sendedToLOTW != lotwch) { l1.sendedToLOTW = lotwch; changed = true; }
                        if (hrd && l1.sendedToHRD != hrdch) { l1.sendedToHRD = hrdch; changed = true; }
                        if (club && l1.sendedToClub != clubch) { l1.sendedToClub = clubch; changed = true; }
                        if (email && l1.sendedViaEmail != emailch) { l1.sendedViaEmail = emailch; changed = true; }
                    }
                }
                else if (this.xRadioButtonSelected.Checked && fER.fLogs.dataGridView1.SelectedRows != null && fER.fLogs.dataGridView1.SelectedRows.Count > 0)
                {
                    // Column 0 of each row holds the entry ID. Rows whose ID does not parse as an
                    // int, or has no matching entry, are skipped silently.
                    foreach (DataGridViewRow r in fER.fLogs.dataGridView1.SelectedRows)
                    {
                        string id = r.Cells[0].Value.ToString();
                        if (int.TryParse(id, out int idS))
                        {
                            logElement l1 = fER.fLogs.book.findElementByID(idS);
                            if (l1 != null)
                            {
                                if (qrz && l1.sendedToQRZ != qrzch) { l1.sendedToQRZ = qrzch; changed = true; }
                                if (lotw && l1.sendedToLOTW != lotwch) { l1.sendedToLOTW = lotwch; changed = true; }
                                if (hrd && l1.sendedToHRD != hrdch) { l1.sendedToHRD = hrdch; changed = true; }
                                if (club && l1.sendedToClub != clubch) { l1.sendedToClub = clubch; changed = true; }
                                if (email && l1.sendedViaEmail != emailch) { l1.sendedViaEmail = emailch; changed = true; }
                            }
                        }
                    }
                }
                else if (this.xRadioButtonVisible.Checked && fER.fLogs.dataGridView1.Rows != null && fER.fLogs.dataGridView1.Rows.Count > 0)
                {
                    // Same per-row ID lookup as the selected branch, over every row currently in
                    // the grid.
                    foreach(DataGridViewRow r in fER.fLogs.dataGridView1.Rows)
                    {
                        string id = r.Cells[0].Value.ToString();
                        if (int.TryParse(id, out int idS))
                        {
                            logElement l1 = fER.fLogs.book.findElementByID(idS);
                            if (l1 != null)
                            {
                                if (qrz && l1.sendedToQRZ != qrzch) { l1.sendedToQRZ = qrzch; changed = true; }
                                if (lotw && l1.sendedToLOTW != lotwch) { l1.sendedToLOTW = lotwch; changed = true; }
                                if (hrd && l1.sendedToHRD != hrdch) { l1.sendedToHRD = hrdch; changed = true; }
                                if (club && l1.sendedToClub != clubch) { l1.sendedToClub = clubch; changed = true; }
                                if (email && l1.sendedViaEmail != emailch) { l1.sendedViaEmail = emailch; changed = true; }
                            }
                        }
                    }
                }
            }
            // The book is saved once for the whole batch, and only if at least one flag changed.
            if (changed)
            {
                this.fER.fLogs.book.saveBook(true);
                labelWorking.Text = LANG.Lang.getText(this, "Done", "", "");
                // DoEvents repaints the "Done" text before the 250 ms pause; setting DialogResult
                // then closes the dialog when it is shown modally, and Yes tells the caller the
                // book was changed.
                Application.DoEvents();
                Thread.Sleep(250);
                this.DialogResult = DialogResult.Yes;
            }
            else
            {
                // With no change, no save happens and Cancel is returned, the same result the
                // close button gives.
                labelWorking.Text = LANG.Lang.getText(this, "No changes", "", "");
                Application.DoEvents();
                Thread.Sleep(250);
                this.DialogResult = DialogResult.Cancel;
            }
        }
        /// <summary>
        /// The close button also carries DialogResult.Cancel and is the form's CancelButton, so Esc
        /// has the same effect.
        /// </summary>
        private void xButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private XButton xButtonClose;
        private Label labelRange;
        private GroupBox groupBoxQRZ;
        private XRadioButton xRadioButtonQRZuncheck;
        private XRadioButton xRadioButtonQRZcheck;
        private XRadioButton xRadioButtonQRZnic;
        private GroupBox groupBoxLoTW;
        private XRadioButton xRadioButtonLoTWuncheck;
        private XRadioButton xRadioButtonLoTWcheck;
        private XRadioButton xRadioButtonLoTWnic;
        private GroupBox groupBoxHRD;
        private XRadioButton xRadioButtonHRDuncheck;
        private XRadioButton xRadioButtonHRDcheck;
        private XRadioButton xRadioButtonHRDnic;
        private GroupBox groupBoxClub;
        private XRadioButton xRadioButtonClubUncheck;
        private XRadioButton xRadioButtonClubCheck;
        private XRadioButton xRadioButtonClubNic;
        private GroupBox groupBoxEmail;
        private XRadioButton xRadioButtonEmailUncheck;
        private XRadioButton xRadioButtonEmailCheck;
        private XRadioButton xRadioButtonEmailNic;
        private XButton xButtonGo;
        private Label labelWorking;
        private Label labelNothing;
        private System.Windows.Forms.Timer timer1;
        private XRadioButton xRadioButtonSelected;
        private XRadioButton xRadioButtonVisible;
        private XRadioButton xRadioButtonAll;
        private ErrorProvider errorProvider1;
        private IContainer components = null;

        /// <summary>
        /// components owns timer1 and errorProvider1, so both are released here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds five identical three-button groups, each starting on "don't change", so a freshly
        /// opened dialog has nothing to do until the user picks a change. No scope button is
        /// checked here; the constructor sets them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.xButtonClose = new XButton();
            this.labelRange = new System.Windows.Forms.Label();
            this.groupBoxQRZ = new System.Windows.Forms.GroupBox();
            this.xRadioButtonQRZuncheck = new XRadioButton();
            this.xRadioButtonQRZcheck = new XRadioButton();
            this.xRadioButtonQRZnic = new XRadioButton();
            this.groupBoxLoTW = new System.Windows.Forms.GroupBox();
            this.xRadioButtonLoTWuncheck = new XRadioButton();
            this.xRadioButtonLoTWcheck = new XRadioButton();
            this.xRadioButtonLoTWnic = new XRadioButton();
            this.groupBoxHRD = new System.Windows.Forms.GroupBox();
            this.xRadioButtonHRDuncheck = new XRadioButton();
            this.xRadioButtonHRDcheck = new XRadioButton();
            this.xRadioButtonHRDnic = new XRadioButton();
            this.groupBoxClub = new System.Windows.Forms.GroupBox();
            this.xRadioButtonClubUncheck = new XRadioButton();
            this.xRadioButtonClubCheck = new XRadioButton();
            this.xRadioButtonClubNic = new XRadioButton();
            this.groupBoxEmail = new System.Windows.Forms.GroupBox();
            this.xRadioButtonEmailUncheck = new XRadioButton();
            this.xRadioButtonEmailCheck = new XRadioButton();
            this.xRadioButtonEmailNic = new XRadioButton();
            this.xButtonGo = new XButton();
            this.labelWorking = new System.Windows.Forms.Label();
            this.labelNothing = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.xRadioButtonSelected = new XRadioButton();
            this.xRadioButtonVisible = new XRadioButton();
            this.xRadioButtonAll = new XRadioButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxQRZ.SuspendLayout();
            this.groupBoxLoTW.SuspendLayout();
            this.groupBoxHRD.SuspendLayout();
            this.groupBoxClub.SuspendLayout();
            this.groupBoxEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // xButtonClose
            // 
            this.xButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.xButtonClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xButtonClose.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.xButtonClose.Location = new System.Drawing.Point(459, 537);
            this.xButtonClose.Name = "xButtonClose";
            this.xButtonClose.Size = new System.Drawing.Size(276, 57);
            this.xButtonClose.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonClose.TabIndex = 3;
            this.xButtonClose.Text = "Close";
            this.xButtonClose.TextLarge = "Close";
            this.xButtonClose.TextSmall = "";
            this.xButtonClose.UseVisualStyleBackColor = true;
            this.xButtonClose.Click += new System.EventHandler(this.xButtonClose_Click);
            // 
            // labelRange
            // 
            this.labelRange.Location = new System.Drawing.Point(12, 402);
            this.labelRange.Name = "labelRange";
            this.labelRange.Size = new System.Drawing.Size(106, 20);
            this.labelRange.TabIndex = 4;
            this.labelRange.Text = "Range:";
            this.labelRange.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBoxQRZ
            // 
            this.groupBoxQRZ.Controls.Add(this.xRadioButtonQRZuncheck);
            this.groupBoxQRZ.Controls.Add(this.xRadioButtonQRZcheck);
            this.groupBoxQRZ.Controls.Add(this.xRadioButtonQRZnic);
            this.groupBoxQRZ.ForeColor = System.Drawing.Color.FromArgb(224, 224, 225);
            this.groupBoxQRZ.Location = new System.Drawing.Point(51, 12);
            this.groupBoxQRZ.Name = "groupBoxQRZ";
            this.groupBoxQRZ.Size = new System.Drawing.Size(686, 69);
            this.groupBoxQRZ.TabIndex = 5;
            this.groupBoxQRZ.TabStop = false;
            this.groupBoxQRZ.Text = "Sended to QRZ";
            // 
            // xRadioButtonQRZuncheck
            // 
            this.xRadioButtonQRZuncheck.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xRadioButtonQRZuncheck.Location = new System.Drawing.Point(483, 26);
            this.xRadioButtonQRZuncheck.Name = "xRadioButtonQRZuncheck";
            this.xRadioButtonQRZuncheck.Size = new System.Drawing.Size(161, 27);
            this.xRadioButtonQRZuncheck.TabIndex = 2;
            this.xRadioButtonQRZuncheck.Text = "Uncheck sended";
            this.xRadioButtonQRZuncheck.UseVisualStyleBackColor = true;
            // 
            // xRadioButtonQRZcheck
            // 
            this.xRadioButtonQRZcheck.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xRadioButtonQRZcheck.Location = new System.Drawing.Point(253, 26);
            this.xRadioButtonQRZcheck.Name = "xRadioButtonQRZcheck";
            this.xRadioButtonQRZcheck.Size = new System.Drawing.Size(148, 27);
            this.xRadioButtonQRZcheck.TabIndex = 1;
            this.xRadioButtonQRZcheck.Text = "Check  sended";
            this.xRadioButtonQRZcheck.UseVisualStyleBackColor = true;
            // 
            // xRadioButtonQRZnic
            // 
            this.xRadioButtonQRZnic.Checked = true;
            this.xRadioButtonQRZnic.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xRadioButtonQRZnic.Location = new System.Drawing.Point(35, 26);
            this.xRadioButtonQRZnic.Name = "xRadioButtonQRZnic";
            this.xRadioButtonQRZnic.Size = new System.Drawing.Size(136, 27);
            this.xRadioButtonQRZnic.TabIndex = 0;
            this.xRadioButtonQRZnic.TabStop = true;
            this.xRadioButtonQRZnic.Text = "Don't change";
            this.xRadioButtonQRZnic.UseVisualStyleBackColor = true;
            // 
            // groupBoxLoTW
            // 
            this.groupBoxLoTW.Controls.Add(this.xRadioButtonLoTWuncheck);
            this.groupBoxLoTW.Controls.Add(this.xRadioButtonLoTWcheck);
            this.groupBoxLoTW.Controls.Add(this.xRadioButtonLoTWnic);
            this.groupBoxLoTW.ForeColor = System.Drawing.Color.FromArgb(224, 224, 225);
            this.groupBoxLoTW.Location = new System.Drawing.Point(51, 87);
            this.groupBoxLoTW.Name = "groupBoxLoTW";
            this.groupBoxLoTW.Size = new System.Drawing.Size(686, 69);
            this.groupBoxLoTW.TabIndex = 6;
            this.groupBoxLoTW.TabStop = false;
            this.groupBoxLoTW.Text = "Sended to LoTW";
            // 
            // xRadioButtonLoTWuncheck
            // 
            this.xRadioButtonLoTWuncheck.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xRadioButtonLoTWuncheck.Location = new System.Drawing.Point(483, 26);
            this.xRadioButtonLoTWuncheck.Name = "xRadioButtonLoTWuncheck";
            this.xRadioButtonLoTWuncheck.Size = new System.Drawing.Size(161, 27);
            this.xRadioButtonLoTWuncheck.TabIndex = 2;
            this.xRadioButtonLoTWuncheck.Text = "Uncheck sended";
            this.xRadioButtonLoTWuncheck.UseVisualStyleBackColor = true;
            // 
            // xRadioButtonLoTWcheck
            // 
            this.xRadioButtonLoTWcheck.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xRadioButtonLoTWcheck.Location = new System.Drawing.Point(253, 26);
            this.xRadioButtonLoTWcheck.Name = "xRadioButtonLoTWcheck";
            this.xRadioButtonLoTWcheck.Size = new System.Drawing.Size(148, 27);
            this.xRadioButtonLoTWcheck.TabIndex = 1;
            this.xRadioButtonLoTWcheck.Text = "Check  sended";
            this.xRadioButtonLoTWcheck.UseVisualStyleBackColor = true;
            // 
            // xRadioButtonLoTWnic
            // 
            this.xRadioButtonLoTWnic.Checked = true;
            this.xRadioButtonLoTWnic.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xRadioButtonLoTWnic.Location = new System.Drawing.Point(35, 26);
            this.xRadioButtonLoTWnic.Name = "xRadioButtonLoTWnic";
            this.xRadioButtonLoTWnic.Size = new System.Drawing.Size(136, 27);
            this.xRadioButtonLoTWnic.TabIndex = 0;
            this.xRadioButtonLoTWnic.TabStop = true;
            this.xRadioButtonLoTWnic.Text = "Don't change";
            this.xRadioButtonLoTWnic.UseVisualStyleBackColor = true;
            // 
            // groupBoxHRD
            // 
            this.groupBoxHRD.Controls.Add(this.xRadioButtonHRDuncheck);
            this.groupBoxHRD.Controls.Add(this.xRadioButtonHRDcheck);
            this.groupBoxHRD.Controls.Add(this.xRadioButtonHRDnic);
            this.groupBoxHRD.ForeColor = System.Drawing.Color.FromArgb(224, 224, 225);
            this.groupBoxHRD.Location = new System.Drawing.Point(51, 162);
            this.groupBoxHRD.Name = "groupBoxHRD";
            this.groupBoxHRD.Size = new System.Drawing.Size(686, 69);
            this.groupBoxHRD.TabIndex = 7;
            this.groupBoxHRD.TabStop = false;
            this.groupBoxHRD.Text = "Sended to HrdLog";
            // 
            // xRadioButtonHRDuncheck
            // 
            this.xRadioButtonHRDuncheck.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xRadioButtonHRDuncheck.Location = new System.Drawing.Point(483, 26);
            this.xRadioButtonHRDuncheck.Name = "xRadioButtonHRDuncheck";
            this.xRadioButtonHRDuncheck.Size = new System.Drawing.Size(161, 27);
            this.xRadioButtonHRDuncheck.TabIndex = 2;
            this.xRadioButtonHRDuncheck.Text = "Uncheck sended";
            this.xRadioButtonHRDuncheck.UseVisualStyleBackColor = true;
            // 
            // xRadioButtonHRDcheck
            // 
            this.xRadioButtonHRDcheck.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xRadioButtonHRDcheck.Location = new System.Drawing.Point(253, 26);
            this.xRadioButtonHRDcheck.Name = "xRadioButtonHRDcheck";
            this.xRadioButtonHRDcheck.Size = new System.Drawing.Size(148, 27);
            this.xRadioButtonHRDcheck.TabIndex = 1;
            this.xRadioButtonHRDcheck.Text = "Check  sended";
            this.xRadioButtonHRDcheck.UseVisualStyleBackColor = true;
            // 
            // xRadioButtonHRDnic
            // 
            this.xRadioButtonHRDnic.Checked = true;
            this.xRadioButtonHRDnic.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xRadioButtonHRDnic.Location = new System.Drawing.Point(35, 26);
            this.xRadioButtonHRDnic.Name = "xRadioButtonHRDnic";
            this.xRadioButtonHRDnic.Size = new System.Drawing.Size(136, 27);
            this.xRadioButtonHRDnic.TabIndex = 0;
            this.xRadioButtonHRDnic.TabStop = true;
            this.xRadioButtonHRDnic.Text = "Don't change";
            this.xRadioButtonHRDnic.UseVisualStyleBackColor = true;
            // 
            // groupBoxClub
            // 
            this.groupBoxClub.Controls.Add(this.xRadioButtonClubUncheck);
            this.groupBoxClub.Controls.Add(this.xRadioButtonClubCheck);
            this.groupBoxClub.Controls.Add(this.xRadioButtonClubNic);
            this.groupBoxClub.ForeColor = System.Drawing.Color.FromArgb(224, 224, 225);
            this.groupBoxClub.Location = new System.Drawing.Point(51, 237);
            this.groupBoxClub.Name = "groupBoxClub";
            this.groupBoxClub.Size = new System.Drawing.Size(686, 69);
            this.groupBoxClub.TabIndex = 8;
            this.groupBoxClub.TabStop = false;
            this.groupBoxClub.Text = "Sended to ClubLog";
            // 
            // xRadioButtonClubUncheck
            // 
            this.xRadioButtonClubUncheck.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xRadioButtonClubUncheck.Location = new System.Drawing.Point(483, 26);
            this.xRadioButtonClubUncheck.Name = "xRadioButtonClubUncheck";
            this.xRadioButtonClubUncheck.Size = new System.Drawing.Size(161, 27);
            this.xRadioButtonClubUncheck.TabIndex = 2;
            this.xRadioButtonClubUncheck.Text = "Uncheck sended";
            this.xRadioButtonClubUncheck.UseVisualStyleBackColor = true;
            // 
            // xRadioButtonClubCheck
            // 
            this.xRadioButtonClubCheck.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xRadioButtonClubCheck.Location = new System.Drawing.Point(253, 26);
            this.xRadioButtonClubCheck.Name = "xRadioButtonClubCheck";
            this.xRadioButtonClubCheck.Size = new System.Drawing.Size(148, 27);
            this.xRadioButtonClubCheck.TabIndex = 1;
            this.xRadioButtonClubCheck.Text = "Check  sended";
            this.xRadioButtonClubCheck.UseVisualStyleBackColor = true;
            // 
            // xRadioButtonClubNic
            // 
            this.xRadioButtonClubNic.Checked = true;
            this.xRadioButtonClubNic.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xRadioButtonClubNic.Location = new System.Drawing.Point(35, 26);
            this.xRadioButtonClubNic.Name = "xRadioButtonClubNic";
            this.xRadioButtonClubNic.Size = new System.Drawing.Size(136, 27);
            this.xRadioButtonClubNic.TabIndex = 0;
            this.xRadioButtonClubNic.TabStop = true;
            this.xRadioButtonClubNic.Text = "Don't change";
            this.xRadioButtonClubNic.UseVisualStyleBackColor = true;
            // 
            // groupBoxEmail
            // 
            this.groupBoxEmail.Controls.Add(this.xRadioButtonEmailUncheck);
            this.groupBoxEmail.Controls.Add(this.xRadioButtonEmailCheck);
            this.groupBoxEmail.Controls.Add(this.xRadioButtonEmailNic);
            this.groupBoxEmail.ForeColor = System.Drawing.Color.FromArgb(224, 224, 225);
            this.groupBoxEmail.Location = new System.Drawing.Point(51, 312);
            this.groupBoxEmail.Name = "groupBoxEmail";
            this.groupBoxEmail.Size = new System.Drawing.Size(686, 69);
            this.groupBoxEmail.TabIndex = 6;
            this.groupBoxEmail.TabStop = false;
            this.groupBoxEmail.Text = "Sended via email";
            // 
            // xRadioButtonEmailUncheck
            // 
            this.xRadioButtonEmailUncheck.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xRadioButtonEmailUncheck.Location = new System.Drawing.Point(483, 26);
            this.xRadioButtonEmailUncheck.Name = "xRadioButtonEmailUncheck";
            this.xRadioButtonEmailUncheck.Size = new System.Drawing.Size(161, 27);
            this.xRadioButtonEmailUncheck.TabIndex = 2;
            this.xRadioButtonEmailUncheck.Text = "Uncheck sended";
            this.xRadioButtonEmailUncheck.UseVisualStyleBackColor = true;
            // 
            // xRadioButtonEmailCheck
            // 
            this.xRadioButtonEmailCheck.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xRadioButtonEmailCheck.Location = new System.Drawing.Point(253, 26);
            this.xRadioButtonEmailCheck.Name = "xRadioButtonEmailCheck";
            this.xRadioButtonEmailCheck.Size = new System.Drawing.Size(148, 27);
            this.xRadioButtonEmailCheck.TabIndex = 1;
            this.xRadioButtonEmailCheck.Text = "Check  sended";
            this.xRadioButtonEmailCheck.UseVisualStyleBackColor = true;
            // 
            // xRadioButtonEmailNic
            // 
            this.xRadioButtonEmailNic.Checked = true;
            this.xRadioButtonEmailNic.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xRadioButtonEmailNic.Location = new System.Drawing.Point(35, 26);
            this.xRadioButtonEmailNic.Name = "xRadioButtonEmailNic";
            this.xRadioButtonEmailNic.Size = new System.Drawing.Size(136, 27);
            this.xRadioButtonEmailNic.TabIndex = 0;
            this.xRadioButtonEmailNic.TabStop = true;
            this.xRadioButtonEmailNic.Text = "Don't change";
            this.xRadioButtonEmailNic.UseVisualStyleBackColor = true;
            // 
            // xButtonGo
            // 
            this.xButtonGo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xButtonGo.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.xButtonGo.IgnoreForeColorChange = true;
            this.xButtonGo.Location = new System.Drawing.Point(49, 537);
            this.xButtonGo.Name = "xButtonGo";
            this.xButtonGo.Size = new System.Drawing.Size(276, 57);
            this.xButtonGo.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonGo.TabIndex = 10;
            this.xButtonGo.Text = "Change for all QSO\r\noperation can't be undone";
            this.xButtonGo.TextLarge = "Change for all QSO";
            this.xButtonGo.TextSmall = "operation can't be undone";
            this.xButtonGo.UseVisualStyleBackColor = true;
            this.xButtonGo.Click += new System.EventHandler(this.xButtonGo_Click);
            // 
            // labelWorking
            // 
            this.labelWorking.AutoSize = true;
            this.labelWorking.ForeColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.labelWorking.Location = new System.Drawing.Point(47, 597);
            this.labelWorking.Name = "labelWorking";
            this.labelWorking.Size = new System.Drawing.Size(87, 20);
            this.labelWorking.TabIndex = 11;
            this.labelWorking.Text = "Working ...";
            this.labelWorking.Visible = false;
            // 
            // labelNothing
            // 
            this.labelNothing.AutoSize = true;
            this.labelNothing.ForeColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.labelNothing.Location = new System.Drawing.Point(47, 511);
            this.labelNothing.Name = "labelNothing";
            this.labelNothing.Size = new System.Drawing.Size(112, 20);
            this.labelNothing.TabIndex = 12;
            this.labelNothing.Text = "Nothing to do.";
            this.labelNothing.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 150;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // xRadioButtonSelected
            // 
            this.xRadioButtonSelected.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xRadioButtonSelected.Location = new System.Drawing.Point(124, 466);
            this.xRadioButtonSelected.Name = "xRadioButtonSelected";
            this.xRadioButtonSelected.Size = new System.Drawing.Size(234, 27);
            this.xRadioButtonSelected.TabIndex = 138;
            this.xRadioButtonSelected.TabStop = true;
            this.xRadioButtonSelected.Text = "Only selected fields on list";
            this.xRadioButtonSelected.UseVisualStyleBackColor = true;
            // 
            // xRadioButtonVisible
            // 
            this.xRadioButtonVisible.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xRadioButtonVisible.Location = new System.Drawing.Point(124, 433);
            this.xRadioButtonVisible.Name = "xRadioButtonVisible";
            this.xRadioButtonVisible.Size = new System.Drawing.Size(296, 27);
            this.xRadioButtonVisible.TabIndex = 137;
            this.xRadioButtonVisible.TabStop = true;
            this.xRadioButtonVisible.Text = "Only visible fields on list ex filtered";
            this.xRadioButtonVisible.UseVisualStyleBackColor = true;
            // 
            // xRadioButtonAll
            // 
            this.xRadioButtonAll.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xRadioButtonAll.Location = new System.Drawing.Point(124, 402);
            this.xRadioButtonAll.Name = "xRadioButtonAll";
            this.xRadioButtonAll.Size = new System.Drawing.Size(187, 27);
            this.xRadioButtonAll.TabIndex = 136;
            this.xRadioButtonAll.TabStop = true;
            this.xRadioButtonAll.Text = "All fields in Logbook";
            this.xRadioButtonAll.UseVisualStyleBackColor = true;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // FormChangeSended
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.CancelButton = this.xButtonClose;
            this.ClientSize = new System.Drawing.Size(798, 634);
            this.Controls.Add(this.xRadioButtonSelected);
            this.Controls.Add(this.xRadioButtonVisible);
            this.Controls.Add(this.xRadioButtonAll);
            this.Controls.Add(this.labelNothing);
            this.Controls.Add(this.labelWorking);
            this.Controls.Add(this.xButtonGo);
            this.Controls.Add(this.groupBoxEmail);
            this.Controls.Add(this.groupBoxClub);
            this.Controls.Add(this.groupBoxHRD);
            this.Controls.Add(this.groupBoxLoTW);
            this.Controls.Add(this.groupBoxQRZ);
            this.Controls.Add(this.labelRange);
            this.Controls.Add(this.xButtonClose);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChangeSended";
            this.ShowInTaskbar = false;
            this.Text = "Change sended status to external services";
            this.Load += new System.EventHandler(this.FormChangeSended_Load);
            this.groupBoxQRZ.ResumeLayout(false);
            this.groupBoxQRZ.PerformLayout();
            this.groupBoxLoTW.ResumeLayout(false);
            this.groupBoxLoTW.PerformLayout();
            this.groupBoxHRD.ResumeLayout(false);
            this.groupBoxHRD.PerformLayout();
            this.groupBoxClub.ResumeLayout(false);
            this.groupBoxClub.PerformLayout();
            this.groupBoxEmail.ResumeLayout(false);
            this.groupBoxEmail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
