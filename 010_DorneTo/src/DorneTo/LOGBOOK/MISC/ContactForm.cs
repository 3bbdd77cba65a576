/*
 * Sends a message by email from the form's three text fields, optionally attaching the program
 * log, the current logbook CSV and the configuration file packed into one zip. The constructor
 * fills subject and message, and its exception flag later makes Load apply the red scheme instead
 * of the dark one. The send handler checks the fields, gathers whichever selected files exist,
 * zips them, sends through SMTP and reports through status. status sets statusErr, and the send
 * handler sets lastError; clicking the status label then shows that error text, but only after a
 * failed send.
 */
using SelvaRa;
using FenviMex;
using LANG;
using DorneTo.LOGBOOK;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;

namespace DorneTo.LOGBOOK.MISC
{
    public partial class ContactForm : BaseForm
    {
        /// <summary>
        /// Text shown by labelStatus_Click; it is taken from SMTP.lastError after every send
        /// attempt, or from the exception message when the send throws.
        /// </summary>
        private string lastError;
        private bool exception = false;
        /// <summary>
        /// Set only by status(false) and cleared on success or a new send, so the status label
        /// shows details only for a failure.
        /// </summary>
        private bool statusErr = false;
        public ContactForm(string title,string message, bool exception)
        {
            InitializeComponent();
            xTextSubject.Text = title;
            xTextMessage.Text = message;
            this.exception = exception;
            // An exception report stays above other windows.
            TopMost = exception;
        }

        private void xButtonSMTPConfig_Click(object sender, EventArgs e)
        {
            try
            {
                new FenviMex.SMTP_config().ShowDialog(this);
                // SMTP is reinitialised once the settings dialog closes, and any earlier send
                // result is hidden.
                SMTP.INIT();
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
            labelStatus.Visible= false;
        }


        private void ContactForm_Load(object sender, EventArgs e)
        {
            // Taken before PROCKI.loadFormSizeAndLog runs, so the minimum is the designer size,
            // not a restored saved size.
            MinimumSize = new Size(Width, Height);
            miniWidth = Width;
            miniHeight = Height;
            FontSizes.setFormFontSize(this, components, false, false, false);
            Lang.setLanguage(this, components);
            // Runs after Lang.setLanguage, so it replaces both the designer's "Cancel" and any
            // translated text.
            xButtonClose.Text = Lang.CLOSE;
            PROCKI.loadFormSizeAndLog(this);

            if (!exception)
                VisualStyles.setDefaultDarkScheme(this, VisualStyles.DARK_MODE);
            else
            {
                VisualStyles.setRedScheme(this);
                // Set after setRedScheme so this dark red background is the one that remains.
                BackColor = Color.FromArgb(32, 0, 0);
            }



        }

        private void xButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ContactForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            PROCKI.saveFormSizeAndLog(this, Log.Event.formClose);
        }

        private void xButtonSendEmail_Click(object sender, EventArgs e)
        {
            try
            {
                errorProvider1.Clear();
                labelStatus.Visible = true;
                statusErr = false;
                labelStatus.Text = Lang.getText(this, "emailSending", "Sending email ...");
                labelStatus.ForeColor = Color.FromArgb(255, 255, 128);
                // Lets the "Sending" text paint before the blocking send begins.
                Application.DoEvents();
                // Any empty field stops the send; each one is checked so all get their error mark.
                bool check = false;
                check |= xTextEmailTo.checkTextIsEmpty(errorProvider1, Lang.getText(this, "emailAdrEmpty", "Email to is empty"));
                check |= xTextSubject.checkTextIsEmpty(errorProvider1, Lang.getText(this, "emailSubjectEmpty", "Email subject is empty"));
                check |= xTextMessage.checkTextIsEmpty(errorProvider1, Lang.getText(this, "emailMessageEmpty", "Email message is empty"));
                if (check) { labelStatus.Visible = false; return; }

                // SMTP is initialised here only when no host is loaded yet.
                if (String.IsNullOrEmpty(SMTP.Host))
                    SMTP.INIT();

                List<string> sendFiles = new List<string>();
                if (xCheckBoxLogFile.Checked)
                {
                    if (File.Exists(Log.getLogFileName()))
                        sendFiles.Add(Log.getLogFileName());
                }

                if (xCheckBoxLogBook.Checked)
                {
                    // A flag value starting with "T" adds the CONTESTS folder; otherwise the empty
                    // segment is skipped by Path.Combine. With flag "true" and name "A" the path
                    // is exePath\LOGBOOKS\CONTESTS\A\logBook.csv; with "false" it is
                    // exePath\LOGBOOKS\A\logBook.csv. If either setting is missing, no logbook is
                    // attached.
                    string isContest_s = Config.ReadValue("LogBook", "isContestMode", "").ToUpper();
                    string lbName_s = Config.ReadValue("LogBook", "logBookName", "");

                    if (!String.IsNullOrEmpty(isContest_s) && !String.IsNullOrEmpty(lbName_s))
                    {
                        string logBookCsv = Path.Combine(PROCKI.exePath, "LOGBOOKS", isContest_s.StartsWith("T") ? "CONTESTS" : "", lbName_s, "logBook.csv");
                        if (File.Exists(logBookCsv))
                            sendFiles.Add(logBookCsv);
                    }
                }

                if (xCheckBoxConfiguration.Checked)
                {
                    if (File.Exists(Config.currentFileName))
                        sendFiles.Add(Config.currentFileName);
                }

                if (sendFiles.Count > 0)
                {
                    string zipFn = LogBook.dataFolderB + "contactFormAttachment.zip";
                    // ZipFile.Open in Create mode throws if the file exists, so any zip left by an
                    // earlier send is removed first.
                    if (File.Exists(zipFn)) File.Delete(zipFn);
                    using (ZipArchive zipArchive = ZipFile.Open(zipFn, ZipArchiveMode.Create, System.Text.Encoding.UTF8))
                    {
                        foreach (string fn in sendFiles)
                        {
                            string fnn = getFn(fn);
                            zipArchive.CreateEntryFromFile(fn, fnn, CompressionLevel.Optimal);
                        }
                    }
                    // The using block has already closed the archive, so the zip is complete on
                    // disk before it is sent.
                    status(SMTP.SendMessageA(xTextEmailTo.Text, xTextSubject.Text, xTextMessage.Text, false, zipFn));
                }
                else
                    status(SMTP.SendMessage(xTextEmailTo.Text, xTextSubject.Text, xTextMessage.Text, false));

                // Copied even after success; it is shown only when statusErr is set.
                lastError = SMTP.lastError;
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                status(false);
                lastError = ex.Message;
            }
        }

        private void status(bool v)
        {
            if (v)
            {
                labelStatus.Visible = true;
                statusErr = false;
                labelStatus.Text = Lang.getText(this, "emailSent", "Email sent successfully");
                labelStatus.ForeColor = Color.Lime;
            }
            else
            {
                statusErr = true;
                labelStatus.Visible = true;
                labelStatus.Text = Lang.getText(this, "emailError", "Erros while sending emai.\r\nCheck configuration.");
                labelStatus.ForeColor = Color.FromArgb(255, 128, 128);
            }
        }

        /// <summary>
        /// Removes every occurrence of PROCKI.exePathB, so files under that folder get relative
        /// entry names in the zip, and other paths are left as they are.
        /// </summary>
        private string getFn(string fn)
        {
            return fn.Replace(PROCKI.exePathB, "");
        }

        private void labelStatus_Click(object sender, EventArgs e)
        {
            if (statusErr)
                MessageBox.ShowError(lastError);
        }

        private void ContactForm_Shown(object sender, EventArgs e)
        {
            // Focus goes to the message with the caret after any prefilled text, scrolled into
            // view.
            ActiveControl = xTextMessage;
            xTextMessage.SelectionStart= xTextMessage.Text.Length;
            xTextMessage.SelectionLength=0;
            xTextMessage.ScrollToCaret();
        }
    }
}
