using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using DorneTo.LOGBOOK;
using LOGBOOK;
using Xunit;
using static DorneToStart;

/// <summary>
/// The logbook: its CSV store, the save rules of the logbook window, the grid filter and the
/// WSJT-X logging.
/// </summary>
public class LogBookTests
{
    /// <summary>
    /// Builds one row of 29 fields in the order logElement reads them. The comment holds a
    /// semicolon on purpose; the round trip expects it back as a comma.
    /// </summary>
    static string[] Qso(string date, string call)
    {
        return new[] { date, call, "59", "57", "", "", "", "", "Jan", "Germany", "hi; there", "SP9ABC", "14 074", "20m", "FT8", "100",
            "", "", "", "", "", "KO02", "JO62", "jan@example.org", "F", "F", "F", "Berlin", "" };
    }

    [Fact]
    public void LogElementCsvRoundTrip()
    {
        var el = new LogBook.logElement(Qso("2024-05-01 12:00:00", "DL1AB")) { ID = 7, sendedToLOTW = true, sendedToClub = true, eQSLid = "ABC" };
        var back = new LogBook.logElement(el.ToCSV());
        // Comparing the two CSV forms means every field ToCSV writes must also be read back.
        Assert.Equal(el.ToCSV(), back.ToCSV());
        Assert.True(back.dateIsValid);
        Assert.Equal(new DateTime(2024, 5, 1, 12, 0, 0), back.date);
        Assert.Equal("DL1AB", back.theirCallSign);
        Assert.Equal("hi, there", back.theirComments);
        Assert.Equal("Berlin", back.theirQTH);
        Assert.Equal(7, back.ID);
        Assert.True(back.sendedToLOTW && back.sendedToClub && !back.sendedToQRZ && !back.isDeleted);
        Assert.Equal("ABC", back.eQSLid);
    }

    [Fact]
    public void SaveToFileAppendsAndSaveBookRewrites()
    {
        DorneToStart.Once();
        string dir = Path.Combine(Path.GetTempPath(), "LogBookTests_store");
        // The store folder is deleted, so saveToFile must succeed when its folder is missing.
        if (Directory.Exists(dir)) Directory.Delete(dir, true);
        var book = new LogBook { fileName = Path.Combine(dir, "logBook.csv") };
        book.log.Clear();
        Assert.True(book.saveToFile(new LogBook.logElement(Qso("2024-05-01 12:00:00", "DL1AB"))));
        Assert.True(book.saveToFile(new LogBook.logElement(Qso("2024-05-01 12:30:00", "OK1XY"))));
        // Each saveToFile appends one line. The newest QSO sits first in memory with the next ID,
        // here 2.
        Assert.Equal(2, File.ReadAllLines(book.fileName).Length);
        Assert.Equal("OK1XY", book.log[0].theirCallSign);
        Assert.Equal(2, book.log[0].ID);

        // RemoveId changes only the list. saveBook rewrites the file, and loadBook shows the
        // removal reached disk.
        book.RemoveId(2);
        Assert.True(book.saveBook(true));
        book.loadBook();
        Assert.Single(book.log);
        Assert.Equal("DL1AB", book.log[0].theirCallSign);

        book.addToLog(new LogBook.logElement(Qso("2024-05-02 08:00:00", "G4ABC")), false);
        // enumsID numbers from the end, so with the newest first the IDs read 2, 1.
        book.enumsID();
        Assert.Equal(new[] { 2, 1 }, book.log.Select(l => l.ID));
        // The lower-case call still counts as in the log.
        Assert.True(book.isInLog(new LogBook.logElement(Qso("2024-05-01 12:00:00", "dl1ab"))));
    }

    /// <summary>
    /// An empty call, a bad call, no frequency or band, no mode and a POTA log without a park are
    /// each refused; the logbook keeps no QSO.
    /// </summary>
    [Fact]
    public void SaveToLogBookRefusesIncompleteQSOs()
    {
        EmptyLogBook("test_refusals");
        using (var f = new FormLOGS(null))
        {
            Action<string, string, string, string> fill = (call, freq, mode, date) =>
            {
                Get<XText>(f, "textBoxMyCallSign").Text = "SP9ABC";
                Get<XText>(f, "textBoxCallSign").Text = call;
                Get<XText>(f, "textBoxFrequency").Text = freq;
                // The band is cleared on every fill so nothing from an earlier fill carries over.
                Get<ComboBox>(f, "comboBoxBand").SelectedIndex = -1;
                Get<Label>(f, "labelM1").Text = mode;
                Get<XText>(f, "textBoxDateTime").Text = date;
            };
            fill("", "14074", "SSB", "2024-05-01 12:00:00");
            f.saveToLogBook(4, false);
            Assert.True(Get<XText>(f, "textBoxCallSign").isError);
            fill("12345", "14074", "SSB", "2024-05-01 12:00:00");
            f.saveToLogBook(4, false);
            Assert.True(Get<XText>(f, "textBoxCallSign").isError);
            fill("DL1AB", "", "SSB", "2024-05-01 12:00:00");
            f.saveToLogBook(4, false);
            Assert.True(Get<XText>(f, "textBoxFrequency").isError);
            fill("DL1AB", "14074", "", "2024-05-01 12:00:00");
            f.saveToLogBook(4, false);
            // Checked only once at the end, because no refusal before this point may add a QSO.
            Assert.Empty(f.book.log);

            // A POTA log also requires my park; with it empty the QSO is refused and the field is
            // marked.
            f.book.currentLogType = LogBook.logType.POTA;
            fill("DL1AB", "14074", "SSB", "2024-05-01 12:00:00");
            Get<XText>(f, "textBoxMyPark").Text = "";
            f.saveToLogBook(4, false);
            Assert.True(Get<XText>(f, "textBoxMyPark").isError);
            Assert.Empty(f.book.log);

            Get<XText>(f, "textBoxMyPark").Text = "SP-0123";
            fill("DL1AB", "14074", "SSB", "2024-05-01 12:00:00");
            f.saveToLogBook(4, false);
            Assert.Single(f.book.log);
            Assert.Equal("SP-0123", f.book.log[0].myPark);
        }
    }

    /// <summary>
    /// The same call again within 20 minutes asks first (a "no" keeps it out); 30 minutes later
    /// it is saved without asking.
    /// </summary>
    [Fact]
    public void SaveToLogBookAsksBeforeADuplicate()
    {
        EmptyLogBook("test_duplicates");
        using (var f = new FormLOGS(null))
        {
            Func<string, string> save = date =>
            {
                Get<XText>(f, "textBoxMyCallSign").Text = "SP9ABC";
                Get<XText>(f, "textBoxCallSign").Text = "DL1AB";
                Get<XText>(f, "textBoxFrequency").Text = "14074";
                Get<Label>(f, "labelM1").Text = "SSB";
                Get<XText>(f, "textBoxDateTime").Text = date;
                // Answers "No" to any question and returns its text, or an empty string when none
                // is asked.
                return Answering(DialogResult.No, () => f.saveToLogBook(4, false));
            };
            Assert.Equal("", save("2024-05-01 12:00:00"));
            // Ten minutes after the first QSO the question comes, and "No" keeps the QSO out.
            Assert.Contains("DL1AB appears to be duplicated", save("2024-05-01 12:10:00"));
            Assert.Single(f.book.log);
            // Thirty minutes later it is saved without asking, and the file holds one line per
            // QSO.
            Assert.Equal("", save("2024-05-01 12:30:00"));
            Assert.Equal(2, f.book.log.Count);
            Assert.Equal(2, File.ReadAllLines(f.book.fileName).Length);
        }
    }

    [Fact]
    public void FilterRules()
    {
        DorneToStart.FreshConfig();
        var fil = new filtered();
        fil.filters[0].isChecked = true;
        // The calls filter takes a comma list, so DL1AB and OK1XY pass and G4ABC does not. Filter
        // 3 is an exact, negated mode match, so CW rows are dropped.
        fil.filters[0].rawFilterValue = "dl, ok1";
        fil.filters[3].isChecked = true;
        fil.filters[3].rawFilterValue = "CW";
        fil.filters[3].match = new[] { filterMatching.EQUALS };
        fil.filters[3].neg = true;
        fil.filters[filtered.DATE].isChecked = true;
        // A one-day range includes 23:59:00 of that day but not 00:00:01 of the next.
        fil.filters[filtered.DATE].date1 = "2024-05-01";
        fil.filters[filtered.DATE].date2 = "2024-05-01";
        fil.filterON = true;
        fil.prepareFilters();
        Assert.True(fil.isON());
        Assert.True(fil.isFiltered("DL1AB", "14 074", "20m", "SSB", null, null, "", "", "2024-05-01 23:59:00"));
        Assert.True(fil.isFiltered("OK1XY", "7 030", "40m", "FT8", null, null, "", "", "2024-05-01 00:00:00"));
        Assert.False(fil.isFiltered("G4ABC", "14 074", "20m", "SSB", null, null, "", "", "2024-05-01 12:00:00"));
        Assert.False(fil.isFiltered("DL1AB", "14 030", "20m", "CW", null, null, "", "", "2024-05-01 12:00:00"));
        Assert.False(fil.isFiltered("DL1AB", "14 074", "20m", "SSB", null, null, "", "", "2024-05-02 00:00:01"));

        // Takes the call from a prefixed and suffixed form. prepareFilters must run again before
        // the new rule applies; SP9XYZ then matches and SP9XY does not.
        fil.workingBefore("DL/SP9XYZ/P");
        fil.prepareFilters();
        Assert.True(fil.isFiltered("SP9XYZ", "", "", "", null, null, "", "", ""));
        Assert.False(fil.isFiltered("SP9XY", "", "", "", null, null, "", "", ""));
    }

    /// <summary>
    /// A WSJT-X "QSO logged" datagram sent to the set port is saved in the logbook, as a new QSO:
    /// a name that the form still held from another call is not saved with it.
    /// </summary>
    [Fact]
    public void WsjtxLoggedQSOIsSaved()
    {
        EmptyLogBook("test_wsjtx");
        // Written before the form is created, so loadSettings reads this port.
        Config.WriteValue("FormLOGS", "useUDP", true);
        Config.WriteValue("FormLOGS", "udpPort", 22370);
        using (var f = new FormLOGS(null))
        {
            Call(f, "loadSettings");
            Call(f, "loadModes");
            Call(f, "startUDP");
            Get<XText>(f, "textBoxMyCallSign").Text = "SP9ABC";
            // A leftover name from another call; the logged QSO must not take it.
            Get<XText>(f, "textBoxQRZName").Text = "Jan";
            using (var u = new UdpClient())
            {
                // The dial frequency plus 1500 Hz audio offset is 14 075 500 Hz, which the log
                // shows as "14 075.5".
                byte[] d = QsoLogged("DL1AB", "JO62", 14074000 + 1500, "FT8", "-10", "-12", new DateTime(2024, 5, 1, 12, 0, 0, DateTimeKind.Utc), "SP9ABC", "KO02");
                u.Send(d, d.Length, "127.0.0.1", 22370);
            }
            // Waits for the datagram, then runs the timer handler directly so the test does not
            // depend on the timer firing.
            System.Threading.Thread.Sleep(300);
            Call(f, "timerUDP_Tick", null, EventArgs.Empty);
            Call(f, "stopUDP");
            var qso = f.book.log.Single();
            Assert.Equal("DL1AB", qso.theirCallSign);
            Assert.Equal("14 075.5", qso.frequency);
            Assert.Equal("20m", qso.band);
            Assert.Equal("FT8", qso.mode);
            Assert.Equal("-10", qso.rstSend);
            Assert.Equal("-12", qso.rstRec);
            Assert.Equal("JO62", qso.theirGrid);
            Assert.Equal("2024-05-01 12:00:00", qso.dateString);
            Assert.Equal("", qso.theirName);
        }
    }

    /// <summary>
    /// Message type 5 of the WSJT-X UDP protocol (Qt data stream, big-endian).
    /// </summary>
    static byte[] QsoLogged(string call, string grid, ulong hz, string mode, string sent, string rec, DateTime on, string myCall, string myGrid)
    {
        var ms = new MemoryStream();
        Action<uint> u32 = v => ms.Write(new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v }, 0, 4);
        Action<string> str = s => { byte[] b = Encoding.UTF8.GetBytes(s); u32((uint)b.Length); ms.Write(b, 0, b.Length); };
        Action<DateTime> dt = t =>
        {
            // Julian day number: days since 1970-01-01 plus 2440588. For example, 2024-05-01 is
            // 19844 + 2440588 = 2460432.
            ulong jd = (ulong)((t.Date - new DateTime(1970, 1, 1)).TotalDays + 2440588);
            // The day is written as 64 bits, high word first, then milliseconds since midnight.
            // The trailing byte 1 marks the time as UTC.
            u32((uint)(jd >> 32)); u32((uint)jd);
            u32((uint)t.TimeOfDay.TotalMilliseconds);
            ms.WriteByte(1);
        };
        // Magic number, schema 2, message type 5, then the client id.
        u32(0xADBCCBDA); u32(2); u32(5); str("WSJT-X");
        // Time off is one minute after time on; time on is written later in the message.
        dt(on.AddMinutes(1)); str(call); str(grid); u32((uint)(hz >> 32)); u32((uint)hz);
        // Mode, report sent, report received, power, comments and name (empty), time on, operator,
        // my call, my grid and both exchanges.
        str(mode); str(sent); str(rec); str("100"); str(""); str(""); dt(on); str(""); str(myCall); str(myGrid); str(""); str("");
        return ms.ToArray();
    }
}
