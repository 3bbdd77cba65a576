using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using DorneTo.LOGBOOK;
using DorneTo.LOGBOOK.IMPORT_EXPORT;
using LOGBOOK;
using Xunit;
using static DorneToStart;

/// <summary>
/// The logbook's dialogs: ADIF export and import, the QSO editor's copying, the settings dialog,
/// profiles, and the QSL and contact mails (to a local aiosmtpd sink).
/// </summary>
public class LogDialogsTests
{
    /// <summary>
    /// Builds a QSO from the 29 fields the logElement constructor takes. Only date, call,
    /// frequency, band and mode vary; the other fields are fixed, so a round trip compares them
    /// too.
    /// </summary>
    static LogBook.logElement Qso(string date, string call, string freq, string band, string mode)
    {
        return new LogBook.logElement(new[] { date, call, "59", "57", "US-0001", "", "", "", "Jan", "Germany", "tnx", "SP9ABC", freq, band, mode, "100",
            "", "SP/BZ-001", "", "", "my note", "KO02", "JO62", "dl1ab@example.org", "F", "F", "F", "Berlin", "" });
    }

    /// <summary>
    /// Gives a book whose file lies in its own temp folder. An earlier run's folder is deleted
    /// first, and the log is emptied, so the test starts with no QSOs.
    /// </summary>
    static LogBook TempBook(string name)
    {
        DorneToStart.Once();
        string dir = Path.Combine(Path.GetTempPath(), "LogDialogsTests", name);
        if (Directory.Exists(dir)) Directory.Delete(dir, true);
        var book = new LogBook { fileName = Path.Combine(dir, "logBook.csv") };
        book.log.Clear();
        return book;
    }

    static string Fields(LogBook.logElement l)
    {
        // The ID is given anew by the importing book.
        l = new LogBook.logElement(l) { ID = 0 };
        return l.ToCSV();
    }

    [Fact]
    public void AdifExportThenImportGivesTheSameQSOs()
    {
        var book = TempBook("export");
        // Both books are set to UTC, so the exported and the imported times share one zone when
        // compared.
        book.timeInUTC = true;
        book.addToLog(Qso("2024-05-01 12:00:00", "DL1AB", "14 074", "20m", "FT8"), true);
        book.addToLog(Qso("2024-05-02 08:30:15", "OK1XY", "7 030.5", "40m", "CW"), true);
        book.log[0].sendedToLOTW = true;
        string file = Path.Combine(Path.GetDirectoryName(book.fileName), "out.adi");
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        Assert.Equal(2, FormExport.export(book, book.log, file));
        string adif = File.ReadAllText(file);
        // ADIF gives each field's length in its tag: "DL1AB" has 5 characters, and the band is
        // written upper-case.
        Assert.Contains("<CALL:5>DL1AB", adif);
        Assert.Contains("<BAND:3>20M", adif);
        // The logbook holds kilohertz with a space as the thousands group. ADIF wants megahertz,
        // so "7 030.5" becomes 7.0305, which is 6 characters.
        Assert.Contains("<FREQ:6>7.0305", adif);

        var empty = TempBook("import");
        empty.timeInUTC = true;
        Assert.Equal(2, FormImport.import(empty, file, true, out int skipped, out string error));
        Assert.Equal("", error);
        Assert.Equal(book.log.Select(Fields), empty.log.Select(Fields));
        Assert.True(File.Exists(empty.fileName));

        // Again: both are in the book already.
        Assert.Equal(0, FormImport.import(empty, file, true, out skipped, out error));
        // Every QSO of the file is already in the book, so both count as skipped and none is
        // added.
        Assert.Equal(2, skipped);
    }

    [Fact]
    public void AMalformedAdifFileIsRefused()
    {
        var book = TempBook("malformed");
        string file = Path.Combine(Path.GetDirectoryName(book.fileName), "bad.adi");
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        // The tag claims 12 characters, but only "SP9XX <EOR>" (11) follows, so the field runs
        // past the end of the file.
        File.WriteAllText(file, "<CALL:12>SP9XX <EOR>");
        Assert.Equal(-1, FormImport.import(book, file, true, out _, out string error));
        Assert.StartsWith("Bad ADIF file", error);
        // Text without any ADIF tag is refused as well, and neither attempt leaves a QSO in the
        // book.
        File.WriteAllText(file, "just some text");
        Assert.Equal(-1, FormImport.import(book, file, true, out _, out error));
        Assert.Empty(book.log);
    }

    [Fact]
    public void FrequencyToBand()
    {
        // Whole numbers are read as kHz (14074) or Hz (14074000), and "7.074" as MHz. A space
        // groups thousands, as in "433 500". A frequency in no band (12000 kHz) or an empty one
        // gives "".
        Assert.Equal("20m", template.frequencyToBand(14074));
        Assert.Equal("40m", template.frequencyToBand("7.074"));
        Assert.Equal("20m", template.frequencyToBand(14074000));
        Assert.Equal("70cm", template.frequencyToBand("433 500"));
        Assert.Equal("", template.frequencyToBand(12000));
        Assert.Equal("", template.frequencyToBand(""));
    }

    /// <summary>
    /// Opens the log window on a fresh logbook folder holding qsos QSOs. The book's name goes into
    /// the config before FormLOGS is built, so the window opens that book.
    /// </summary>
    static FormLOGS LogWindow(string name, int qsos)
    {
        DorneToStart.FreshConfig();
        Config.WriteValue(LogBook.sect, "logBookName", name);
        string dir = Path.Combine(PROCKI.exePath, "LOGBOOKS", name);
        if (Directory.Exists(dir)) Directory.Delete(dir, true);
        var f = new FormLOGS(null);
        // The day is a single digit ("2024-05-01" for i = 0), so qsos must stay below 10.
        for (int i = 0; i < qsos; i++) f.book.saveToFile(Qso("2024-05-0" + (i + 1) + " 12:00:00", "DL" + i + "AB", "14 074", "20m", "FT8"));
        f.Show();
        // The window's start timer fills the grid once it is shown.
        for (int i = 0; i < 100 && Get<bool>(f, "loading"); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        Assert.Equal(qsos, f.dataGridView1.Rows.Count);
        // Leaving a changed QSO saves it without asking.
        Config.WriteValue(FormEditLogRow.sect, "autosave", true);
        return f;
    }

    /// <summary>
    /// A copied field goes to every QSO, or to the selected ones; an empty selection is refused.
    /// </summary>
    [Fact]
    public void TheEditorCopiesMyFieldToTheChosenQSOs()
    {
        using (var f = LogWindow("test_copy", 3))
        using (var ed = new FormEditLogRow(f, 0))
        {
            ed.Show();
            Assert.Equal(f.book.log[0].theirCallSign, Get<XText>(ed, "textBoxCallSign").Text);
            // With "selected" chosen and no row selected, the copy must be refused with an error
            // on the button.
            f.dataGridView1.ClearSelection();
            Get<XRadioButton>(ed, "xRadioButtonSelected").Checked = true;
            Get<XText>(ed, "xTextMyGrid").Text = "JO90";
            var button = Get<XButton>(ed, "xButtonAllGrid");
            button.PerformClick();
            Assert.NotEqual("", Get<ErrorProvider>(ed, "errorProvider1").GetError(button));
            // KO02 is the grid every QSO was made with, so all still holding it shows nothing was
            // copied.
            Assert.All(f.book.log, l => Assert.Equal("KO02", l.myGrid));

            // With only row 1 selected, exactly one QSO takes the new grid.
            f.dataGridView1.Rows[1].Selected = true;
            button.PerformClick();
            Assert.Equal(1, f.book.log.Count(l => l.myGrid == "JO90"));

            Get<XRadioButton>(ed, "xRadioButtonAll").Checked = true;
            Get<XText>(ed, "textBoxPower").Text = "5";
            Get<XButton>(ed, "xButtonCopyPower").PerformClick();
            Assert.All(f.book.log, l => Assert.Equal("5", l.power));
            ed.Close();
            // A new LogBook reads the file, so this shows the change was saved when the editor
            // closed (autosave was set by LogWindow).
            Assert.All(new LogBook().log, l => Assert.Equal("5", l.power));
        }
    }

    /// <summary>
    /// The QRZ tab: OK stores it where the QRZ lookup reads it, and the dialog shows it again.
    /// </summary>
    [Fact]
    public void TheSettingsDialogSavesATabAndShowsItAgain()
    {
        using (var f = LogWindow("test_cfg", 0))
        {
            using (var cfg = new FormLogsCFG(f, CFG_TABS.QRZ))
            {
                cfg.Show();
                Assert.Equal("tabPageQRZ", Get<TabControl>(cfg, "tabControl1").SelectedTab.Name);
                Get<CheckBox>(cfg, "checkBoxGetInfoFromQRZ").Checked = true;
                Get<XText>(cfg, "textBoxQRZUserName").Text = "sp9abc";
                Get<XText>(cfg, "textBoxQRZPassword").Text = "pa55";
                Get<CheckBox>(cfg, "checkBoxCache").Checked = false;
                Get<XButton>(cfg, "xButtonOK").PerformClick();
                Assert.Equal(DialogResult.OK, cfg.DialogResult);
            }
            var q = new QRZ();
            // A fresh QRZ reads the stored settings, so it sees exactly what OK wrote.
            Assert.Equal(("sp9abc", "pa55", true, false), (q.userName, q.password, q.getQRZInfo, q.useCache));
            // This second dialog is never shown, yet it already holds the saved values.
            using (var again = new FormLogsCFG(f, CFG_TABS.QRZ))
            {
                Assert.Equal("sp9abc", Get<XText>(again, "textBoxQRZUserName").Text);
                Assert.False(Get<CheckBox>(again, "checkBoxCache").Checked);
            }
        }
    }

    /// <summary>
    /// A name with characters a folder can't have, or the name of an existing profile (in any
    /// case), is refused; a new name is taken.
    /// </summary>
    [Fact]
    public void AProfileNameMustBeNewAndUsable()
    {
        DorneToStart.FreshConfig();
        // An existing profile "Home", so that "home" tests a clash that differs only in case.
        Directory.CreateDirectory(Path.Combine(FormLogsCFG.profilesFolder, "Home"));
        Func<string, SaveProfileAs> ok = name =>
        {
            var p = new SaveProfileAs("");
            p.Show();
            Get<TextBox>(p, "textBox1").Text = name;
            Get<XButton>(p, "xButtonOK").PerformClick();
            return p;
        };
        // An empty name, one with a slash, and one matching Home in another case.
        foreach (string bad in new[] { "", "a/b", "home" })
        {
            var p = ok(bad);
            Assert.NotEqual(DialogResult.OK, p.DialogResult);
            Assert.True(Get<Label>(p, "labelErr").Visible);
            p.Dispose();
        }
        var good = ok("Portable");
        Assert.Equal(DialogResult.OK, good.DialogResult);
        Assert.Equal("Portable", good.selectedName);
    }

    /// <summary>
    /// An SMTP sink that writes each received mail into a maildir at box. Its port 2526 matches
    /// SmtpToSink.
    /// </summary>
    sealed class Sink : IDisposable
    {
        readonly Process p;
        public readonly string box = Path.Combine(Path.GetTempPath(), "LogDialogsTests", "mail");

        public Sink()
        {
            // Cleared first so Mails sees only this test's mails.
            if (Directory.Exists(box)) Directory.Delete(box, true);
            p = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:2526 -c aiosmtpd.handlers.Mailbox " + box) { UseShellExecute = false });
            // Waits at most about 10 s (100 × 100 ms) for the port to accept. If it never does,
            // the constructor returns anyway and the sends then fail.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", 2526)) return; } catch { System.Threading.Thread.Sleep(100); }
            }
        }

        /// <summary>
        /// A maildir keeps delivered mails in new/. Before the first delivery that folder may be
        /// absent, which reads as no mails.
        /// </summary>
        public string[] Mails => Directory.Exists(Path.Combine(box, "new")) ? Directory.GetFiles(Path.Combine(box, "new")).Select(File.ReadAllText).ToArray() : new string[0];

        public void Dispose()
        {
            // Kill throws once the process has ended. The error is ignored so that Dispose still
            // releases the process.
            try { p.Kill(); } catch { }
            p.Dispose();
        }
    }

    static void SmtpToSink()
    {
        FenviMex.SMTP.setParameters("127.0.0.1", 2526, "", "", "", false, false, "sp9abc@example.org", "SP9ABC", "sp9abc@example.org", "", "");
    }

    [Fact]
    public void AQSLMailReachesTheSinkAndMarksTheQSO()
    {
        var book = TempBook("qsl");
        DorneToStart.FreshConfig();
        SmtpToSink();
        var le = Qso("2024-05-01 12:00:00", "DL1AB", "14 074", "20m", "FT8");
        using (var sink = new Sink())
        {
            Assert.True(emailQSL.sendQSL(le, true, out string error), error);
            string mail = sink.Mails.Single();
            Assert.Contains("dl1ab@example.org", mail);
            Assert.Contains("QSL SP9ABC - DL1AB", mail);
            // The card is attached under the QSO's eQSLid, which sendQSL assigns.
            Assert.Contains(le.eQSLid + ".jpg", mail);
        }
        Assert.True(le.sendedViaEmail);
        Assert.True(le.eQSLid.Length > 0);
    }

    [Fact]
    public void TheContactMailCarriesTheLogAndAnEmptyFieldIsRefused()
    {
        DorneToStart.FreshConfig();
        SmtpToSink();
        Log.Add("contact form test");
        using (var sink = new Sink())
        using (var c = new DorneTo.LOGBOOK.MISC.ContactForm("Hello", "", false))
        {
            c.Show();
            Get<XCheckBox>(c, "xCheckBoxLogFile").Checked = true;
            Get<XButton>(c, "xButtonSendEmail").PerformClick();
            // With no address and no message, the message box is flagged and nothing reaches the
            // sink.
            Assert.True(Get<XText>(c, "xTextMessage").isError);
            Assert.Empty(sink.Mails);

            Get<XText>(c, "xTextEmailTo").Text = "op@example.org";
            Get<XText>(c, "xTextMessage").Text = "73";
            Get<XButton>(c, "xButtonSendEmail").PerformClick();
            string mail = sink.Mails.Single();
            Assert.Contains("op@example.org", mail);
            Assert.Contains("contactFormAttachment.zip", mail);
        }
    }
}
