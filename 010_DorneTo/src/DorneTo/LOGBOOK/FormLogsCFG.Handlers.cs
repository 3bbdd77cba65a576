using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using DorneTo.LOGBOOK.CLASSES;
using DorneTo.LOGBOOK.IMPORT_EXPORT;
using DorneTo.LOGBOOK.MAP;
using DorneTo.LOGBOOK.TELNET;
using NAudio.Wave;

namespace DorneTo.LOGBOOK
{
    /// <summary>
    /// The handlers of the settings dialog's buttons: logbook tools (import, export, backup,
    /// restore, join, check), profiles, services, clusters, program data downloads, Wine tests.
    /// </summary>
    public partial class FormLogsCFG : BaseForm
    {
        private const string helpURL = "https://hamsuite.example/en/logbook-2/";

        #region form

        private void FormLogsCfg_Load(object sender, EventArgs e)
        {
            PROCKI.CenterFormToParentForm(this, fLogs, true);
        }

        private void logsCFG_FormClosing(object sender, FormClosingEventArgs e)
        {
            addsClose();
        }

        private void FormLogsCFG_FormClosed(object sender, FormClosedEventArgs e)
        {
            timercoffe.Stop();
        }

        private void FormLogsCFG_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 works only without Alt, Ctrl or Shift.
            if (e.KeyCode == Keys.F1 && !e.Alt && !e.Control && !e.Shift) WineHelper.showInWebBrowser(helpURL);
        }

        /// <summary>
        /// The fonts are listed the first time the Appearance tab is shown (it takes a moment).
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The font lists are filled only once per dialog.
            if (tabControl1.SelectedTab == tabPageApperance && !fontsFilled)
            {
                fontsFilled = true;
                foreach (ComboBox c in new[] { comboBoxBaseFont, comboBoxGridsFont, comboBoxMenusFont })
                {
                    // The typed or loaded font name is kept across filling the list.
                    string t = c.Text;
                    c.Items.AddRange(FontFamily.Families.Select(f => (object)f.Name).ToArray());
                    c.Text = t;
                }
            }
            // The device list is filled only while it is empty, so when no device is found it is
            // tried again each time the tab is shown.
            if (tabControl1.SelectedTab == tabPageAudio && comboBoxAudioDev.Items.Count == 0)
            {
                string t = comboBoxAudioDev.Text;
                try
                {
                    for (int i = 0; i < WaveInEvent.DeviceCount; i++) comboBoxAudioDev.Items.Add(WaveInEvent.GetCapabilities(i).ProductName);
                }
                catch (Exception ex) { Log.AddException(ex); }
                comboBoxAudioDev.Text = t;
                // Called directly to update the error label after the list is filled.
                comboBoxAudioDev_SelectedIndexChanged(null, null);
            }
        }

        private void tabPageLogBook_Click(object sender, EventArgs e) { }

        private void tabPagePOTAMap_Click(object sender, EventArgs e) { }

        private void textBoxLogQRZ_Load(object sender, EventArgs e) { }

        /// <summary>
        /// The coffee picture blinks its frame every few seconds while the dialog is open.
        /// </summary>
        private void timercoffe_Tick(object sender, EventArgs e)
        {
            pictureBox2.BorderStyle = pictureBox2.BorderStyle == BorderStyle.Fixed3D ? BorderStyle.None : BorderStyle.Fixed3D;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            linkLabelAbout_LinkClicked(sender, null);
        }

        private void linkLabelAbout_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The main form's about box is used when the main form exists.
            if (fLogs.f != null) fLogs.f.showAboutBox(this);
            else new AboutBox2(this, false, false).ShowDialog(this);
        }

        private void linkLabelContact_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ContactForm();
        }

        private void xButtonContactForm_Click(object sender, EventArgs e)
        {
            ContactForm();
        }

        private void linkLabelQRZ_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) { WineHelper.showInWebBrowser("https://www.qrz.com"); }
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) { WineHelper.showInWebBrowser("https://shop.qrz.com"); }
        private void linkLabelMoreQRZInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) { WineHelper.showInWebBrowser("https://www.qrz.com/page/xml_data.html"); }
        private void linkLabelLoTW_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) { WineHelper.showInWebBrowser("https://lotw.arrl.org"); }
        private void linkLabelHrdLog_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) { WineHelper.showInWebBrowser("https://www.hrdlog.net"); }
        private void linkLabelClubLog_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) { WineHelper.showInWebBrowser("https://clublog.org"); }
        private void linkLabelVisitDORRARO_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) { WineHelper.showInWebBrowser("https://radiolog.example"); }
        private void linkLabelOnlineHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) { WineHelper.showInWebBrowser(helpURL); }

        private void labelPrefSuf_Click(object sender, EventArgs e)
        {
            MessageBox.ShowInfo(LANG.Lang.getText(this, "prefSufInfo", "Prefix: the part before the slash, e.g. DL in DL/SP9XX.\r\nSuffix: the part after it, e.g. P in SP9XX/P.\r\nThe service gets the call without the checked parts."));
        }

        private void labelPrefSuf1_Click(object sender, EventArgs e)
        {
            labelPrefSuf_Click(sender, e);
        }

        #endregion

        #region LogBook tab

        private void xRadioButtonStandardLog_CheckedChanged(object sender, EventArgs e)
        {
            xButtonNewContest.Enabled = xRadioButtonContest.Checked;
            // Editing and ending are possible only when the logbook is in contest mode and the
            // contest option is checked.
            xButtonEditCurrentContest.Enabled = xButtonEndContest.Enabled = book.isContestMode && xRadioButtonContest.Checked;
            fillLogBookNames();
        }

        /// <summary>
        /// A new contest logbook under the name typed in the logbook name box.
        /// </summary>
        private void xButtonNewContest_Click(object sender, EventArgs e)
        {
            string name = LogBook.removeBadPathChars(comboBoxLogBookName.Text.Trim(), false);
            // The name is checked after removing bad path characters. A name left empty, or one
            // whose contest folder already exists, is refused.
            if (name.Length == 0 || Directory.Exists(Path.Combine(logbooksFolder(true), name)))
            {
                errorProvider1.SetError(comboBoxLogBookName, LANG.Lang.getText(this, "contestName", "Enter a new contest name"));
                return;
            }
            Directory.CreateDirectory(Path.Combine(logbooksFolder(true), name));
            // Only the contest ID is set here. The name is put in the name box, and the logbook
            // itself isn't switched.
            book.contest.contestData.contestID = name;
            fillLogBookNames();
            comboBoxLogBookName.Text = name;
        }

        private void xButtonEditCurrentContest_Click(object sender, EventArgs e)
        {
            LogBook.contestSettings c = book.contest.contestData;
            bool auto = c.autoGenerate;
            string[] v = askTexts(xButtonEditCurrentContest.Text, new[] { "Contest ID:", "CQ text:" }, new[] { c.contestID, c.overwriteCQstring }, "Generate serial numbers", ref auto);
            if (v == null) return;
            c.contestID = v[0];
            c.overwriteCQstring = v[1];
            // The CQ text override is switched on exactly when a CQ text is given.
            c.overwriteCQ = v[1].Length > 0;
            c.autoGenerate = auto;
            book.SAVE();
        }

        /// <summary>
        /// Ends the contest: its logbook can be exported, and the standard logbook comes back.
        /// </summary>
        private void xButtonEndContests_Click(object sender, EventArgs e)
        {
            // The export runs before contest mode is cleared, while the contest logbook is still
            // loaded. SAVE comes before LOAD so the standard logbook is loaded with the changed
            // settings, and loadSettings then refreshes the dialog.
            if (LANG.Lang.ShowQuestionWarning(this, "endContest", "End the contest and go back to the standard LogBook?") != FastQuestionResult.btn1) return;
            fLogs.EXPORT();
            book.isContestMode = false;
            book.logBookName = Config.ReadValue("LogBook", "standardLogBookName", "default");
            book.SAVE();
            book.LOAD();
            loadSettings();
        }

        private void xButtonEdit_Click(object sender, EventArgs e)
        {
            // The folder is created first so the explorer has something to open.
            Directory.CreateDirectory(logbooksFolder(xRadioButtonContest.Checked));
            WineHelper.ShowInExplorer(logbooksFolder(xRadioButtonContest.Checked), false, true);
        }

        private void checkBoxLOGisManinWindow_CheckedChanged(object sender, EventArgs e)
        {
            xButtonTRXConfig.Enabled = !checkBoxLOGisManinWindow.Checked;
        }

        private void xButtonTRXConfig_Click(object sender, EventArgs e)
        {
            fLogs.f?.TRXConfigPanelToolStripMenuItem_Click(sender, e);
        }

        private void xCheckBoxHideProgram_CheckedChanged(object sender, EventArgs e)
        {
            // The program combo stays enabled while the program is shown, or while a program other
            // than the first is selected.
            comboBoxProgram.Enabled = !xCheckBoxHideProgram.Checked || comboBoxProgram.SelectedIndex > 0;
        }

        private void xButton1_Click(object sender, EventArgs e)
        {
            fLogs.EXPORT();
        }

        private void xButtonImport_Click(object sender, EventArgs e)
        {
            new FormImport(fLogs).ShowDialog(this);
        }

        private void xButtonShowInExplorer_Click(object sender, EventArgs e)
        {
            WineHelper.ShowInExplorer(book.fileName, true, false);
        }

        private static string backupsFolder
        {
            // The folder is created on every read, so callers can write into it at once.
            get { string b = Path.Combine(PROCKI.exePath, "BACKUPS"); Directory.CreateDirectory(b); return b; }
        }

        /// <summary>
        /// A zip of the logbooks (LOGBOOKS) and the settings (CONFIGS), in BACKUPS.
        /// </summary>
        public static string makeBackup()
        {
            // The name has one-second resolution. A second backup in the same second finds the
            // file already there, Create mode then throws an IOException, and the button handler
            // shows it.
            string zip = Path.Combine(backupsFolder, "backup_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".zip");
            using (ZipArchive z = ZipFile.Open(zip, ZipArchiveMode.Create))
                foreach (string dir in new[] { "LOGBOOKS", "CONFIGS" })
                {
                    string d = Path.Combine(PROCKI.exePath, dir);
                    if (!Directory.Exists(d)) continue;
                    foreach (string f in Directory.GetFiles(d, "*", SearchOption.AllDirectories))
                        z.CreateEntryFromFile(f, f.Substring(PROCKI.exePath.TrimEnd(Path.DirectorySeparatorChar).Length + 1).Replace('\\', '/'));
                }
            return zip;
        }

        /// <summary>
        /// Puts back the logbook files of a backup zip (not the settings) and reloads the logbook.
        /// Returns the number of files restored.
        /// </summary>
        public static int restoreBackup(string zip, LogBook book)
        {
            int n = 0;
            using (ZipArchive z = ZipFile.OpenRead(zip))
                foreach (ZipArchiveEntry en in z.Entries)
                {
                    // Only logbook entries are restored; CONFIGS entries are skipped. An empty
                    // Name marks a folder entry, which has no file to extract.
                    if (!en.FullName.StartsWith("LOGBOOKS/", StringComparison.OrdinalIgnoreCase) || en.Name.Length == 0) continue;
                    string target = Path.Combine(PROCKI.exePath, en.FullName.Replace('/', Path.DirectorySeparatorChar));
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    // Files in the zip overwrite the current ones. Logbook files that aren't in
                    // the zip are left in place.
                    en.ExtractToFile(target, true);
                    n++;
                }
            // The logbook is reloaded even when no file was restored.
            book.LOAD();
            return n;
        }

        private void xButtonMakeBackup_Click(object sender, EventArgs e)
        {
            try
            {
                string zip = makeBackup();
                MessageBox.ShowInfo(LANG.Lang.getText(this, "backupDone", "Backup saved:") + "\r\n" + zip);
            }
            catch (Exception ex) { Log.AddException(ex); MessageBox.ShowError(ex.Message); }
        }

        private void xButtonRestoreLogBookFromBackup_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog d = new OpenFileDialog { InitialDirectory = backupsFolder, Filter = "*.zip|*.zip" })
            {
                if (d.ShowDialog(this) != DialogResult.OK) return;
                if (LANG.Lang.ShowQuestionWarning(this, "restoreBackup", "The LogBooks will be replaced by the ones in the backup.\r\nContinue?") != FastQuestionResult.btn1) return;
                try
                {
                    int n = restoreBackup(d.FileName, book);
                    MessageBox.ShowInfo(LANG.Lang.formatText(this, "restored", "Restored files: {0}", n.ToString()));
                }
                catch (Exception ex) { Log.AddException(ex); MessageBox.ShowError(ex.Message); }
            }
        }

        private void xButtonRemoveOldBackups_Click(object sender, EventArgs e)
        {
            // At least one day is kept. For example, 0 acts as 1, and 30 selects zips last written
            // more than 30 days ago.
            DateTime limit = DateTime.Now.AddDays(-(double)Math.Max(1, numericUpDownBackup.Value));
            string[] old = Directory.GetFiles(backupsFolder, "*.zip").Where(f => File.GetLastWriteTime(f) < limit).ToArray();
            // Nothing is asked when there is nothing to remove.
            if (old.Length == 0 || LANG.Lang.ShowQuestionWarning(this, "removeBackups", "Remove old backups: {0}?", old.Length.ToString()) != FastQuestionResult.btn1) return;
            foreach (string f in old) File.Delete(f);
        }

        /// <summary>
        /// Mails a zip of the current logbook to the address of the SMTP settings.
        /// </summary>
        private void xButtonZipLogBook_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a logbook file there is nothing to send.
                if (!File.Exists(book.fileName)) { MessageBox.ShowError(LANG.Lang.getText("FormChangeSended", "emptyLogBook", "LogBook is empty")); return; }
                string zip = LogBook.dataFolderB + "logBook.zip";
                // Create mode won't open a file that already exists, so the previous zip is
                // deleted first.
                if (File.Exists(zip)) File.Delete(zip);
                // The entry is always named logBook.csv, whatever the logbook file is called.
                using (ZipArchive z = ZipFile.Open(zip, ZipArchiveMode.Create)) z.CreateEntryFromFile(book.fileName, "logBook.csv");
                // SMTP is initialised only when no host is set yet.
                if (string.IsNullOrEmpty(FenviMex.SMTP.Host)) FenviMex.SMTP.INIT();
                // With no recipient set, the mail goes to the sender address.
                string to = string.IsNullOrEmpty(FenviMex.SMTP.ToEmail) ? FenviMex.SMTP.FromEmail : FenviMex.SMTP.ToEmail;
                if (FenviMex.SMTP.SendMessageA(to, "LogBook " + book.logBookName + " " + PROCKI.DateTimeToStr(DateTime.Now), book.callSign + " LogBook " + book.logBookName, false, zip))
                    MessageBox.ShowInfo(LANG.Lang.getText("ContactForm", "emailSent", "Email sent successfully"));
                else MessageBox.ShowError(FenviMex.SMTP.lastError);
            }
            catch (Exception ex) { Log.AddException(ex); MessageBox.ShowError(ex.Message); }
        }

        /// <summary>
        /// Adds the QSOs of another logbook file that this one hasn't got.
        /// </summary>
        private void xButtonJoinLogBooks_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog d = new OpenFileDialog { InitialDirectory = logbooksFolder(false), Filter = "logBook.csv|*.csv" })
            {
                // Joining the current logbook file with itself is refused.
                if (d.ShowDialog(this) != DialogResult.OK || d.FileName == book.fileName) return;
                int n = joinLogBook(book, d.FileName);
                MessageBox.ShowInfo(LANG.Lang.formatText(this, "joined", "Added QSOs: {0}", n.ToString()));
            }
        }

        public static int joinLogBook(LogBook book, string fileName)
        {
            int n = 0;
            foreach (string line in File.ReadAllLines(fileName))
            {
                if (string.IsNullOrWhiteSpace(line)) continue;
                LogBook.logElement el = new LogBook.logElement(line);
                // QSOs already in the logbook are skipped; only the ones added are counted.
                if (book.isInLog(el)) continue;
                book.addToLog(el, true);
                n++;
            }
            // The logbook is written only when something was added.
            if (n > 0) book.saveBook(true);
            return n;
        }

        private void xButtonDeleteQSOs_Click(object sender, EventArgs e)
        {
            if (LANG.Lang.ShowQuestionWarning(this, "deleteQSOs", "Delete all QSOs of the current LogBook?\r\nThe file is kept as logBook.bak.") != FastQuestionResult.btn1) return;
            book.log.Clear();
            book.saveBook(true);
        }

        /// <summary>
        /// Deletes the logbook named in the name box; the current one can't be deleted.
        /// </summary>
        private void xButtonDeleteLog_Click(object sender, EventArgs e)
        {
            string name = comboBoxLogBookName.Text.Trim();
            string dir = Path.Combine(logbooksFolder(xRadioButtonContest.Checked), name);
            // A logbook is current only if both its name and its kind (contest or standard) match.
            // A contest with the same name as the current standard logbook can be deleted.
            if (name.Length == 0 || !Directory.Exists(dir) || (name == book.logBookName && xRadioButtonContest.Checked == book.isContestMode))
            {
                errorProvider1.SetError(comboBoxLogBookName, LANG.Lang.getText(this, "cantDelete", "Choose another LogBook than the current one"));
                return;
            }
            if (LANG.Lang.ShowQuestionWarning(this, "deleteLog", "Delete the LogBook {0}?", name) != FastQuestionResult.btn1) return;
            Directory.Delete(dir, true);
            comboBoxLogBookName.Text = book.logBookName;
            fillLogBookNames();
        }

        /// <summary>
        /// Counts repeated QSOs and QSOs without a call, band, mode or valid date.
        /// </summary>
        private void xButtonCheckLogBook_Click(object sender, EventArgs e)
        {
            HashSet<string> seen = new HashSet<string>();
            int dup = 0, empty = 0, badDate = 0;
            foreach (LogBook.logElement l in book.log)
            {
                // The first occurrence of a key isn't counted; each repeat is. For example, three
                // identical QSOs give 2 duplicates. One QSO can be counted in several of these
                // totals.
                if (!seen.Add(l.dateString + l.theirCallSign + l.band + l.mode + l.frequency)) dup++;
                if (string.IsNullOrWhiteSpace(l.theirCallSign) || string.IsNullOrWhiteSpace(l.band) || string.IsNullOrWhiteSpace(l.mode)) empty++;
                if (!l.dateIsValid) badDate++;
            }
            MessageBox.ShowInfo(LANG.Lang.formatText(this, "checkResult", "QSOs: {0}\r\nDuplicates: {1}\r\nEmpty call, band or mode: {2}\r\nWrong date: {3}",
                book.log.Count.ToString(), dup.ToString(), empty.ToString(), badDate.ToString()));
        }

        /// <summary>
        /// QSOs of older versions get the frequency in today's form ("14 074") and trimmed reports.
        /// </summary>
        private void xButtonUpdateLog_Click(object sender, EventArgs e)
        {
            foreach (LogBook.logElement l in book.log)
            {
                // Spaces are removed first, so a value already in the spaced form is formatted
                // again from its plain digits.
                if (!string.IsNullOrWhiteSpace(l.frequency)) l.frequency = global::LOGBOOK.FormLOGS.frequencyToNiceString(l.frequency.Replace(" ", ""));
                l.rstSend = l.rstSend.Trim();
                l.rstRec = l.rstRec.Trim();
            }
            // label7 shows whether the save succeeded.
            label7.Visible = book.saveBook(true);
        }

        #endregion

        #region QRZ, LoTW, HrdLog, ClubLog, eQSL

        private static void showHide(TextBox t)
        {
            t.UseSystemPasswordChar = !t.UseSystemPasswordChar;
        }

        private void button1_Click(object sender, EventArgs e) { showHide(textBoxQRZPassword); showHide(textBoxQRZAPIKey); }
        private void xButtonLOTWPass2_Click(object sender, EventArgs e) { showHide(xTextLOTW_TQSL_PrivatePass); }
        private void xButtonShowPass_Click(object sender, EventArgs e) { showHide(xTextClubLogPassword); }
        private void xButtonShowCode_Click(object sender, EventArgs e) { showHide(xTextHRDUploadCode); }

        private void checkBoxGetInfoFromQRZ_CheckedChanged(object sender, EventArgs e)
        {
            textBoxQRZUserName.Enabled = textBoxQRZPassword.Enabled = xButtonCheckQRZ.Enabled = checkBoxGetInfoFromQRZ.Checked;
            // The browser options depend on QRZ lookups too, so they are recomputed here.
            xCheckBoxPaidVersion_CheckedChanged(sender, e);
        }

        private void xCheckBoxPaidVersion_CheckedChanged(object sender, EventArgs e)
        {
            // The browser options are enabled only while the free-account box is checked.
            xCheckBoxQRZOpenWebBrowser.Enabled = xCheckBoxQRZWebBrowserAutomation.Enabled = xCheckBoxQrzFreeAccount.Checked;
        }

        private void xCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Browser automation needs the browser to be opened, so that option is turned on with
            // it.
            if (xCheckBoxQRZWebBrowserAutomation.Checked) xCheckBoxQRZOpenWebBrowser.Checked = true;
        }

        /// <summary>
        /// Logs in to QRZ with the user and password typed here and shows the answer in the log.
        /// </summary>
        private void buttonCheckQRZ_Click(object sender, EventArgs e)
        {
            try
            {
                QRZ q = new QRZ { userName = textBoxQRZUserName.Text.Trim(), password = textBoxQRZPassword.Text };
                tabControlQRZAccount.SelectedTab = tabPageQRZLog;
                if (q.logIn(true))
                {
                    // The free-account box follows the login result.
                    xCheckBoxQrzFreeAccount.Checked = !q.havePaidVersion;
                    textBoxLogQRZ.Add(LANG.Lang.getText(this, "qrzOK", "QRZ login OK") + (q.havePaidVersion ? "" : " (" + xCheckBoxQrzFreeAccount.Text + ")"));
                }
                else textBoxLogQRZ.Add(LANG.Lang.getText(this, "qrzError", "QRZ login error: ") + q.getCallSignElement("<error>"));
            }
            catch (Exception ex) { Log.AddException(ex); textBoxLogQRZ.Add(ex.Message); }
        }

        private void xButtonSendtoQRZ_Click(object sender, EventArgs e)
        {
            saveSettings();
            fLogs.sendLogBookFromCFG(true, false, false, false);
        }

        private void xButtonSendToLoTW_Click(object sender, EventArgs e)
        {
            saveSettings();
            fLogs.sendLogBookFromCFG(false, true, false, false);
        }

        private void xButtonSendToHrdAndClub_Click(object sender, EventArgs e)
        {
            saveSettings();
            fLogs.sendLogBookFromCFG(false, false, true, true);
        }

        private void xButtonDowloadQRZ_Click(object sender, EventArgs e)
        {
            saveSettings();
            fLogs.downloadFromQRZFromCFG();
        }

        private void checkBoxUseLOTW_CheckedChanged(object sender, EventArgs e)
        {
            xTextLOTW_TQSLFolder.Enabled = xTextLOTWStationID.Enabled = xTextLOTW_TQSL_PrivatePass.Enabled = xButton2.Enabled = xButtonSendToLoTW.Enabled = checkBoxUseLOTW.Checked;
        }

        private void xButton2_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK) xTextLOTW_TQSLFolder.Text = openFileDialog1.FileName;
        }

        private void xButtonSetLoTWDefaults_Click(object sender, EventArgs e)
        {
            xTextLOTW_TQSLFolder.Text = @"C:\Program Files (x86)\TrustedQSL\tqsl.exe";
            checkBoxRemoveTOtherCountryLoTW.Checked = checkBoxRemoveT_P_LoTW.Checked = true;
            checkBoxHideLoTW.Checked = checkBoxLOTWUpdatedData.Checked = xCheckBoxReplaceMyCall.Checked = false;
        }

        private void xButtonUnlockClubLog_Click(object sender, EventArgs e)
        {
            externalServices.clearClubLogError();
            xButtonUnlockClubLog.Visible = false;
        }

        private void xButtonSMTPConfig_Click(object sender, EventArgs e)
        {
            new FenviMex.SMTP_config().ShowDialog(this);
            // SMTP is initialised again so the settings just edited are the ones used.
            FenviMex.SMTP.INIT();
        }

        private void xButtonQSLEditor_Click(object sender, EventArgs e)
        {
            emailQSL.checkDirs();
            WineHelper.ShowInExplorer(QSL.getQSLfolderB + "qsl.html", true, false);
        }

        private void xButtonEmailTemplates_Click(object sender, EventArgs e)
        {
            emailQSL.checkDirs();
            WineHelper.ShowInExplorer(QSL.getQSLfolderB + "email.txt", true, false);
        }

        /// <summary>
        /// Removes the sent QSL cards whose id no QSO holds any more.
        /// </summary>
        private void xButtonCleanQSLs_Click(object sender, EventArgs e)
        {
            if (LANG.Lang.ShowQuestionWarning(this, "cleanQSLs", "Remove the QSL cards that no QSO uses?") != FastQuestionResult.btn1) return;
            emailQSL.checkDirs();
            // Empty ids are left out. Files in subfolders are checked too, and the name without
            // extension must match an id exactly, case included.
            HashSet<string> ids = new HashSet<string>(book.log.Select(l => l.eQSLid).Where(x => !string.IsNullOrEmpty(x)));
            foreach (string f in Directory.GetFiles(emailQSL.QSLDirectoryB, "*.*", SearchOption.AllDirectories))
                if (!ids.Contains(Path.GetFileNameWithoutExtension(f))) File.Delete(f);
        }

        #endregion

        #region clusters

        private void fillClusters()
        {
            checkedListBoxClusters.Items.Clear();
            foreach (cluster c in clustersEdit)
                checkedListBoxClusters.Items.Add((c.isDefaultToSpot ? "* " : "") + c.ClusterHost + "  " + c.ClusterDescription, c.useThisTelnetCluster);
        }

        /// <summary>
        /// Edits one cluster: address (host:port), login, password, init commands, description.
        /// </summary>
        private bool editCluster(cluster c)
        {
            bool def = c.isDefaultToSpot;
            string[] v = askTexts(LANG.Lang.getText(this, "cluster", "Cluster"), new[] { "Host:port", "User name (empty: my call)", "Password", "Init commands", "Description" },
                new[] { c.ClusterHost, c.ClusterUserName, c.ClusterPassword, c.ClusterInit, c.ClusterDescription }, labelClusterDefSpot.Text.Trim('*', ' '), ref def);
            // An empty host counts as cancel: nothing is changed and the caller doesn't add the
            // cluster.
            if (v == null || v[0].Length == 0) return false;
            c.ClusterHost = v[0]; c.ClusterUserName = v[1]; c.ClusterPassword = v[2]; c.ClusterInit = v[3]; c.ClusterDescription = v[4];
            // At most one cluster is the default for spots. Making this one the default clears the
            // flag on all the others; leaving it unchecked doesn't touch them.
            if (def) foreach (cluster o in clustersEdit) o.isDefaultToSpot = false;
            c.isDefaultToSpot = def;
            return true;
        }

        private void xButtonAdd_Click(object sender, EventArgs e)
        {
            // At most 10 clusters. The text of labelMaxClusters is shown as the error.
            if (clustersEdit.Count >= 10) { errorProvider1.SetError(xButtonAddCluster, labelMaxClusters.Text); return; }
            cluster c = new cluster { ID = -1 };
            if (!editCluster(c)) return;
            clustersEdit.Add(c);
            fillClusters();
        }

        private void xButtonEditCluster_Click(object sender, EventArgs e)
        {
            int i = checkedListBoxClusters.SelectedIndex;
            if (i < 0) return;
            // The check box state is copied into the cluster first. fillClusters rebuilds the list
            // from useThisTelnetCluster, so a check toggled in the list would otherwise be lost
            // after editing.
            clustersEdit[i].useThisTelnetCluster = checkedListBoxClusters.GetItemChecked(i);
            if (editCluster(clustersEdit[i])) fillClusters();
        }

        private void xButtonDeleteCluster_Click(object sender, EventArgs e)
        {
            int i = checkedListBoxClusters.SelectedIndex;
            if (i < 0) return;
            clustersEdit.RemoveAt(i);
            fillClusters();
        }

        private void xButtonClusterTelnet_Click(object sender, EventArgs e)
        {
            int i = checkedListBoxClusters.SelectedIndex;
            // The index is checked against the live cluster list, not clustersEdit, because
            // clusters added or removed here aren't in that list yet.
            if (i < 0 || i >= fLogs.klastry.listaKlastrow.Count) return;
            fLogs.showTelnet(i, this);
        }

        /// <summary>
        /// A small dialog of text fields (and one check box when checkText is given); null when
        /// cancelled.
        /// </summary>
        private string[] askTexts(string title, string[] labels, string[] values, string checkText, ref bool check)
        {
            // The dialog takes this form's colors and font, so it follows the dark scheme.
            using (Form f = new Form { Text = title, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MaximizeBox = false, MinimizeBox = false, ShowInTaskbar = false, BackColor = BackColor, ForeColor = ForeColor, Font = Font })
            {
                TextBox[] t = new TextBox[labels.Length];
                // values must have at least as many items as labels.
                for (int i = 0; i < labels.Length; i++)
                {
                    f.Controls.Add(new Label { Text = labels[i], Location = new Point(10, 14 + 34 * i), Size = new Size(220, 24) });
                    f.Controls.Add(t[i] = new TextBox { Text = values[i], Location = new Point(235, 10 + 34 * i), Size = new Size(360, 27) });
                }
                // The rows are 34 px apart. For example, with 5 labels y is 184, the buttons sit
                // at 220 and the client height is 268.
                int y = 14 + 34 * labels.Length;
                CheckBox cb = new CheckBox { Text = checkText, Checked = check, Location = new Point(235, y), Size = new Size(360, 27), Visible = checkText != null };
                Button ok = new Button { Text = LANG.Lang.OK, DialogResult = DialogResult.OK, Location = new Point(380, y + 36), Size = new Size(100, 36) };
                Button cancel = new Button { Text = LANG.Lang.CANCEL, DialogResult = DialogResult.Cancel, Location = new Point(495, y + 36), Size = new Size(100, 36) };
                f.Controls.AddRange(new Control[] { cb, ok, cancel });
                f.AcceptButton = ok;
                f.CancelButton = cancel;
                f.ClientSize = new Size(610, y + 84);
                // On cancel null is returned and check keeps its value.
                if (f.ShowDialog(this) != DialogResult.OK) return null;
                // When checkText is null the box is hidden but still holds the value it started
                // with, so check comes back unchanged.
                check = cb.Checked;
                // Every value comes back trimmed.
                return t.Select(x => x.Text.Trim()).ToArray();
            }
        }

        #endregion

        #region WSJT-X, NTP, schedule, misc

        private void xButtonRunUdpHub_Click(object sender, EventArgs e)
        {
            fLogs.f?.runUDP();
        }

        private void xButtonNTP_Click(object sender, EventArgs e)
        {
            fLogs.f?.runNTPTimeSyncNowToolStripMenuItem1_Click(sender, e);
        }

        private void checkBoxUpdates_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Checked to the value it already has raises no CheckedChanged, so the two
            // mirrored boxes don't call each other endlessly.
            checkBoxUpdates2.Checked = checkBoxUpdates.Checked;
        }

        private void checkBoxUpdates2_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxUpdates.Checked = checkBoxUpdates2.Checked;
        }

        private void xButtonNet_Click(object sender, EventArgs e)
        {
            checkBoxLockClusters.Checked = false;
        }

        private void xButtonNoNet_Click(object sender, EventArgs e)
        {
            checkBoxLockClusters.Checked = true;
            checkBoxGetInfoFromQRZ.Checked = checkBoxUseEmail.Checked = checkBoxUseLOTW.Checked = checkBoxUDP.Checked = checkBoxUseTelnet.Checked = false;
            xCheckBoxSendHrdLog.Checked = xCheckBoxSendClubLog.Checked = false;
        }

        private void xButtonLanguage_Click(object sender, EventArgs e)
        {
            fLogs.f?.selectLanguageToolStripMenuItem_Click(sender, e);
        }

        private void xButtonResourceEditor_Click(object sender, EventArgs e)
        {
            string dir = Path.Combine(PROCKI.exePath, LANG.Lang.subFolder);
            Directory.CreateDirectory(dir);
            WineHelper.ShowInExplorer(dir, false, true);
        }

        private void xButtonClearWebCache_Click(object sender, EventArgs e)
        {
            try
            {
                string dir = Path.Combine(PROCKI.exePath, Path.GetFileName(Application.ExecutablePath) + ".WebView2");
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
                MessageBox.ShowInfo(LANG.Lang.getText(this, "cacheCleared", "Web browser cache cleared"));
            }
            catch (Exception ex) { Log.AddException(ex); MessageBox.ShowError(ex.Message); }
        }

        private void xButtonExport_Click(object sender, EventArgs e)
        {
            fLogs.EXPORT();
        }

        /// <summary>
        /// Opening an .adi/.adif file starts this program with the file (the import opens): the
        /// file types are registered for the user. On Mono the registry is emulated.
        /// </summary>
        private void xButtonAssociate_Click(object sender, EventArgs e)
        {
            try
            {
                // Both paths are quoted so that folders with spaces work. The shell replaces %1
                // with the opened file.
                string cmd = "\"" + Application.ExecutablePath + "\" \"%1\"";
                foreach (string ext in new[] { ".adi", ".adif" })
                    using (Microsoft.Win32.RegistryKey k = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Classes\" + ext)) k.SetValue("", "DorneTo.adif");
                using (Microsoft.Win32.RegistryKey k = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Classes\DorneTo.adif\shell\open\command")) k.SetValue("", cmd);
                labelAdiStatus.Text = cmd;
                // This tells the shell that file associations changed. A failure here is only
                // logged, so the label still shows the registered command.
                try { SHChangeNotify(SHCNE_ASSOCCHANGED, SHCNF_IDLIST, IntPtr.Zero, IntPtr.Zero); } catch (Exception ex) { Log.AddException(ex); }
            }
            catch (Exception ex) { Log.AddException(ex); labelAdiStatus.Text = ex.Message; }
        }

        /// <summary>
        /// Log4OM keeps its logs in its own SQLite database, which this program can't open here.
        /// </summary>
        private void xButtonFromLog4OM_Click(object sender, EventArgs e)
        {
            MessageBox.ShowError(LANG.Lang.getText(this, "noLog4OM", "The Log4OM database can't be opened.\r\nExport the log from Log4OM to an ADIF file and import that file."));
        }

        private void xButtonLog4OM_Click(object sender, EventArgs e)
        {
            MessageBox.ShowError(LANG.Lang.getText(this, "noLog4OM2", "The Log4OM database can't be opened.\r\nExport the LogBook to an ADIF file and import it in Log4OM."));
        }

        #endregion

        #region Appearance

        private void comboBoxBaseFont_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index is -1 when there is no item to draw.
            if (e.Index < 0) return;
            ComboBox c = (ComboBox)sender;
            string name = c.Items[e.Index].ToString();
            e.DrawBackground();
            try
            {
                using (Font f = new Font(name, c.Font.Size))
                using (Brush b = new SolidBrush(e.ForeColor))
                    e.Graphics.DrawString(name, f, b, e.Bounds);
            }
            catch { TextRenderer.DrawText(e.Graphics, name, c.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left); }
        }

        private void xRadioButtonCustomFonts_CheckedChanged(object sender, EventArgs e)
        {
            panel9.Enabled = xRadioButtonCustomFonts.Checked;
        }

        private void numericUpDownLogTextSize_ValueChanged(object sender, EventArgs e)
        {
            labelFontInfo.Visible = true;
        }

        private void setFontDefaults(decimal size)
        {
            setNumber(numericUpDownLogTextSize, size);
            setNumber(numericUpDownLogListsSize, size);
            setNumber(numericUpDownLogButtonsTextSize, size);
            setNumber(numericUpDownTextBoxesSizes, size);
        }

        private void xButtonDefaults100_Click(object sender, EventArgs e) { setFontDefaults(10); }
        /// <summary>
        /// The 125 button sets the smaller size 8; the 100 button sets 10.
        /// </summary>
        private void xButtonDefaults125_Click(object sender, EventArgs e) { setFontDefaults(8); }

        private void xCheckBoxDarkScheme_Click(object sender, EventArgs e)
        {
            labelDarkModeInfo.Enabled = xCheckBoxDarkScheme.Checked;
        }

        private void xCheckBoxVisualStyles_CheckedChanged(object sender, EventArgs e)
        {
            labelVisualStyles.Enabled = !xCheckBoxVisualStyles.Checked;
        }

        #endregion

        #region Map and OpenHamClock

        /// <summary>
        /// Windows 7/Linux mode shows the map in the external map viewer; where it isn't installed
        /// the download button is offered.
        /// </summary>
        private void xCheckBoxForceWin7_CheckedChanged(object sender, EventArgs e)
        {
            // The download button shows only in Windows 7/Linux mode, or under Wine, and only
            // while the extended map is missing.
            xButtonDownload.Visible = labelMapChromiumDownloadInfo.Visible = (xCheckBoxForceWin7.Checked || WineHelper.runInWine) && !WineHelper.isExtendedMapExists();
        }

        private void xCheckBoxForceWin7_Click(object sender, EventArgs e) { }

        private void xButtonDownload_Click(object sender, EventArgs e)
        {
            // downloadFileName is used as a folder: it is created so the explorer can open it.
            Directory.CreateDirectory(downloadFileName);
            WineHelper.ShowInExplorer(downloadFileName, false, true);
            WineHelper.showInWebBrowser(downloadURL);
        }

        private void xButtonFindStartRelayBat_Click(object sender, EventArgs e)
        {
            if (openFileDialog2.ShowDialog(this) == DialogResult.OK) textBoxStartRelayFileName.Text = openFileDialog2.FileName;
        }

        #endregion

        #region Programs (POTA, SOTA, WWFF, Field day)

        /// <summary>
        /// The default or the custom panel of each program is enabled, as its radio button says.
        /// </summary>
        private void xRadioButtonFieldDayDefault_CheckedChanged(object sender, EventArgs e)
        {
            panelPotaDef.Enabled = xRadioButtonPOTADefault.Checked;
            panelPotaCustom1.Enabled = panelPotaCustom2.Enabled = !xRadioButtonPOTADefault.Checked;
            panelSotaDef.Enabled = xRadioButtonSOTADefault.Checked;
            panelSotaCustom1.Enabled = panelSotaCustom2.Enabled = !xRadioButtonSOTADefault.Checked;
            panelWWFFDef.Enabled = xRadioButtonWWFFDefault.Checked;
            panelWWFFCustom1.Enabled = panelWWFFCustom2.Enabled = !xRadioButtonWWFFDefault.Checked;
            panelFieldDayCustom1.Enabled = panelFieldDayCustom2.Enabled = !xRadioButtonFieldDayDefault.Checked;
        }

        private void xRadioButtonWWFFDefault_CheckedChanged(object sender, EventArgs e)
        {
            xRadioButtonFieldDayDefault_CheckedChanged(sender, e);
        }

        private void xButtonFieldDayCSV_Click(object sender, EventArgs e)
        {
            // One handler serves all four buttons. Any sender other than the POTA, SOTA or WWFF
            // button fills the Field Day box.
            Control t = sender == xButtonPotaCSV ? xTextCustomPotaCSV : sender == xButtonSotaCSV ? xTextCustomSotaCSV : sender == xButtonWWFFCSV ? xTextCustomWWFFCSV : (Control)xTextCustomFieldDayCSV;
            using (OpenFileDialog d = new OpenFileDialog { Filter = "*.csv|*.csv|*.*|*.*", InitialDirectory = LogBook.dataFolder })
                if (d.ShowDialog(this) == DialogResult.OK) t.Text = d.FileName;
        }

        // The data files of each program, the names the program data classes load, and where
        // they come from (section URLS).
        private static readonly string[] programFiles = { "pota.csv", "sota.csv", "wwff.csv" };
        /// <summary>
        /// These arrays run parallel to programFiles and programUrls: index 0 is POTA, 1 SOTA, 2
        /// WWFF. The download buttons pass these numbers and RunWorkerCompleted branches on them,
        /// so the order must not change.
        /// </summary>
        private static readonly string[] programUrlKeys = { "potaParks", "sotaSummits", "wwffDirectory" };
        private static readonly string[] programUrls = { "https://pota.app/all_parks_ext.csv", "https://storage.sota.org.uk/summitslist.csv", "https://wwff.co/wwff-data/wwff_directory.csv" };

        private void startDownload(BackgroundWorker w, int program)
        {
            // POTA and WWFF share one worker. While either of them downloads, a click on the other
            // is ignored without a message.
            if (w.IsBusy) return;
            labelDownloadingInProgrss.Visible = true;
            tabControl1.SelectedTab = tabPagePrograms;
            w.RunWorkerAsync(program);
        }

        private void xButtonDownloadPotaDefault_Click(object sender, EventArgs e) { startDownload(backgroundWorker1_PotaDownloader, 0); }
        private void xButtonDownloadSotaDefault_Click(object sender, EventArgs e) { startDownload(backgroundWorker2_SOTADownlaoder, 1); }
        private void xButtonDownloadWWFFDefault_Click(object sender, EventArgs e) { startDownload(backgroundWorker1_PotaDownloader, 2); }

        /// <summary>
        /// Downloads a program's data file into the data folder; the result is the program's index.
        /// </summary>
        private void download(BackgroundWorker w, DoWorkEventArgs e)
        {
            int i = (int)e.Argument;
            // A URL in the URLS section of the config overrides the built-in one.
            string url = Config.ReadValue("URLS", programUrlKeys[i], programUrls[i]);
            // ReportProgress throws InvalidOperationException unless the worker has
            // WorkerReportsProgress set.
            w.ReportProgress(0, url);
            string data = FenviMex.HTTP.GET(url);
            // An empty answer counts as a failure. The exception reaches RunWorkerCompleted as
            // e.Error, and the old data file stays as it was.
            if (string.IsNullOrEmpty(data)) throw new Exception(url + ": " + FenviMex.HTTP.lastError);
            File.WriteAllText(LogBook.dataFolderB + programFiles[i], data);
            e.Result = i;
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e) { download(backgroundWorker1_PotaDownloader, e); }
        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e) { download(backgroundWorker2_SOTADownlaoder, e); }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            myLogTextPrograms.Add(LANG.Lang.getText(this, "downloading", "Downloading: ") + e.UserState);
        }

        /// <summary>
        /// The downloaded file is loaded again into the program's data (myFields).
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The label stays visible while the other worker is still downloading.
            labelDownloadingInProgrss.Visible = backgroundWorker1_PotaDownloader.IsBusy || backgroundWorker2_SOTADownlaoder.IsBusy;
            if (e.Error != null) { Log.AddException(e.Error); myLogTextPrograms.Add(e.Error.Message); return; }
            // Error is ruled out above and Cancelled here before Result is read, because reading
            // Result throws when the work failed or was cancelled. These checks must stay in this
            // order.
            if (e.Cancelled || e.Result == null) return;
            int i = (int)e.Result;
            int n;
            // Creating the data objects anew reloads them from the downloaded file. Every index
            // other than 0 and 1 is treated as WWFF.
            if (i == 0) { myFields.pParks = new potaParks(); n = myFields.pParks.Parks.Count; }
            else if (i == 1) { myFields.sSummits = new sotaSummits(); n = myFields.sSummits.Summits.Count; }
            else { myFields.wwFloraF = new wwFloraFauna(); n = myFields.wwFloraF.Fauna.Count; }
            myLogTextPrograms.Add(programFiles[i] + ": " + n + " " + LANG.Lang.getText(this, "loaded", "loaded"));
        }

        private void backgroundWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            backgroundWorker1_RunWorkerCompleted(sender, e);
        }

        #endregion

        #region Audio recorder

        private void comboBoxAudioDev_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The error shows when no recording device was found.
            labelAudioDevErr.Visible = comboBoxAudioDev.Items.Count == 0;
        }

        private static string recordsFolder => Path.Combine(PROCKI.exePath, "RECORDS");

        private void xButtonAudioFolder_Click(object sender, EventArgs e)
        {
            Directory.CreateDirectory(recordsFolder);
            WineHelper.ShowInExplorer(recordsFolder, false, true);
        }

        /// <summary>
        /// Deletes the recordings that no QSO of the current logbook names.
        /// </summary>
        private void xButtonCleanAudioFolder_Click(object sender, EventArgs e)
        {
            // Nothing is done when the folder doesn't exist. The question uses the button's own
            // text.
            if (!Directory.Exists(recordsFolder) || LANG.Lang.ShowQuestionWarning(this, "cleanRecords", xButtonCleanAudioFolder.Text) != FastQuestionResult.btn1) return;
            HashSet<string> used = new HashSet<string>(book.log.Select(l => l.recordedAudioFile).Where(x => !string.IsNullOrEmpty(x)));
            // Only .mp3 files directly in RECORDS are checked. A file is kept when some QSO's
            // recordedAudioFile equals its name without the extension, compared case-sensitively:
            // "x.mp3" survives only if a QSO holds "x".
            foreach (string f in Directory.GetFiles(recordsFolder, "*.mp3"))
                if (!used.Contains(Path.GetFileNameWithoutExtension(f))) File.Delete(f);
        }

        private void xButtonDefaults_Click(object sender, EventArgs e)
        {
            setSampleRate(22050);
            // If "96" isn't in the list, FindStringExact returns -1 and the bit rate ends up with
            // no selection.
            comboBoxBitRate.SelectedIndex = comboBoxBitRate.FindStringExact("96");
            setNumber(numericUpDownAudioBuffer, 4);
            setNumber(numericUpDownAudioLimit, 2);
            xTextAudioFileName.Text = "#DATETIME#_#THEIR_CALLSIGN#_#FREQKHZ#kHz";
            xCheckBoxAudioButton.Checked = true;
            xCheckBoxAudioEnter.Checked = xCheckBoxAudioPTT.Checked = xCheckBoxRecordLoop.Checked = false;
        }

        #endregion

        #region Wine

        /// <summary>
        /// Checks the options recommended under Wine and unchecks the ones that aren't.
        /// </summary>
        private void xButtonWine_Click(object sender, EventArgs e)
        {
            xCheckBoxWineMiniBug.Checked = xCheckBoxWineChinese.Checked = xCheckBoxForceWin7.Checked = true;
            xCheckBoxVisualStyles.Checked = checkBoxFlags.Checked = false;
            label13.Visible = true;
        }

        private void wineMapping(int row)
        {
            bool unused = false;
            string[] v = askTexts(labelWinePath.Text, new[] { Column4.HeaderText, Column3.HeaderText },
                row < 0 ? new[] { "", "" } : new[] { dataGridView1.Rows[row].Cells[0].Value?.ToString() ?? "", dataGridView1.Rows[row].Cells[1].Value?.ToString() ?? "" }, null, ref unused);
            // An empty first field leaves the grid unchanged.
            if (v == null || v[0].Length == 0) return;
            if (row < 0) dataGridView1.Rows.Add(v[0], v[1]);
            else { dataGridView1.Rows[row].Cells[0].Value = v[0]; dataGridView1.Rows[row].Cells[1].Value = v[1]; }
        }

        private void xButtonAddWine_Click(object sender, EventArgs e) { wineMapping(-1); }

        private void xButtonEditWine_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow != null) wineMapping(dataGridView1.CurrentRow.Index);
        }

        private void xButtonRemove_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow != null) dataGridView1.Rows.Remove(dataGridView1.CurrentRow);
        }

        private void wineTest(bool ok)
        {
            labelWineErr.Visible = !ok;
            if (!ok) labelWineErr.Text = WineHelper.lastError;
        }

        private string testPage()
        {
            string f = Path.Combine(PROCKI.exePath, "test.html");
            // The page writes location.search, so the "?test=1" variant shows whether the query
            // string reaches the browser. The file is rewritten on each test.
            File.WriteAllText(f, "<html><body><h1>" + Application.ProductName + "</h1><script>document.write(location.search);</script></body></html>");
            return f;
        }

        private void xButtonTestLocalWebPage_Click(object sender, EventArgs e) { wineTest(WineHelper.showInWebBrowser(testPage())); }
        private void xButtonTestLocalWebPageWQ_Click(object sender, EventArgs e) { wineTest(WineHelper.showInWebBrowser(testPage() + "?test=1")); }
        private void xButtonTestInternetPage_Click(object sender, EventArgs e) { wineTest(WineHelper.showInWebBrowser(helpURL)); }
        private void xButtonTestWineFile_Click(object sender, EventArgs e) { wineTest(WineHelper.ShowInExplorer(Application.ExecutablePath, true, false)); }
        private void xButtonTestWineFolder_Click(object sender, EventArgs e) { wineTest(WineHelper.ShowInExplorer(PROCKI.exePath, false, true)); }

        #endregion
    }
}
