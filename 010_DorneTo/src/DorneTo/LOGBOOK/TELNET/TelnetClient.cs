/*
 * Talks to a DX cluster over a telnet-style TCP connection. ConnectAsync opens the socket with a
 * 10 s timeout and starts ReadLoop on the thread pool. ReadLoop gathers received text into
 * complete lines, answers each "login:" prompt with the stored init commands or user name and
 * password, and passes every line to Loguj. Loguj recognizes two spot layouts, checks the spot age
 * and reports the line, with a marker and, in advanced mode, the parsed fields, to one of two
 * callbacks. Connection state lives in one field whose setter raises ConnectionChanged.
 * DisconnectAsync sends "bye", cancels the loop and releases the stream and socket.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace DorneTo.LOGBOOK.TELNET
{
    public class TelnetClient : IDisposable
    {
        /// <summary>
        /// Raised by the _isConnected setter whenever the state actually changes, on whichever
        /// thread made the change.
        /// </summary>
        public event ConnectionChangedEventHandler ConnectionChanged;
        protected virtual void OnConnectionChanged(ClusterConnections isConnected, int ID)
        {
            ConnectionChanged?.Invoke(this, isConnected, ID);
        }

        /// <summary>
        /// Passed with every ConnectionChanged event so a listener can tell several clients apart.
        /// </summary>
        public int ID { get; internal set; }


        /// <summary>
        /// When true, a read error makes ReadLoop wait 5 s and open a new connection instead of
        /// ending.
        /// </summary>
        public bool reconnect = true;
        /// <summary>
        /// Selects the six-argument callback in Loguj; the second constructor and Run set it.
        /// </summary>
        public bool advancedLog = false;
        public Task task = null;

        /// <summary>
        /// With limitDate on, a spot older than limitDateValue hours is reported with the "***"
        /// mark instead of being accepted.
        /// </summary>
        public bool limitDate = true;
        public int limitDateValue = 2;
        /// <summary>
        /// Volatile because the read loop runs on another thread and writes these while callers
        /// read them.
        /// </summary>
        public volatile bool haveErrors = false;
        public volatile string lastError = "";

        private TcpClient _tcpClient;
        private NetworkStream _networkStream;
        private StreamReader _reader;
        private StreamWriter _writer;
        private CancellationTokenSource _cts;

        /// <summary>
        /// Backing field of _isConnected; ConnectAsync writes it directly once, so that reset
        /// raises no event.
        /// </summary>
        private volatile ClusterConnections __isConnected = ClusterConnections.Disconnected;

        private Action<string> _logAction;
        private Action<string, string, string, string, string, string> _logActionAdv;

        /// <summary>
        /// Kept by ConnectAsync for the login reply and for reconnecting inside ReadLoop.
        /// </summary>
        private string lastHost;
        private int lastPort;
        private string[] lastInits;
        private string lastUserName, lastPass;

        public void Stop()
        {
            // The returned task is not awaited, so Stop returns before the disconnect finishes.
            StopAsync();
        }
        public async Task StopAsync()
        {
            try
            {
                // Only a Connected client is closed here; in any other state nothing happens.
                if (_isConnected == ClusterConnections.Connected)
                    await DisconnectAsync().ConfigureAwait(false);
            }
            catch { }
        }

        /// <summary>
        /// Copies the cluster settings and starts ConnectAsync without waiting for it. keepAlive
        /// becomes the reconnect flag, and the six-field callback is used.
        /// </summary>
        public void Run(cluster c, string callSign, bool limitDate, int limitDateValue, bool keepAlive)
        {
            this.limitDate = limitDate;
            this.limitDateValue = limitDateValue;
            advancedLog = true;
            reconnect = keepAlive;
            Task task = ConnectAsync(c.getHostWithoutPort(), c.getHostPort(), c.getInitArray(callSign), callSign, c.ClusterPassword);
        }

        /// <summary>
        /// Simple mode: each line goes to logAction as text only, because advancedLog stays false.
        /// </summary>
        public TelnetClient(Action<string> logAction, int ID)
        {
            _logAction = logAction;
            this.ID = ID;
        }
        /// <summary>
        /// Advanced mode: each line also carries the parsed type, frequency, call sign, comment and
        /// date.
        /// </summary>
        public TelnetClient(Action<string, string, string, string, string, string> logAction, int ID)
        {
            advancedLog = true;
            _logActionAdv = logAction;
            this.ID = ID;
        }



        /// <summary>
        /// The setter raises ConnectionChanged only on a real change. It swallows exceptions from
        /// handlers, so they cannot break the connect or read code that set the state.
        /// </summary>
        private ClusterConnections _isConnected // Connected,Connecting,Disconnected,ConnectionError
        {
            get
            {
                return __isConnected;
            }
            set
            {
                if (value != __isConnected)
                {
                    __isConnected = value;

                    try
                    {
                        OnConnectionChanged(__isConnected, ID);
                    }
                    catch
                    {

                    }
                }
            }
        }

        public ClusterConnections isConnected
        {
            get { return __isConnected; }
        }


        /// <summary>
        /// Received text not yet split into lines; between reads it holds at most an unfinished
        /// last line.
        /// </summary>
        string lines = "";

        /// <summary>
        /// The disconnect runs as async void and is not awaited, so Dispose returns at once.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (_isConnected == ClusterConnections.Connected)
                    DispseDisconnect();
            }
            catch { }
        }

        private async void DispseDisconnect()
        {
            await DisconnectAsync();
        }
        /// <summary>
        /// Stores the connection data for later reconnects and the login reply, then connects.
        /// Every failure ends in ConnectionError with lastError set, and no exception leaves the
        /// method. The state becomes Connected only after the reader, writer and read loop exist.
        /// </summary>
        public async Task ConnectAsync(string host, int port, string[] inits, string _userName, string _pass)
        {
            try
            {
                __isConnected = ClusterConnections.Disconnected;
                haveErrors = false;
                lastHost = host;
                lastPort = port;
                lastInits = inits.ToArray();
                lastUserName = _userName;
                lastPass = _pass;
                _tcpClient = new TcpClient()
                {
                    ReceiveTimeout = 10000,
                    SendTimeout = 10000
                };


                // The connect races a 10 s delay; if the delay finishes first, the socket is
                // closed and the method returns with "Connecting Timeout". A connect that fails
                // ends WhenAny without throwing. That case reaches the outer catch when GetStream
                // is called on the unconnected client.
                CancellationTokenSource cts = new CancellationTokenSource(10000);

                try
                {
                    Task connectTask = _tcpClient.ConnectAsync(host, port);
                    Task delayTask = Task.Delay(10000, cts.Token);
                    Task completedTask = await Task.WhenAny(connectTask, delayTask);
                    if (completedTask == delayTask)
                    {
                        _isConnected = ClusterConnections.ConnectionError;
                        lastError = "Connecting Timeout";
                        haveErrors = true;
                        _tcpClient.Close();
                        _tcpClient.Dispose();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    Log.AddException(ex);
                    haveErrors = true;
                    lastError = ex.Message;
                    _isConnected = ClusterConnections.ConnectionError;
                }
                // Stops the timeout timer once the race is over.
                cts.Cancel();
                
                if (haveErrors) return;

                lastInits = inits.ToArray();

                _networkStream = _tcpClient.GetStream();
                // Text is read as ASCII; AutoFlush sends each written command at once.
                _reader = new StreamReader(_networkStream, Encoding.ASCII);
                _writer = new StreamWriter(_networkStream) { AutoFlush = true };

                // A new token source for each connection; DisconnectAsync cancels it to end the
                // loop.
                _cts = new CancellationTokenSource();
                // Runs on the thread pool and is not awaited; its errors are handled inside
                // ReadLoop.
                _ = Task.Run(() => ReadLoop(_cts.Token));

                haveErrors = false;
                lastError = "";
                _isConnected = ClusterConnections.Connected;
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                haveErrors = true;
                lastError = ex.Message;
                _isConnected = ClusterConnections.ConnectionError;
            }
        }

        /// <summary>
        /// Runs until the token is cancelled or, with reconnect off, until the first read error.
        /// Each pass reads up to 1024 characters, appends them to lines and processes every
        /// complete line.
        /// </summary>
        private async Task ReadLoop(CancellationToken token)
        {
            char[] buffer = new char[1024];
            lines = "";
            while (!token.IsCancellationRequested)
            {
                try
                {
                    if (_reader == null || token.IsCancellationRequested)
                    {
                        _isConnected = ClusterConnections.Disconnected;
                        if (_reader == null) Log.Add("Telnet Thread _reader is null ReadLoop exit(1)");
                        if (token.IsCancellationRequested) Log.Add("Telnet Thread token.IsCancellationRequested ReadLoop exit(1)");
                        return;
                    }
                    try
                    {
                        // The token is not passed to ReadAsync. A pending read ends when
                        // DisconnectAsync disposes the reader; the catch below then sees the
                        // cancelled token and leaves quietly.
                        int bytesRead = await _reader.ReadAsync(buffer, 0, buffer.Length);
                        // No characters means the server has closed the connection.
                        if (bytesRead == 0) throw new IOException("Connection closed by the server");
                        lines = lines + new string(buffer, 0, bytesRead);
                    }
                    catch 
                    {
                        if (_reader == null || token.IsCancellationRequested)
                        {
                            _isConnected = ClusterConnections.Disconnected;
                            if (_reader == null) Log.Add("Telnet Thread _reader is null ReadLoop exit(2)");
                            if (token.IsCancellationRequested) Log.Add("Telnet Thread token.IsCancellationRequested ReadLoop exit(2)");
                            return;
                        }
                        // Any other read failure, including the server closing the connection,
                        // goes to the outer catch and the reconnect logic.
                        throw;
                    }
                    if (lines.Length > 0)
                    {
                        // Carriage returns and bell characters are removed, so only \n separates
                        // lines.
                        lines = lines.Replace("\r", "").Replace("\a", "");
                        string adds = "";
                        // When the text does not end in a newline, the part after the last newline
                        // is held back in adds and joined to the next read. For example, "A\nDX
                        // de" reports "A" now and keeps "DX de". A trailing "login:" prompt is not
                        // held back, since it needs an answer, and text with no newline at all is
                        // processed whole.
                        if (!string.IsNullOrEmpty(lines) && !lines.EndsWith("\n") && !lines.Trim().EndsWith("login:", StringComparison.OrdinalIgnoreCase))
                            if (lines.LastIndexOf("\n") > -1)
                            {
                                adds = lines.Substring(lines.LastIndexOf("\n") + 1);
                                lines = lines.Substring(0, lines.LastIndexOf("\n"));
                            }
                        string[] lns = lines.Split(PROCKI.splitterNewLineN);
                        if (lns != null)
                        {
                            foreach (string line in lns)
                            {
                                Loguj(line);

                                // Login answer: with no init commands the user name is sent, then
                                // the password after 500 ms if one is set. Otherwise each init
                                // string is sent in order.
                                if (line.StartsWith("login:", StringComparison.OrdinalIgnoreCase))
                                {
                                    if (lastInits == null || lastInits.Length < 1)
                                    {
                                        if (!string.IsNullOrEmpty(lastUserName))
                                        {
                                            _writer.WriteLine(lastUserName);
                                            Loguj("->: " + lastUserName);

                                            if (lastPass != null)
                                            {
                                                await Task.Delay(500);
                                                _writer.WriteLine(lastPass);
                                                Loguj("->:  [***PASSWORD]");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        foreach (string tx in lastInits)
                                        {
                                            // A "<DELAY>" marker in an init string waits 500 ms
                                            // and is removed; a string that held only the marker
                                            // sends nothing.
                                            if (tx.IndexOf("<DELAY>") > -1) await Task.Delay(500);
                                            string tx2 = tx.Replace("<DELAY>", "");
                                            if (!string.IsNullOrEmpty(tx2))
                                            {
                                                await SendAsync(tx2);
                                                Loguj("->: " + tx2);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // The next pass starts with the held-back partial line.
                        lines = adds;
                    }
                }
                catch (Exception ex)
                {
                    Log.AddException(ex);
                    haveErrors = true;
                    lastError = ex.Message;

                    // Without reconnect the loop ends on the first error.
                    if (!reconnect)
                    {
                        _isConnected = ClusterConnections.Disconnected;
                        return;
                    }

                    // Reconnect reuses the last host and port after a 5 s pause; if it fails the
                    // next read fails too and the loop tries again after the same pause.
                    try
                    {
                        _isConnected = ClusterConnections.ConnectionError;
                        // The pause takes the token, so a disconnect during it throws; the throw
                        // is swallowed below, and the while condition then ends the loop.
                        await Task.Delay(5000, token);
                        _reader?.Dispose();
                        _writer?.Dispose();
                        _networkStream?.Dispose();
                        _tcpClient?.Close();

                        // The new socket gets no timeouts, and nothing is sent here. A "login:"
                        // prompt that arrives afterwards is answered by the code above, as on the
                        // first connection.
                        _tcpClient = new TcpClient();
                        await _tcpClient.ConnectAsync(lastHost, lastPort);

                        _networkStream = _tcpClient.GetStream();
                        _reader = new StreamReader(_networkStream, Encoding.ASCII);
                        _writer = new StreamWriter(_networkStream) { AutoFlush = true };
                        _isConnected = ClusterConnections.Connected;
                    }
                    catch
                    {
                    }
                }
            }
            // Reached only when the loop condition sees cancellation.
            await DisconnectAsync();
        }


        /// <summary>
        /// sending is true while a write is in progress, so DisconnectAsync can wait briefly before
        /// disposing the writer; disconecting makes SendAsync drop commands.
        /// </summary>
        public volatile bool sending = false;
        public volatile bool disconecting = false;
        /// <summary>
        /// Write errors are swallowed, so a failed send is not reported to the caller.
        /// </summary>
        public async Task SendAsync(string command)
        {
            if (disconecting) return;
            try
            {
                sending = true;

                if (_writer != null)
                {
                    if (disconecting) return;
                    await _writer?.WriteLineAsync(command);
                }
            }
            catch { }
            sending = false;
        }

        /// <summary>
        /// The order matters. "bye" is sent only while connected and given 500 ms to go out. Then
        /// the token is cancelled and the reader disposed to end a pending read, and a running send
        /// gets 100 ms. Only then are the writer, stream and socket released.
        /// </summary>
        public async Task DisconnectAsync()
        {
            try
            {
                if (_isConnected == ClusterConnections.Connected)
                {
                    await SendAsync("bye");
                    Loguj("->: bye");
                    await Task.Delay(500);
                }

                _cts?.Cancel();
                _reader?.Dispose();
                if (sending)
                {
                    await Task.Delay(100);
                }

                _writer?.Dispose();
                _networkStream?.Dispose();
                _tcpClient?.Close();
                task?.Dispose();
                _isConnected = ClusterConnections.Disconnected;

            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                haveErrors = true;
                lastError = ex.Message;
                _isConnected = ClusterConnections.ConnectionError;
            }
            disconecting = false;
        }

        /// <summary>
        /// The two layouts accepted for the date and time in the frequency-first spot format,
        /// matched with en-US month names.
        /// </summary>
        private string[] formats = new[] { "d-MMM-yyyy HH:mm", "yyyy-MM-dd HH:mm" };

        /// <summary>
        /// Parses one received line and reports it; lines starting with "-&gt;:" are sent commands
        /// and pass through unparsed. Unrecognized lines are reported as they are. An accepted spot
        /// gets "*" (DX de layout) or "**" (frequency-first layout), and "***" marks one older than
        /// the limit. Any exception while parsing, such as a DX de line with no double space, drops
        /// the line without a callback.
        /// </summary>
        private void Loguj(string msg)
        {
            if (msg == null) return;

            try
            {
                string type = "";
                string callSign = "";
                string Date = "";
                string comment = "";
                string frequency = "";
                bool clusterInfoRecognized = false;
                bool limiterOK = false;
                string filterMark = "";

                string lineDup = msg;
                int formatOK = 0;
                msg = msg.Trim();
                if (!string.IsNullOrEmpty(lineDup))
                {
                    if (!lineDup.StartsWith("->:"))
                    {
                        // standard "DX de" line with the spot time
                        if (msg.StartsWith("DX de", StringComparison.OrdinalIgnoreCase) && msg.IndexOf(':') > 7)
                        {
                            // type is the text between "DX de " and the first colon, and the time
                            // is the four characters before the last "Z". If that position is not
                            // above zero, the time is the last five characters. Frequency, call
                            // sign and comment are split on double spaces. For "DX de SPOTTER:
                            // 14074.0  DXCALL  FT8  1234Z" this gives type "SPOTTER", frequency
                            // "14074.0", callSign "DXCALL", comment "FT8" and time "1234".
                            type = msg.Substring(6, msg.IndexOf(':') - 6);
                            msg = msg.Substring(msg.IndexOf(":") + 1).Trim();

                            int pos = msg.LastIndexOf("Z") - 4;
                            if (pos > 0)
                            {
                                Date = msg.Substring(pos, 4);
                                msg = msg.Substring(0, pos);
                            }
                            else
                            {
                                Date = msg.Substring(msg.Length - 5);
                                msg = msg.Substring(0, msg.Length - 5);
                            }

                            frequency = msg.Substring(0, msg.IndexOf("  ")).Trim();
                            msg = msg.Substring(msg.IndexOf("  ")).Trim();
                            if (msg.IndexOf("  ") > -1)
                                callSign = msg.Substring(0, msg.IndexOf("  ")).Trim();
                            else
                                callSign = msg.Trim();
                            if (msg.IndexOf("  ") > -1)
                                comment = msg.Substring(msg.IndexOf("  ")).Trim();
                            else
                                comment = "";

                            // createDate turns the HHmm time into a UTC moment. With limitDate on,
                            // only spots from the last limitDateValue hours are accepted; with a
                            // limit of 2, a spot timed 3 hours ago gets "***".
                            DateTime? _Date = createDate(Date);
                            if (_Date != null)
                            {
                                clusterInfoRecognized = true;
                                if (!limitDate)
                                {
                                    Date = PROCKI.DateTimeToStr(_Date.Value);
                                    // The formatted date is cut to its first 16 characters.
                                    if (Date.Length > 16) Date = Date.Substring(0, 16);
                                    limiterOK = true;
                                }
                                else
                                {
                                    if (_Date >= DateTime.UtcNow.AddHours(-limitDateValue))
                                    {
                                        Date = PROCKI.DateTimeToStr(_Date.Value);
                                        if (Date.Length > 16) Date = Date.Substring(0, 16);
                                        limiterOK = true;
                                    }
                                    else
                                    {
                                        filterMark = "***";
                                    }
                                }
                            }
                        }
                        else
                        // line starting with the frequency, with full date and time
                        {
                            // Second layout: frequency, call sign, date, time, comment and a final
                            // "<spotter>". Each of the first four is taken up to the next single
                            // space. The line counts as a spot only if the first word is a
                            // positive number and the date and time parse.
                            int pos = msg.IndexOf(" ");

                            if (pos > 0)
                            {
                                string znak = msg.Substring(0, pos).Trim();

                                double _znak;
                                if (double.TryParse(PROCKI.ConvDotToDecimalSep(znak), out _znak) && _znak > 0)
                                {
                                    frequency = znak;

                                    msg = msg.Substring(pos + 1).Trim();
                                    pos = msg.IndexOf(" ");
                                    if (pos > 0)
                                    {
                                        callSign = msg.Substring(0, pos).Trim();

                                        msg = msg.Substring(pos + 1).Trim();
                                        pos = msg.IndexOf(" ");
                                        if (pos > 0)
                                        {
                                            Date = msg.Substring(0, pos).Trim();

                                            msg = msg.Substring(pos + 1).Trim();
                                            pos = msg.IndexOf(" ");
                                            if (pos > 0)
                                            {
                                                Date = Date + " " + msg.Substring(0, pos).Trim();

                                                msg = msg.Substring(pos + 1).Trim();
                                                pos = msg.LastIndexOf("<");
                                                if (pos > 0)
                                                {
                                                    comment = msg.Substring(0, pos).Trim();
                                                    if (comment.EndsWith("<")) comment = comment.Substring(0, comment.LastIndexOf("<"));
                                                    // The text after the last "<", without angle
                                                    // brackets, becomes type. With no "<" past the
                                                    // start, the whole rest becomes type and the comment
                                                    // stays empty.
                                                    type = msg.Substring(pos + 1).Replace("<", "").Replace(">", "").Trim();
                                                }
                                                else
                                                {
                                                    comment = "";
                                                    type = msg.Replace("<", "").Replace(">", "").Trim();
                                                }

                                                DateTime? _Date = TryGetDate(Date);
                                                if (_Date != null)
                                                {
                                                    clusterInfoRecognized = true;
                                                    // Marks this layout so the accepted line gets "**"
                                                    // instead of "*".
                                                    formatOK = 1;
                                                    if (!limitDate)
                                                    {
                                                        Date = PROCKI.DateTimeToStr(_Date.Value);
                                                        if (Date.Length > 16) Date = Date.Substring(0, 16);
                                                        limiterOK = true;
                                                    }
                                                    else
                                                    {
                                                        if (_Date >= DateTime.UtcNow.AddHours(-limitDateValue))
                                                        {
                                                            Date = PROCKI.DateTimeToStr(_Date.Value);
                                                            if (Date.Length > 16) Date = Date.Substring(0, 16);
                                                            limiterOK = true;
                                                        }
                                                        else
                                                        {
                                                            filterMark = "***";
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }


                    // Simple mode passes only the line with its marker. Advanced mode also passes
                    // the parsed fields, or nulls for an unrecognized line.
                    if (!advancedLog)
                    {
                        if (!clusterInfoRecognized)
                            _logAction?.Invoke(lineDup);
                        else
                        {
                            if (limiterOK)
                            {
                                if (formatOK != 1)
                                    _logAction?.Invoke(lineDup + "*");
                                else
                                    _logAction?.Invoke(lineDup + "**");
                            }
                            else
                                _logAction?.Invoke(lineDup + filterMark);
                        }
                    }
                    else
                    {
                        if (!clusterInfoRecognized)
                            _logActionAdv?.Invoke(lineDup, null, null, null, null, null);
                        else
                        {
                            if (limiterOK)
                            {
                                if (formatOK != 1)
                                    _logActionAdv?.Invoke(lineDup + "*", type, frequency, callSign, comment, Date);
                                else
                                    _logActionAdv?.Invoke(lineDup + "**", type, frequency, callSign, comment, Date);
                            }
                            else
                                _logActionAdv?.Invoke(lineDup + filterMark, type, frequency, callSign, comment, Date);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Removes "Z" and, when the text has no colon, inserts one before the last two characters,
        /// so "1234" becomes "12:34" before matching the formats.
        /// </summary>
        private DateTime? TryGetDate(string dateStr)
        {
            dateStr = dateStr.Replace("Z", "");
            int pos = dateStr.LastIndexOf(":");
            if (pos < 0)
            {
                dateStr = dateStr.Insert(dateStr.Length - 2, ":");
            }
            if (TryParseDate(dateStr, out DateTime parsedDateTime))
            {
                return parsedDateTime;
            }
            return null;
        }
        private bool TryParseDate(string input, out DateTime dateTime)
        {
            // AssumeUniversal with AdjustToUniversal gives a UTC result that compares directly
            // with DateTime.UtcNow.
            return DateTime.TryParseExact(
                input,
                formats,
                new CultureInfo("en-US"), // Ensures parsing uses English month names
                DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal,
                out dateTime
            );
        }

        /// <summary>
        /// Accepts only four characters HHmm after removing "Z", and builds today's UTC date with
        /// that time. A time more than 15 minutes ahead of now is taken as yesterday; for example,
        /// "2358" read at 00:05 UTC moves back one day. Hours or minutes out of range make the
        /// DateTime constructor throw, which Loguj's catch absorbs.
        /// </summary>
        private DateTime? createDate(string date)
        {
            //time is always UTC 
            date = date.Replace("Z", "").Trim();
            if (date.Length == 4)
            {
                string H = date.Substring(0, 2);
                string M = date.Substring(2);
                int h, m;
                if (int.TryParse(H, out h) && int.TryParse(M, out m))
                {

                    DateTime now = DateTime.UtcNow;
                    DateTime dt = new DateTime(now.Year, now.Month, now.Day, h, m, 0);
                    if (dt > now.AddMinutes(15))
                    {
                        dt = dt.AddDays(-1);
                    }
                    return dt;
                }
            }
            return null;
        }




        /// <summary>
        /// Handler signature for ConnectionChanged: the client, its new state and its ID.
        /// </summary>
        public delegate void ConnectionChangedEventHandler(object sender, ClusterConnections isConnected, int ID);
    }
}
