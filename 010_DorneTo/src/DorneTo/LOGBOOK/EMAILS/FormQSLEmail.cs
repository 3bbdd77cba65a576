using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DorneTo.LOGBOOK.EMAILS
{
    /// <summary>
    /// Lists the QSOs with an e-mail address and no QSL sent yet; Send mails a QSL card for each
    /// checked one (emailQSL) and saves the book with their sendedViaEmail flags.
    /// </summary>
    public class FormQSLEmail : BaseForm
    {
        private global::LOGBOOK.FormLOGS fLogs;
        private List<LogBook.logElement> toSend = new List<LogBook.logElement>();

        public FormQSLEmail(global::LOGBOOK.FormLOGS fLogs)
        {
            this.fLogs = fLogs;
            InitializeComponent();
            AfterInit(components);
            xButtonClose.Text = LANG.Lang.CLOSE;
            // Only QSOs that are not deleted, not yet sent and have an address are listed. Item i
            // of checkedListBox1 always belongs to toSend[i], so the two lists must be filled and
            // kept together.
            foreach (LogBook.logElement le in fLogs.book.log)
                if (!le.isDeleted && !le.sendedViaEmail && !string.IsNullOrWhiteSpace(le.email))
                {
                    toSend.Add(le);
                    checkedListBox1.Items.Add(le.dateString + "  " + le.theirCallSign + "  " + le.band + " " + le.mode + "  <" + le.email.Trim() + ">", true);
                }
            labelStatus.Text = LANG.Lang.formatText(this, "toSend", "QSOs to send: {0}", toSend.Count.ToString());
        }

        private void xButtonSend_Click(object sender, EventArgs e)
        {
            int ok = 0, bad = 0;
            xButtonSend.Enabled = false;
            for (int i = 0; i < toSend.Count; i++)
            {
                // Skips unchecked rows and QSOs whose sent flag is already set.
                if (!checkedListBox1.GetItemChecked(i) || toSend[i].sendedViaEmail) continue;
                labelStatus.Text = LANG.Lang.formatText(this, "sending", "Sending to {0} ...", toSend[i].theirCallSign);
                // Lets the status label repaint between mails. Send is disabled above, so a click
                // during DoEvents cannot start a second run.
                Application.DoEvents();
                // A sent QSO is unchecked, so pressing Send again after some errors retries only
                // the failed ones.
                if (emailQSL.sendQSL(toSend[i], fLogs.book.timeInUTC, out string error)) { ok++; checkedListBox1.SetItemChecked(i, false); }
                else { bad++; textBoxLog.AppendText(toSend[i].theirCallSign + ": " + error + "\r\n"); }
            }
            // The book is written only when at least one mail went out.
            if (ok > 0) fLogs.book.saveBook(true);
            // Red if any mail failed, even when others were sent.
            labelStatus.ForeColor = bad > 0 ? Color.FromArgb(255, 128, 128) : Color.Lime;
            labelStatus.Text = LANG.Lang.formatText(this, "sent", "Sent: {0}, errors: {1}", ok.ToString(), bad.ToString());
            xButtonSend.Enabled = true;
        }

        private void xButtonSMTP_Click(object sender, EventArgs e)
        {
            new FenviMex.SMTP_config().ShowDialog(this);
            // SMTP settings are read again however the dialog was closed.
            FenviMex.SMTP.INIT();
        }

        private void xButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private System.ComponentModel.IContainer components;
        private CheckedListBox checkedListBox1;
        private TextBox textBoxLog;
        private Label labelStatus;
        private XButton xButtonSend, xButtonSMTP, xButtonClose;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            checkedListBox1 = new CheckedListBox { Name = "checkedListBox1", Location = new Point(15, 15), Size = new Size(700, 260), CheckOnClick = true, BackColor = Color.FromArgb(54, 54, 54), ForeColor = Color.FromArgb(224, 224, 224), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom };
            textBoxLog = new TextBox { Name = "textBoxLog", Location = new Point(15, 285), Size = new Size(700, 80), Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom };
            labelStatus = new Label { Name = "labelStatus", Location = new Point(15, 372), Size = new Size(700, 25), Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom };
            xButtonSMTP = new XButton { Name = "xButtonSMTP", Location = new Point(15, 405), Size = new Size(220, 46), Text = "Configure SMTP server", TextLarge = "Configure SMTP server", TextSmall = "", Anchor = AnchorStyles.Left | AnchorStyles.Bottom };
            xButtonSend = new XButton { Name = "xButtonSend", Location = new Point(410, 405), Size = new Size(147, 46), Text = "Send", TextLarge = "Send", TextSmall = "", Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
            xButtonClose = new XButton { Name = "xButtonClose", Location = new Point(568, 405), Size = new Size(147, 46), Text = "Close", TextLarge = "Close", TextSmall = "", Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
            xButtonSMTP.Click += new EventHandler(xButtonSMTP_Click);
            xButtonSend.Click += new EventHandler(xButtonSend_Click);
            xButtonClose.Click += new EventHandler(xButtonClose_Click);
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(32, 32, 32);
            ForeColor = Color.FromArgb(224, 224, 224);
            ClientSize = new Size(730, 465);
            Controls.AddRange(new Control[] { checkedListBox1, textBoxLog, labelStatus, xButtonSMTP, xButtonSend, xButtonClose });
            Font = new Font("Microsoft Sans Serif", 10.2F);
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            Name = "FormQSLEmail";
            Text = "Send QSL via e-mail";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Shows a sent QSL card. Delete removes its files and ends with Abort, so the caller forgets
    /// the card's id.
    /// </summary>
    public class FormQSLPreview : BaseForm
    {
        private string qslFile, imgFile;

        public FormQSLPreview(string qslFile, string imgFile)
        {
            this.qslFile = qslFile;
            this.imgFile = imgFile;
            components = new System.ComponentModel.Container();
            pictureBox1 = new PictureBox { Location = new Point(10, 10), Size = new Size(720, 448), SizeMode = PictureBoxSizeMode.Zoom, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom };
            // The decoded image is copied into a new Bitmap so the file can be closed here.
            // Image.FromStream needs its stream kept open, and the copy lets Delete remove the
            // file later.
            using (System.IO.FileStream fs = System.IO.File.OpenRead(imgFile)) pictureBox1.Image = new Bitmap(Image.FromStream(fs));
            xButtonHtml = new XButton { Name = "xButtonHtml", Location = new Point(10, 468), Size = new Size(180, 46), Text = "Open html card", TextLarge = "Open html card", TextSmall = "", Anchor = AnchorStyles.Left | AnchorStyles.Bottom };
            xButtonDelete = new XButton { Name = "xButtonDelete", Location = new Point(425, 468), Size = new Size(147, 46), Text = "Delete", TextLarge = "Delete", TextSmall = "", Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
            xButtonClose = new XButton { Name = "xButtonClose", Location = new Point(583, 468), Size = new Size(147, 46), Text = "Close", TextLarge = "Close", TextSmall = "", Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
            xButtonHtml.Click += (s, e) => WineHelper.showInWebBrowser(qslFile);
            xButtonDelete.Click += new EventHandler(xButtonDelete_Click);
            xButtonClose.Click += (s, e) => Close();
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(32, 32, 32);
            ClientSize = new Size(740, 525);
            Controls.AddRange(new Control[] { pictureBox1, xButtonHtml, xButtonDelete, xButtonClose });
            Font = new Font("Microsoft Sans Serif", 10.2F);
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            Name = "FormQSLPreview";
            Text = "QSL";
            AfterInit(components);
            xButtonClose.Text = LANG.Lang.CLOSE;
        }

        private void xButtonDelete_Click(object sender, EventArgs e)
        {
            // Only the first button of the question confirms; any other answer leaves the files.
            if (LANG.Lang.ShowQuestionWarning(this, "confirmDel", "Are You sure to delete this file?\r\nOperation cannot be undone.") != FastQuestionResult.btn1) return;
            pictureBox1.Image?.Dispose();
            pictureBox1.Image = null;
            System.IO.File.Delete(qslFile);
            System.IO.File.Delete(imgFile);
            // Setting DialogResult closes the modal dialog. Abort tells the caller the card is
            // gone.
            DialogResult = DialogResult.Abort;
        }

        private System.ComponentModel.IContainer components;
        private PictureBox pictureBox1;
        private XButton xButtonHtml, xButtonDelete, xButtonClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
