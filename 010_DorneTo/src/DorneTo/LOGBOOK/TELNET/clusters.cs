/*
 * Manages a set of telnet DX cluster connections and the shared, sorted list of spots they
 * produce. The constructor reads settings and the XML-stored cluster list from config through
 * LOAD, and SAVE writes them back. RUN_ALL creates one TelnetClient per enabled cluster, handing
 * it LogToTextBox as callback and the cluster's index as ID; spots then pass through addToDXList,
 * which merges, sorts and trims dx under dxLock. Status changes come back through
 * Cluster_ConnectionChanged, which uses that ID as an index into listaKlastrow, so IDs must match
 * list positions. STOP_ALL unsubscribes, disconnects and disposes each client.
 */
using LOGBOOK;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using static DorneTo.LOGBOOK.TELNET.clusters;

namespace DorneTo.LOGBOOK.TELNET
{
    public class clusters
    {
        FormLOGS fLogs;
        public volatile bool stayOnTelnetFirst;

        /// <summary>
        /// Element i must carry ID == i, because Cluster_ConnectionChanged, isConnected and
        /// Send(int) all index this list by ID; LOAD and EnumsID restore that.
        /// </summary>
        public List<cluster> listaKlastrow = new List<cluster>();
        /// <summary>
        /// volatile covers only the reference; every change to the list's contents in this class
        /// happens inside dxLock.
        /// </summary>
        public volatile List<ClusterElement> dx = new List<ClusterElement>();
        private readonly object dxLock = new object();

        string sect = "TELNET";

        /// <summary>
        /// Chooses how compare decides that a new spot repeats one already in dx.
        /// </summary>
        public volatile joinType joinMethod = joinType.callSign;

        public volatile bool updateToMainForm = false;
        public volatile bool useTelnetClusters = false;

        public volatile bool keepAlive = true;
        public volatile bool limitQSO = true;
        /// <summary>
        /// Upper bound on kept spots when limitQSO is on; addToDXList raises values 1 to 19 to 20,
        /// and zero or below disables trimming.
        /// </summary>
        public volatile int limitQSOValue = 2000;
        public volatile bool limitDate = true;
        public volatile int limitDateValue = 4;
        public volatile bool advSpots = false;
        public volatile bool fasterAutoRefresh = true;
        public volatile bool countryInRed = false;
        public volatile bool spotsFiltering = false;
        public volatile bool spotsFilteringByCallAndBand = true;
        public volatile bool removeWorkedCountry = false;
        public volatile bool resolveModeFromData = true;

        /// <summary>
        /// Settings are loaded before the spot list is cleared; no connection is opened until
        /// RUN_ALL.
        /// </summary>
        public clusters(FormLOGS fL)
        {

            this.fLogs = fL;
            LOAD();
            InitList();
        }
        private void InitList()
        {
            lock (this.dxLock)
            {
                this.dx.Clear();
            }
        }
        public void LOAD()
        {
            // Each read passes the field's initializer value as its fallback argument.
            resolveModeFromData = Config.ReadBoolValue(sect, "resolveModeFromData", resolveModeFromData);
            useTelnetClusters = Config.ReadBoolValue(sect, "useTelnetClusters", useTelnetClusters);
            stayOnTelnetFirst = Config.ReadBoolValue(sect, "stayOnTelnetFirst", stayOnTelnetFirst);
            keepAlive = Config.ReadBoolValue(sect, "keepAlive", keepAlive);
            limitQSO = Config.ReadBoolValue(sect, "limitQSO", limitQSO);
            limitQSOValue = Config.ReadIntValue(sect, "limitQSOValue", limitQSOValue);
            limitDate = Config.ReadBoolValue(sect, "limitDate", limitDate);
            limitDateValue = Config.ReadIntValue(sect, "limitDateValue", limitDateValue);
            advSpots = Config.ReadBoolValue(sect, "advSpots", advSpots);
            // Stored as an int and cast back; a number matching no case in compare's switch leaves
            // t false, so no spots are ever merged.
            joinMethod = (joinType)Config.ReadIntValue(sect, "joinTelnetMethod", (int)joinType.callSign);
            fasterAutoRefresh = Config.ReadBoolValue(sect, "fasterAutoRefresh", fasterAutoRefresh);
            countryInRed = Config.ReadBoolValue(sect, "countryInRed", countryInRed);
            spotsFiltering = Config.ReadBoolValue(sect, "spotsFiltering", spotsFiltering);
            spotsFilteringByCallAndBand = Config.ReadBoolValue(sect, "spotsFilteringByCallAndBand", spotsFilteringByCallAndBand);
            removeWorkedCountry = Config.ReadBoolValue(sect, "removeWorkedCountry", removeWorkedCountry);

            try
            {
                string t = Config.ReadMultiLineValue(sect, "clustersList", "");
                if (!string.IsNullOrEmpty(t))
                {
                    // Replaces the whole list; if deserialization throws, the catch below logs it
                    // and the previous list stays.
                    listaKlastrow = (List<cluster>)PROCKI.XmlToObject(typeof(List<cluster>), t);

                    for (int i = 0; i < listaKlastrow.Count; i++)
                    {
                        // IDs are renumbered from position, since connection callbacks look
                        // clusters up by index.
                        listaKlastrow[i].ID = i;
                        // Strips CR and turns every LF into CRLF, so "a\r\nb" and "a\nb" both end
                        // as "a\r\nb".
                        listaKlastrow[i].ClusterDescription = listaKlastrow[i].ClusterDescription.Replace("\r", "").Replace("\n", "\r\n");
                        listaKlastrow[i].ClusterInit = listaKlastrow[i].ClusterInit.Replace("\r", "").Replace("\n", "\r\n");
                    }
                }

            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }
        public void SAVE()
        {
            try
            {
                Config.WriteValue(sect, "resolveModeFromData", resolveModeFromData);
                Config.WriteValue(sect, "useTelnetClusters", useTelnetClusters);
                Config.WriteValue(sect, "stayOnTelnetFirst", stayOnTelnetFirst);
                Config.WriteValue(sect, "keepAlive", keepAlive);
                Config.WriteValue(sect, "limitQSO", limitQSO);
                Config.WriteValue(sect, "limitQSOValue", limitQSOValue);
                Config.WriteValue(sect, "limitDate", limitDate);
                Config.WriteValue(sect, "limitDateValue", limitDateValue);
                Config.WriteValue(sect, "advSpots", advSpots);
                Config.WriteValue(sect, "joinTelnetMethod", (int)joinMethod);
                Config.WriteValue(sect, "fasterAutoRefresh", fasterAutoRefresh);
                Config.WriteValue(sect, "countryInRed", countryInRed);
                Config.WriteValue(sect, "spotsFiltering", spotsFiltering);
                Config.WriteValue(sect, "spotsFilteringByCallAndBand", spotsFilteringByCallAndBand);
                Config.WriteValue(sect, "removeWorkedCountry", removeWorkedCountry);

                // Inverse of LOAD: the cluster list is kept as one XML multi-line value.
                string t = PROCKI.ObjectToXML(listaKlastrow);
                Config.WriteMultiLineValue(sect, "clustersList", t);

            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }
        /// <summary>
        /// Callback given to every TelnetClient; org is the raw received text. Invoke is used
        /// whenever the call arrives off the form's UI thread.
        /// </summary>
        private void LogToTextBox(string org, string spotter, string freq, string DXCallSign, string desc, string date)
        {
            if (this.updateToMainForm)
            {
                if (fLogs.InvokeRequired)
                    fLogs.Invoke(new Action(() => fLogs.updateTelnetString(org)));
                else
                    fLogs.updateTelnetString(org);

            }


            // The spot is stored whether or not the main form is being updated.
            this.addToDXList(spotter, freq, DXCallSign, desc, date);
        }
        public void addToDXList(string spotter, string freq, string DXCallSign, string desc, string date)
        {
            // desc may be null; a spot missing any of the other four values is dropped without
            // notice.
            if ((spotter != null) &&
                 (freq != null) &&
                 (DXCallSign != null) &&
                 (date != null))
            {
                ClusterElement c = new ClusterElement(
                                          spotter,
                                          freq,
                                          DXCallSign,
                                          desc,
                                          date,
                                          resolveModeFromData);


                lock (this.dxLock)
                {
                    // jestElement both detects a repeat and refreshes the existing entry in place,
                    // so a repeat updates rather than duplicates.
                    if (!jestElement(c))
                        dx.Add(c);

                    // Ordinal sort on dateTime text followed by callsign; when that text sorts
                    // chronologically the oldest spot sits at index 0, which the trimming below
                    // removes first.
                    dx.Sort(delegate (ClusterElement a, ClusterElement b) { return string.Compare((a.dateTime + a.DXCallSign), (b.dateTime + b.DXCallSign), StringComparison.Ordinal); });
                    if (limitQSO)
                    {
                        int ile = limitQSOValue;
                        if (ile > 0)
                        {
                            // With limitQSOValue 5 the list keeps 20 spots; with 2000, spots are
                            // removed from the front until 2000 remain.
                            if (ile < 20)
                                ile = 20;
                            while (dx.Count > ile)
                                dx.RemoveAt(0);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Linear scan that stops at the first match, so only that one existing element gets
        /// updated.
        /// </summary>
        private bool jestElement(ClusterElement el)
        {
            for (int i = dx.Count, j = 0; i > j; j++)
            {
                ClusterElement org = dx[j];
                if (compare(org, el))
                    return true;
            }

            return false;

        }
        /// <summary>
        /// On a match this copies spotter, frequency, dateTime and description from the new spot
        /// into org, keeping org's DXCallSign. String Equals here is case-sensitive, and
        /// ignoreAndNoJoin never matches, so every spot is appended.
        /// </summary>
        private bool compare(ClusterElement org, ClusterElement el)
        {
            bool t = false;
            switch (joinMethod)
            {
                case joinType.ignoreAndNoJoin:
                    return false;

                case joinType.callSign:
                    t = org.DXCallSign.Equals(el.DXCallSign);
                    break;

                case joinType.calsingAndFreq:
                    t = (org.DXCallSign.Equals(el.DXCallSign) &&
                         freqAprox(org.frequency, el.frequency));

                    break;

                case joinType.callSignAndFreqAndSpotter:
                    t = (org.DXCallSign.Equals(el.DXCallSign) &&
                         freqAprox(org.frequency, el.frequency) &&
                         org.spotter.Equals(el.spotter));

                    break;
            }
            if (t)
            {
                org.spotter = el.spotter;
                org.frequency = el.frequency;
                org.dateTime = el.dateTime;
                org.description = el.description;
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Frequencies match when both parse and differ by at most 2.01: "14025.0" and "14027.0"
        /// (difference 2.0) match, "14025" and "14027.5" (2.5) do not, and unparseable text never
        /// matches.
        /// </summary>
        private bool freqAprox(string f1, string f2)
        {
            if ((double.TryParse(PROCKI.ConvDotToDecimalSep(f1), out double f1_d)) &&
                (double.TryParse(PROCKI.ConvDotToDecimalSep(f2), out double f2_d)))
            {
                if (Math.Abs(f1_d - f2_d) <= 2.01)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Taken under dxLock so it cannot interleave with addToDXList.
        /// </summary>
        internal void ClearBuffer()
        {
            lock (this.dxLock)
            {
                dx.Clear();
            }
        }
        /// <summary>
        /// Each enabled cluster gets its client and event subscription once; later calls reuse it.
        /// A failure on one cluster is logged and the loop goes on to the next.
        /// </summary>
        public void RUN_ALL(string callSign)
        {
            if (listaKlastrow == null) return;
            foreach (cluster c in listaKlastrow)
            {
                if (c.useThisTelnetCluster)
                {
                    try
                    {
                        if (c.telnet == null)
                        {
                            // c.ID is what the client reports back in ConnectionChanged, so it
                            // must be current when the client is created.
                            c.telnet = new TelnetClient(LogToTextBox, c.ID);
                            c.telnet.ConnectionChanged += Cluster_ConnectionChanged;
                        }

                        // Run is only called when the client is not already connected.
                        if (c.telnet.isConnected != ClusterConnections.Connected)
                            c.telnet.Run(c, c.getUserNameOrCall(callSign), limitDate, limitDateValue, keepAlive);
                    }
                    catch (Exception ex)
                    {
                        Log.AddException(ex);
                    }
                }
            }
        }
        /// <summary>
        /// ID comes from the client, so it is bounds-checked; events for clusters whose client was
        /// already set to null by STOP_ALL are ignored.
        /// </summary>
        private void Cluster_ConnectionChanged(object sender, ClusterConnections isConnected, int ID)
        {
            if (listaKlastrow == null) return;
            if (ID >= listaKlastrow.Count)
                return;
            if (ID < 0)
                return;
            if (listaKlastrow[ID].telnet == null) return;

            listaKlastrow[ID].connectionStatus = isConnected;

            fLogs.Cluster_ConnectionChanged(isConnected, ID);

        }
        /// <summary>
        /// async void: the caller cannot await completion and gets control back at the first await.
        /// The handler is removed first so status events raised while disconnecting no longer reach
        /// the form; the separate try still disposes the client when disconnecting throws.
        /// </summary>
        public async void STOP_ALL()
        {
            if (listaKlastrow == null) return;
            foreach (cluster c in listaKlastrow)
            {
                try
                {
                    if (c.telnet != null)
                    {
                        c.telnet.ConnectionChanged -= Cluster_ConnectionChanged;
                        if (c.telnet.isConnected == ClusterConnections.Connected)
                            await c.telnet.DisconnectAsync();
                    }
                }
                catch (Exception ex)
                {
                    Log.AddException(ex);
                }

                try
                {
                    if (c.telnet != null)
                    {
                        c.telnet.Dispose();
                        c.telnet = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.AddException(ex);
                }
            }
        }

        /// <summary>
        /// Any exception, including an ID outside the list, is reported as Disconnected.
        /// </summary>
        internal ClusterConnections isConnected(int ID)
        {
            try
            {
                if (listaKlastrow[ID].telnet != null)
                    return listaKlastrow[ID].telnet.isConnected;
            }
            catch { }

            return ClusterConnections.Disconnected;
        }

        /// <summary>
        /// Errors take precedence over counts. With three clusters and two connected the result is
        /// PartialConnected; an empty list matches both equalities, and the later check wins,
        /// giving AllDisconnected; a null list gives Unknown.
        /// </summary>
        internal AllClustersConnections allConnectionStatus()
        {
            AllClustersConnections t = AllClustersConnections.Unknown;

            if (listaKlastrow != null)
            {
                int connected = 0;
                bool bError = false;

                foreach (cluster c in listaKlastrow)
                {
                    try
                    {
                        if (c.telnet != null)
                        {
                            if (c.telnet.isConnected == ClusterConnections.Connected)
                                connected++;
                            if (c.telnet.haveErrors) bError = true;
                        }
                    }
                    catch { }
                }

                if (bError)
                    t = AllClustersConnections.Errors;
                else
                {
                    if (connected == listaKlastrow.Count)
                        t = AllClustersConnections.AllConnected;
                    if (connected == 0)
                        t = AllClustersConnections.AllDisconnected;
                    if ((connected > 0) && (connected < listaKlastrow.Count))
                        t = AllClustersConnections.PartialConnected;
                }
            }

            return t;
        }

        /// <summary>
        /// Every exception is swallowed; with a null telnet the awaited value is null, which throws
        /// and is swallowed, so nothing is sent.
        /// </summary>
        internal async void Send(TelnetClient telnet, string text)
        {
            try
            {
                await telnet?.SendAsync(text);
            }
            catch { }
        }
        /// <summary>
        /// An ID outside the list also ends in the empty catch.
        /// </summary>
        internal async void Send(int ID, string text)
        {
            try
            {
                await listaKlastrow[ID].telnet?.SendAsync(text);
            }
            catch { }
        }

        /// <summary>
        /// Sends one after another; a client that exists but is not connected still gets the
        /// attempt, and its failure is ignored.
        /// </summary>
        internal async void SendToAll(string v)
        {
            foreach (cluster c in listaKlastrow)
            {
                if (c.telnet != null)
                {
                    try
                    {
                        await c.telnet.SendAsync(v);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Restores the ID == index rule after the list is edited.
        /// </summary>
        internal void EnumsID()
        {
            if (listaKlastrow == null || listaKlastrow.Count < 1) return;

            for (int i = 0; i < listaKlastrow.Count; i++)
            {
                listaKlastrow[i].ID = i;
            }

        }
        /// <summary>
        /// Prefers the first cluster marked as default for spotting, then the first enabled one,
        /// else returns an empty string.
        /// </summary>
        internal string getDefaultHostWithoutPort()
        {
            foreach (cluster c in listaKlastrow)
            {
                if (c.isDefaultToSpot)
                    return c.getHostWithoutPort();
            }

            foreach (cluster c in listaKlastrow)
            {
                if (c.useThisTelnetCluster)
                    return c.getHostWithoutPort();
            }

            return "";
        }
    }
}
