using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Threading;
using DorneTo.LOGBOOK;
using DorneTo.LOGBOOK.CLASSES;
using DorneTo.LOGBOOK.MAP;
using DorneTo.LOGBOOK.STATS;
using DorneTo.LOGBOOK.TELNET;
using Xunit;

/// <summary>
/// The online services against the stand-ins of stubs/ (started here with Debian's python3).
/// </summary>
public class ServicesTests
{
    private sealed class StandIn : IDisposable
    {
        private readonly Process p;
        public readonly int Port;

        public StandIn(string script, string args)
        {
            Port = DorneToStart.FreePort();
            p = Process.Start(new ProcessStartInfo("/usr/bin/python3", Stub(script) + " --port " + Port + " " + args) { UseShellExecute = false, RedirectStandardOutput = true });
            p.StandardOutput.ReadLine(); // the server prints a line once it listens
        }

        public string Url(string path) => "http://127.0.0.1:" + Port + path;

        public void Dispose()
        {
            if (!p.HasExited) p.Kill();
            p.Dispose();
        }
    }

    /// <summary>
    /// The path of a file of stubs/, found upward from the test's folder.
    /// </summary>
    private static string Stub(string name)
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "stubs", name))) dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
        return Path.Combine(dir, "stubs", name);
    }

    /// <summary>
    /// A logbook window with an empty logbook: the uploads read only its logbook and settings.
    /// </summary>
    private static global::LOGBOOK.FormLOGS UploadWindow()
    {
        var logs = (global::LOGBOOK.FormLOGS)FormatterServices.GetUninitializedObject(typeof(global::LOGBOOK.FormLOGS));
        GC.SuppressFinalize(logs);
        logs.book = new LogBook();
        logs.book.log.Clear();
        return logs;
    }

    private static LogBook.logElement qso(string call, string band, string mode, string time = "2024-05-01 12:00")
    {
        var v = new string[29];
        v[0] = time; v[1] = call; v[2] = "59"; v[3] = "59"; v[11] = "SP9ABC"; v[13] = band; v[14] = mode;
        v[12] = band == "40m" ? "7010" : "14200";
        return new LogBook.logElement(v);
    }


    [Fact]
    public void QrzLookupReadsTheCallsDataAndAWrongPasswordIsRefused()
    {
        DorneToStart.EmptyLogBook("test_qrz_lookup");
        string calls = Path.GetTempFileName();
        File.WriteAllText(calls, "SP1ABC;Jan;Kowalski;Warszawa;Poland;KO02md;Jan@Example.com;\n");
        using (var s = new StandIn("services_server.py", "--user me --password pw --calls " + calls))
        {
            Config.WriteValue("URLS", "qrzXml", s.Url("/qrzxml/"));
            var q = new QRZ { userName = "me", password = "pw" };
            Assert.True(q.logIn(true));
            Assert.True(q.getCallsignData("SP1ABC"));
            Assert.Equal("Jan Kowalski", q.queryUserName);
            Assert.Equal("Warszawa", q.queryQTH);
            Assert.Equal("Poland", q.queryCountry);
            Assert.Equal("KO02md", q.queryGrid);
            Assert.Equal("Jan@Example.com", q.queryEmail);
            Assert.False(q.getCallsignData("DL1ZZ"));
            Assert.Contains("Not found", q.getCallSignElement("<error>"));

            var bad = new QRZ { userName = "me", password = "wrong" };
            Assert.False(bad.logIn(true));
            Assert.Equal("Username/password incorrect", bad.getCallSignElement("<error>"));

            // A WSJT-X QSO whose call QRZ does not know keeps the data it was logged with.
            using (var f = new global::LOGBOOK.FormLOGS(null))
            {
                f.qrz = new QRZ { userName = "me", password = "pw", getQRZInfo = true };
                var le = qso("DL1ZZ", "20m", "FT8");
                le.theirName = "Hans";
                le.theirCountry = "Germany";
                DorneToStart.Call(f, "QQ_QRZ", true, "DL1ZZ", le, false);
                DorneToStart.WaitFor(() => !DorneToStart.Get<BackgroundWorker>(f, "backgroundWorkerQRZ").IsBusy, 5000);
                Assert.Equal("Hans", le.theirName);
                Assert.Equal("Germany", le.theirCountry);
            }
        }
    }

    [Fact]
    public void QrzUploadSetsTheSentFlagAndARepeatComesBackAsADuplicate()
    {
        DorneToStart.Once();
        using (var s = new StandIn("services_server.py", "--qrz-key KEY1"))
        {
            Config.WriteValue("URLS", "qrzLogbook", s.Url("/qrzapi"));
            var logs = UploadWindow();
            logs.qrz = new QRZ { apiKey = "KEY1" };
            logs.book.log.Add(qso("DL1XX", "20m", "SSB"));
            logs.book.log[0].theirComments = "59+20 & QSB";

            Func<bool> send = () =>
            {
                bool r = false;
                var w = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
                w.DoWork += (o, e) => r = externalServices.sendToQRZBackground(logs, w, 1, false, false);
                w.RunWorkerAsync();
                DorneToStart.WaitFor(() => !w.IsBusy, 5000);
                return r;
            };

            Assert.True(send());
            Assert.True(logs.book.log[0].sendedToQRZ);

            logs.book.log[0].sendedToQRZ = false;
            Assert.True(send());
            Assert.True(logs.book.log[0].sendedToQRZ);
            string fetched = FenviMex.HTTP.POST(s.Url("/qrzapi"), "KEY=KEY1&ACTION=FETCH", "test");
            Assert.StartsWith("RESULT=OK&COUNT=1&", fetched);
            Assert.Contains("59+20 &amp; QSB", fetched); // the form body is URL-encoded

            logs.qrz.apiKey = "WRONG";
            logs.book.log[0].sendedToQRZ = false;
            Assert.False(send());
            Assert.False(logs.book.log[0].sendedToQRZ);
        }
    }

    /// <summary>
    /// LoTW upload through TQSL (stubs/tqsl) flags the QSOs as sent once TQSL ends, also when TQSL
    /// writes many lines of messages, as on a large batch.
    /// </summary>
    [Fact]
    public void LotwUploadFlagsTheQsosOnceTqslEnds()
    {
        DorneToStart.Once();
        string tqsl = Path.Combine(Path.GetTempPath(), "tqsl_" + Guid.NewGuid().ToString("N"));
        File.WriteAllText(tqsl, "#!/bin/sh\nyes 'QSO signed' | head -n 20000\nexec /usr/bin/python3 " + Stub("tqsl") + " \"$@\"\n");
        Process.Start("chmod", "+x " + tqsl).WaitForExit();
        Config.WriteValue("LoTW", "TQSL_ExeFile", tqsl);
        var logs = UploadWindow();
        logs.book.log.Add(qso("DL1XX", "20m", "SSB"));

        bool r = false;
        var w = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
        w.DoWork += (o, e) => r = externalServices.sendToLoTWBackground(logs, w, 1, false, false);
        w.RunWorkerAsync();
        bool ended = DorneToStart.WaitFor(() => !w.IsBusy, 10000);
        w.CancelAsync();
        Assert.True(ended);
        Assert.True(r);
        Assert.True(logs.book.log[0].sendedToLOTW);
    }

    /// <summary>
    /// Download from QRZ adds the QSOs that the logbook lacks and flags those as sent; the
    /// logbook's newer QSOs, one of them never uploaded, keep their flags.
    /// </summary>
    [Fact]
    public void QrzDownloadFlagsTheDownloadedQSOsAsSent()
    {
        DorneToStart.EmptyLogBook("test_qrz_download");
        using (var s = new StandIn("services_server.py", "--qrz-key KEY1"))
        using (var f = new global::LOGBOOK.FormLOGS(null))
        {
            Config.WriteValue("URLS", "qrzLogbook", s.Url("/qrzapi"));
            string adif = "<CALL:5>G4ABC<QSO_DATE:8>20240401<TIME_ON:6>120000<BAND:3>20m<MODE:3>SSB<FREQ:6>14.200<EOR>";
            Assert.StartsWith("RESULT=OK", FenviMex.HTTP.POST(s.Url("/qrzapi"), "KEY=KEY1&ACTION=INSERT&ADIF=" + Uri.EscapeDataString(adif), "test"));
            f.book.saveToFile(qso("DL1XX", "20m", "SSB", "2024-05-01 12:00"));
            f.book.saveToFile(qso("OK1AB", "40m", "SSB", "2024-05-02 12:00"));
            f.qrz.apiKey = "KEY1";

            string shown = DorneToStart.Answering(System.Windows.Forms.DialogResult.OK,
                () => DorneToStart.Call(f, "downloadQSOFromQRZToolStripMenuItem_Click", null, EventArgs.Empty));
            Assert.Contains("1 QSO downloaded from QRZ", shown);
            Assert.Equal(new[] { "OK1AB", "DL1XX", "G4ABC" }, f.book.log.Select(l => l.theirCallSign));
            Assert.Equal(new[] { false, false, true }, f.book.log.Select(l => l.sendedToQRZ));
            Assert.True(new LogBook().log.Single(l => l.theirCallSign == "G4ABC").sendedToQRZ);
        }
    }

    /// <summary>
    /// The list window breaks a feed into lines before its deserializer reads it
    /// (FormLOGS.fillGrid); SOTA gets one more break.
    /// </summary>
    private static string asTheListDoes(string feed, bool sota = false)
    {
        string json = feed.Replace(", {", ",{").Replace("},{", "},\r\n{");
        json = json.Replace("\",", "\",\r\n").Replace(", \"", ", \r\n\"").Trim();
        if (sota) json = json.Replace(",\"", "\",\r\n").Trim();
        return json;
    }

    [Fact]
    public void PotaSpotsAndActivationsAreRead()
    {
        DorneToStart.Once();
        Assert.True(SpotPOTA.DeserializeSPOT_JSON(asTheListDoes(
            "[{\"spotId\":7,\"activator\":\"K1ABC\",\"frequency\":\"14074\",\"mode\":\"FT8\",\"reference\":\"US-0001\",\"parkName\":null,\"spotTime\":\"2024-05-01T12:34:56\",\"spotter\":\"W1XYZ\",\"comments\":\"tnx, 73\",\"name\":\"Acadia National Park\",\"locationDesc\":\"US-ME\",\"grid4\":\"FN54\",\"grid6\":\"FN54vh\"}," +
            "{\"spotId\":8,\"activator\":\"SP1ABC/P\",\"frequency\":\"7032\",\"mode\":\"CW\",\"reference\":\"SP-0001\",\"spotTime\":\"2024-05-01T12:40:00\",\"spotter\":\"SP2XYZ\",\"comments\":\"\",\"name\":\"Park\",\"locationDesc\":\"PL-MZ\",\"grid4\":\"\",\"grid6\":\"\",\"latitude\":52.2,\"longitude\":21.0}]")));
        Assert.Equal(2, SpotPOTA.spotList.Count);
        SpotPOTA.spotJson a = SpotPOTA.spotList[0];
        Assert.Equal(new[] { "K1ABC", "14074", "FT8", "US-0001", "Acadia National Park", "US-ME", "W1XYZ", "tnx, 73", "2024-05-01 12:34:56" },
                     new[] { a.activator, a.frequency, a.mode, a.reference, a.name, a.locationDesc, a.spotter, a.comments, a.spotTime });
        Assert.Equal("FN54vh", SpotPOTA.getLocation(a));
        Assert.Equal("KO02me", SpotPOTA.getLocation(SpotPOTA.spotList[1]));

        Assert.True(ActivationPOTA.DeserializeACTIVATION_JSON(asTheListDoes(
            "[{\"scheduledActivitiesId\":1,\"activator\":\"K2DEF\",\"name\":\"Big Park\",\"reference\":\"US-0002\",\"locationDesc\":\"US-NY\",\"startDate\":\"2024-05-02\",\"endDate\":\"2024-05-02\",\"startTime\":\"14:00\",\"endTime\":\"16:00\",\"frequencies\":\"14.285, 7.185\",\"comments\":\"SSB\"}]")));
        ActivationPOTA.activationJson act = ActivationPOTA.activationList.Single();
        Assert.Equal(new[] { "K2DEF", "US-0002", "14.285, 7.185", "14:00", "16:00" }, new[] { act.activator, act.reference, act.frequencies, act.startTime, act.endTime });
    }

    [Fact]
    public void SotaSpotsAndAlertsAreRead()
    {
        DorneToStart.Once();
        Assert.True(SpotSOTA.DeserializeSPOT_JSON(asTheListDoes(
            "[{\"id\":12,\"userID\":3,\"timeStamp\":\"2024-05-01T12:34:56\",\"comments\":\"QRT soon\",\"callsign\":\"W7XYZ\",\"associationCode\":\"W7W\",\"summitCode\":\"LC-001\",\"activatorCallsign\":\"K7ABC\",\"activatorName\":\"Bob\",\"frequency\":\"14.062\",\"mode\":\"cw\",\"summitDetails\":\"Mt X, 1000m, 10 pts\",\"highlightColor\":null}]", true)));
        SpotSOTA.spotJson s = SpotSOTA.spotList.Single();
        Assert.Equal(new[] { "K7ABC", "W7W", "LC-001", "14.062", "CW", "W7XYZ", "Mt X, 1000m, 10 pts", "QRT soon" },
                     new[] { s.activatorCallsign, s.associationCode, s.summitCode, s.frequency, s.mode, s.callsign, s.summitDetails, s.comments });

        Assert.True(AlertSOTA.DeserializeACTIVATION_JSON(asTheListDoes(
            "[{\"id\":5,\"userID\":9,\"timeStamp\":\"2024-05-01T08:00:00\",\"dateActivated\":\"2024-05-03T09:00:00\",\"associationCode\":\"OE\",\"summitCode\":\"TI-001\",\"summitDetails\":\"Berg, 2000m\",\"frequency\":\"7.032-cw\",\"comments\":\"\",\"activatingCallsign\":\"OE1ABC\",\"posterCallsign\":\"OE1ABC\"}]", true)));
        AlertSOTA.alertJson al = AlertSOTA.alertList.Single();
        Assert.Equal(new[] { "OE1ABC", "OE", "TI-001", "7.032-cw", "OE1ABC" }, new[] { al.activatingCallsign, al.associationCode, al.summitCode, al.frequency, al.posterCallsign });
    }

    [Fact]
    public void WwffSpotsAreReadFromTheSpotTable()
    {
        string page = "<table><tr><th>UTC</th></tr>\n<tr><td class=spot_lt>12:34</td><td class=spot_lt>14244</td><td class=spot_lt>SP1ABC/P</td>" +
                      "<td class=spot_lt>SPFF</td><td class=spot_lt>SPFF-0001</td><td class=spot_lt>Park &amp; Forest</td><td class=spot_lt>SP2XYZ</td>" +
                      "<td class=spot_lt>ssb</td><td class=spot_lt>JO94</td></tr></table>";
        Assert.True(WWFF.DeserializeWWFF_html(page.Substring(page.IndexOf("<td class=spot_lt"))));
        WWFF.spotWWFF w = WWFF.spotList.Single();
        Assert.Equal(new[] { "12:34", "14244", "SP1ABC/P", "SPFF", "SPFF-0001", "Park & Forest", "SP2XYZ", "ssb", "JO94" },
                     new[] { w.dateTime, w.frequency, w.callSign, w.WWFF, w.TITLE, w.Notes, w.spotter, w.comments, w.Locator });
    }

    [Fact]
    public void WebClusterSpotsAreReadAndKeptOncePerSpot()
    {
        DorneToStart.Once();
        DateTime now = DateTime.UtcNow;
        string it = "[{\"spotter\":\"IZ3XYZ\",\"spotter_country\":\"Italy\",\"spotter_dxcc\":\"248\",\"spotted\":\"K1ABC\",\"spotted_country\":\"United States\",\"frequency\":\"14025.0\",\"band\":\"20\",\"spotter_comment\":\"cq test\",\"spot_datetime\":\"" + now.ToString("yyyy-MM-dd HH:mm:ss") + "\"}]";
        Assert.True(dxClusterIT.DeserializeDX_IT_JSON(asTheListDoes(it), null));
        Assert.True(dxClusterIT.DeserializeDX_IT_JSON(asTheListDoes(it), null));
        dxClusterIT.dxJson i = dxClusterIT.dxList.Single(x => x.spotted == "K1ABC" && x.spotter == "IZ3XYZ");
        Assert.Equal(new[] { "14025.0", "20m", "cq test", "United States" }, new[] { i.frequency, i.band, i.spotter_comment, i.spotted_country });

        Assert.True(dxHeat.DeserializeDX_heat_JSON(asTheListDoes(
            "[{\"Nr\":1,\"Spotter\":\"DL1XX\",\"Frequency\":\"7010.5\",\"DXCall\":\"JA1ABC\",\"Time\":\"" + now.ToString("HH:mm") + "\",\"Date\":\"" + now.ToString("dd/MM/yy") +
            "\",\"Beacon\":false,\"Comment\":\"FT8 -10\",\"Flag\":\"jp\",\"Band\":40,\"Mode\":\"DIGI\",\"DXLocator\":\"PM95\"}]"), null));
        dxHeat.dxJson h = dxHeat.dxList.Single(x => x.DXCall == "JA1ABC");
        Assert.Equal(new[] { "DL1XX", "7010.5", "40m", "DIGI", "jp", "PM95" }, new[] { h.Spotter, h.Frequency, h.Band, h.Mode, h.Flag, h.DXLocator });
        Assert.Equal("FT8", ClusterModeResolver.tryGetModeFromDescriptionOrFrequency(h.Comment, h.Frequency));
        Assert.Equal("CW", ClusterModeResolver.tryGetModeFromDescriptionOrFrequency("", "14.025"));
    }

    [Fact]
    public void TelnetClusterConnectsReceivesAnotherClientsSpotAndSendsOne()
    {
        DorneToStart.Once();
        using (var s = new StandIn("dxcluster_server.py", ""))
        {
            var k = new clusters(null) { limitDate = false };
            k.listaKlastrow = new List<cluster> { new cluster { ID = 0, ClusterHost = "127.0.0.1:" + s.Port, useThisTelnetCluster = true } };
            k.RUN_ALL("SP9ABC");
            DorneToStart.WaitFor(() => k.isConnected(0) == ClusterConnections.Connected, 5000);
            Assert.Equal(ClusterConnections.Connected, k.isConnected(0));

            using (var other = new TcpClient("127.0.0.1", s.Port))
            {
                var r = new StreamReader(other.GetStream());
                var w = new StreamWriter(other.GetStream()) { AutoFlush = true };
                w.WriteLine("DL1XX");
                Thread.Sleep(500); // the stand-in's greeting and SP9ABC's login
                w.WriteLine("DX 14025.0 K1ABC cq test");
                DorneToStart.WaitFor(() => k.dx.Any(x => x.DXCallSign == "K1ABC"), 5000);
                ClusterElement e = k.dx.Single(x => x.DXCallSign == "K1ABC");
                Assert.Equal(new[] { "DL1XX", "14025.0", "cq test", "CW" }, new[] { e.spotter, e.frequency, e.description, e.Mode });

                k.Send(0, "DX 7010.0 JA1ABC tnx");
                string line;
                do line = r.ReadLine(); while (line != null && line.IndexOf("JA1ABC") < 0);
                Assert.StartsWith("DX de SP9ABC:", line);
            }
            k.STOP_ALL();
        }
    }

    /// <summary>
    /// The logbook's settings dialog edits a copy of the clusters: on saving, a cluster still in
    /// use keeps its running client (now at its new place), and a removed one is stopped.
    /// </summary>
    [Fact]
    public void TheSettingsDialogKeepsTheRunningClustersAndStopsARemovedOne()
    {
        DorneToStart.EmptyLogBook("test_clusters_cfg");
        using (var s = new StandIn("dxcluster_server.py", ""))
        using (var f = new global::LOGBOOK.FormLOGS(null))
        {
            clusters k = f.klastry;
            k.limitDate = false;
            k.listaKlastrow = new List<cluster> { new cluster { ID = 0, ClusterHost = "127.0.0.1:" + s.Port }, new cluster { ID = 1, ClusterHost = "127.0.0.1:" + s.Port } };
            k.SAVE();
            k.RUN_ALL("SP9ABC");
            DorneToStart.WaitFor(() => k.allConnectionStatus() == AllClustersConnections.AllConnected, 5000);
            TelnetClient removed = k.listaKlastrow[0].telnet, kept = k.listaKlastrow[1].telnet;
            Assert.Equal(ClusterConnections.Connected, kept.isConnected);

            using (var cfg = new FormLogsCFG(f, CFG_TABS.TELNET))
            {
                cfg.Show();
                DorneToStart.Get<System.Windows.Forms.CheckedListBox>(cfg, "checkedListBoxClusters").SelectedIndex = 0;
                DorneToStart.Call(cfg, "xButtonDeleteCluster_Click", null, EventArgs.Empty);
                // A tab's send or download button saves first; OK then saves again.
                DorneToStart.Call(cfg, "saveSettings");
                DorneToStart.Get<XButton>(cfg, "xButtonOK").PerformClick();
            }
            DorneToStart.WaitFor(() => removed.isConnected != ClusterConnections.Connected, 5000);
            Assert.NotEqual(ClusterConnections.Connected, removed.isConnected);
            Assert.Same(kept, k.listaKlastrow.Single().telnet);
            Assert.Equal(ClusterConnections.Connected, k.isConnected(0));
            Assert.Equal(0, kept.ID);
            k.STOP_ALL();
        }
    }

    [Fact]
    public void TheNoMergeRuleKeepsEverySpotAndTheCallRuleMergesThem()
    {
        DorneToStart.Once();
        var k = new clusters(null) { joinMethod = joinType.ignoreAndNoJoin };
        k.ClearBuffer();
        k.addToDXList("DL1XX", "14025.0", "K1ABC", "cq", "2024-05-01 12:00");
        k.addToDXList("OK1AB", "14026.0", "K1ABC", "599", "2024-05-01 12:01");
        Assert.Equal(2, k.dx.Count);
        k.ClearBuffer();
        k.joinMethod = joinType.callSign;
        k.addToDXList("DL1XX", "14025.0", "K1ABC", "cq", "2024-05-01 12:00");
        k.addToDXList("OK1AB", "14026.0", "K1ABC", "599", "2024-05-01 12:01");
        Assert.Equal("OK1AB", k.dx.Single().spotter);
    }

    [Fact]
    public void LocatorsGiveCoordinatesDistanceAndBearing()
    {
        DorneToStart.Once();
        Assert.True(gridSquare.GridToCoordinates("KO02md", out double lat, out double lon));
        Assert.Equal(52.1458, lat, 3);
        Assert.Equal(21.0417, lon, 3);
        Assert.Equal("KO02md", gridSquare.CoordinatesToGrid(lat, lon));
        Assert.Equal(3, gridSquare.testGrid("ZZ99"));
        Assert.Equal(2, gridSquare.testGrid("JO9"));

        var m = new map(null);
        var button = new XButton();
        Assert.True(m.distanceClick(null, new XText { Text = "JO91" }, new XText { Text = "KO02" }, button, false, true, false, false));
        Assert.Equal("176 km", button.Text);
        Assert.Contains(": 50°", button.Tag.ToString());
        Assert.False(m.distanceClick(null, new XText { Text = "JO91" }, new XText { Text = "" }, button, false, true, false, false));
    }

    [Fact]
    public void CountryStatisticsCountTheLogbookByModeAndByBand()
    {
        DorneToStart.Once();
        Countries.Load();
        var book = new LogBook();
        book.log.Clear();
        book.log.Add(qso("SP1ABC", "20m", "SSB"));
        book.log.Add(qso("SQ2XYZ", "40m", "CW"));
        book.log.Add(qso("SP3QQ", "20m", "CW"));
        book.log.Add(qso("DL1XX", "20m", "USB"));
        book.log.Add(qso("DL2YY", "20m", "USB-DATA"));
        var stats = new countryStats();

        stats.collect(book, -1, "", true);
        StatCountry pl = stats.countries.Single(c => c.country == "Poland");
        Assert.Equal("3", pl.getTotal());
        Assert.Equal(2, pl.statModes.Single(x => x.modeName == "CW").QSO);
        Assert.Equal(1, stats.countries.Single(c => c.country == "Germany").statModes.Single(x => x.modeName == "SSB").QSO);
        Assert.Equal(1, stats.countries.Single(c => c.country == "Germany").statModes.Single(x => x.modeName == "DIGI").QSO);

        stats.collect(book, -1, "", false);
        pl = stats.countries.Single(c => c.country == "Poland");
        Assert.Equal(2, pl.statModes.Single(x => x.modeName == "20m").QSO);
        Assert.Equal(1, pl.statModes.Single(x => x.modeName == "40m").QSO);

        stats.collect(book, 1, "40m", false);
        Assert.Equal("1", stats.countries.Single(c => c.country == "Poland").getTotal());
        Assert.Equal("", stats.countries.Single(c => c.country == "Germany").getTotal());
    }
}
