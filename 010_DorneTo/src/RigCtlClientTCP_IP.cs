/*
 * Talks to a Hamlib rigctld server over one TCP connection and mirrors the rig's two VFOs in local
 * state. SendCommandAsync writes a command line and queues a waiter. ReceiveLoop splits incoming
 * text into lines and hands each line to the oldest waiter, so replies are matched purely by
 * order. PollLoop asks for the active VFO, frequency, mode and TX state each cycle;
 * ProcessReceivedLine and the Apply methods store changes in the VFO A or B cache and raise
 * events. StartAsync must run first: it connects, retrying, and only then starts both loops.
 * StopAsync ends them and cancels waiting commands.
 */
using OmniRig;

using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using static PROCKI;

/// <summary>
/// Full OmniRig-like API for Hamlib rigctld with split VFO handling.
/// - Mode conversion: normalizes both rig mode names and OmniRig RigParamX names.
/// - VFO aware: reads/writes VFOA and VFOB independently and tracks active VFO.
/// </summary>
public class RigCtlClientTCP_IP : IDisposable
{
    // Matches asynchronous rigctld pushes that carry both frequency and mode.
    private static readonly Regex freqModeRegex = new Regex(
    @"\bFREQ\D*(\d+)\b.*\bMODE\D*([A-Za-z0-9]+)\b",
    RegexOptions.IgnoreCase | RegexOptions.Compiled);

    /// <summary>
    /// Builds one entry from the time, the context, the message, a Connected flag (0 when
    /// IsDisconnect is set, otherwise 1) and the exception message if any. It adds the entry to Log
    /// and returns it; callers store the result in lastError.
    /// </summary>
    public string ErrorInfo(string Message, Exception ex = null, bool IsDisconnect = false, string Context = null)
    {
        string errorInfo = $"{DateTimeToStr(DateTime.Now)} [{Context}] {Message} \r\nConnected:{(IsDisconnect?"0":"1")} {(ex != null ? "\r\nEXC: " + ex.Message : "")}";

        Log.Add(errorInfo);
        return (errorInfo);
    }

    /// <summary>
    /// The current socket and its stream. CleanupConnection sets both to null, which the loops and
    /// SendCommandAsync read as not connected.
    /// </summary>
    private TcpClient client;
    private NetworkStream stream;
    private Task receiveTask;
    private Task pollTask;
    /// <summary>
    /// Serializes writes so the order of queue entries matches the order of commands on the wire.
    /// </summary>
    private readonly SemaphoreSlim sendLock = new SemaphoreSlim(1, 1);
    /// <summary>
    /// FIFO of commands awaiting a reply. ProcessReceivedLine completes the head entry with each
    /// incoming line, so one entry must exist for every reply line.
    /// </summary>
    private readonly ConcurrentQueue<(string Command, TaskCompletionSource<string> Tcs)> pendingCommands =
        new ConcurrentQueue<(string, TaskCompletionSource<string>)>();

    /// <summary>
    /// OnRawReceived fires for every nonblank received line, before the line is matched or parsed.
    /// </summary>
    public event Action<string> OnRawReceived;
    public event Action<bool> OnConnectionChanged;

    // ----------------- Public events (OmniRig-like) -----------------

    public event Action<long> OnVfoAChanged;                 // VFOA frequency changed
    public event Action<long> OnVfoBChanged;                 // VFOB frequency changed
    public event Action<RigVfo> OnActiveVfoChanged;          // active VFO switched (A or B)
    public event Action<long> OnFrequencyChanged;            // generic frequency change of active VFO
    public event Action<RigParamX> OnModeChanged;          // generic mode change of active VFO

    // Per-VFO changed events (frequency + mode)
    public event Action<long, RigParamX> OnVfoAFullChanged; // (freq, mode)
    public event Action<long, RigParamX> OnVfoBFullChanged; // (freq, mode)

    /// <summary>
    /// Holds the text of the most recent ErrorInfo entry.
    /// </summary>
    public volatile string lastError = "";

    // Public snapshots
    public RigVfoState VfoA => _vfoA;
    public RigVfoState VfoB => _vfoB;
    public RigVfo ActiveVfo => activeVfo;

    private readonly string host;
    private readonly int port;
    private readonly int pollIntervalMs;

    private readonly Encoding encoding = new UTF8Encoding(false);
    /// <summary>
    /// stopRequested ends both loops and the retry loop. reconnecting keeps ReceiveLoop from
    /// starting a second reconnect while one is running.
    /// </summary>
    private volatile bool stopRequested = false;
    private volatile bool reconnecting = false;

    public volatile HamlibConnectionStatus ConnectionStatus = HamlibConnectionStatus.UNKNOWN;

    private bool disposed = false;
    /// <summary>
    /// Placeholder command queued for the second reply line of a two-line command. Its waiter is
    /// never awaited and its line is not parsed.
    /// </summary>
    private const string SecondLine = "(second line)";

    // internal caches
    private RigVfoState _vfoA;
    private RigVfoState _vfoB;
    private RigVfo activeVfo = RigVfo.VFO_A;
    /// <summary>
    /// Counts failed waits in SendCommandAsync; see TimeOuts.
    /// </summary>
    private int timeouts = 0;
    /// <summary>
    /// TX state from the last poll: PM_RX for reply 0, PM_TX for 1, PM_UNKNOWN otherwise.
    /// </summary>
    public volatile RigParamX lastTx = RigParamX.PM_RX;

    /// <summary>
    /// Defaults address a local rigctld on its usual port 4532 and poll once per second. Both
    /// caches start at frequency 0, so the first real frequency received raises change events.
    /// </summary>
    public RigCtlClientTCP_IP(string host = "127.0.0.1", int port = 4532, int pollIntervalMs = 1000)
    {
        this.host = host;
        this.port = port;
        this.pollIntervalMs = pollIntervalMs;

        _vfoA = new RigVfoState { Frequency = 0, Mode = RigParamX.PM_UNKNOWN };
        _vfoB = new RigVfoState { Frequency = 0, Mode = RigParamX.PM_UNKNOWN };
    }

    // ----------------- Lifecycle / Networking -----------------

    public async Task StartAsync()
    {
        // Does not return until a connection succeeds or StopAsync sets stopRequested. The loops
        // start only afterwards.
        ConnectionStatus = HamlibConnectionStatus.CONNECTING;
        stopRequested = false;
        await ConnectWithRetryAsync().ConfigureAwait(false);

        receiveTask = Task.Run(ReceiveLoop);
        pollTask = Task.Run(PollLoop);
    }

    public async Task StopAsync()
    {
        // stopRequested is set before the socket is closed, so the loops see it and exit instead
        // of reconnecting.
        stopRequested = true;
        ConnectionStatus = HamlibConnectionStatus.DISCONNECTING;
        CleanupConnection();

        // cancel pending
        while (pendingCommands.TryDequeue(out var item))
        {
            // Waiters receive the string CANCELLED rather than an exception.
            try { item.Tcs.TrySetResult("CANCELLED"); } catch { }
        }

        // Awaiting both loops means the status becomes DISCONNECTED only after they have ended;
        // their exceptions are ignored.
        try
        {
            if (receiveTask != null) await receiveTask.ConfigureAwait(false);
            if (pollTask != null) await pollTask.ConfigureAwait(false);
        }
        catch { }
        ConnectionStatus = HamlibConnectionStatus.DISCONNECTED;
    }

    /// <summary>
    /// Tries until connected or stopped. Each failure reports a disconnect, logs the error and
    /// waits before the next try.
    /// </summary>
    private async Task ConnectWithRetryAsync()
    {
        int attempt = 0;
        while (!stopRequested)
        {
            try
            {
                await ConnectOnceAsync().ConfigureAwait(false);
                ConnectionStatus = HamlibConnectionStatus.CONNECTED;

                OnConnectionChanged?.Invoke(true);
                break;
            }
            catch (Exception ex)
            {
                attempt++;
                ConnectionStatus = HamlibConnectionStatus.DISCONNECTED;
                OnConnectionChanged?.Invoke(false);
                lastError = ErrorInfo(
                    "ConnectWithRetry exception",
                    ex,
                    true,
                    "ConnectWithRetry");

                // After attempt n the wait is min(5000, 250 × 2^min(n, 6)) ms: 500, 1000, 2000 and
                // 4000 ms for attempts 1 to 4, then 5000 ms from attempt 5 on.
                int delay = Math.Min(5000, 250 * (1 << Math.Min(attempt, 6)));
                await Task.Delay(delay).ConfigureAwait(false);
            }
        }
    }

    private async Task ConnectOnceAsync()
    {
        // Drops any previous socket first. This also completes any queued waiters with CANCELLED
        // and raises OnConnectionChanged(false).
        CleanupConnection();

        client = new TcpClient();
        await client.ConnectAsync(host, port).ConfigureAwait(false);

        stream = client.GetStream();
        stream.ReadTimeout = 5000;

        // The 500 ms pause happens before the caller marks the status CONNECTED.
        await Task.Delay(500).ConfigureAwait(false);
    }

    private void CleanupConnection()
    {
        try { stream?.Close(); } catch { }
        try { client?.Close(); } catch { }
        stream = null;
        client = null;
        // Replies of a closed connection never come, so their waiters must not take the next
        // connection's replies.
        while (pendingCommands.TryDequeue(out var item)) item.Tcs.TrySetResult("CANCELLED");

        // Raised on every call, including the one at the start of each ConnectOnceAsync.
        OnConnectionChanged?.Invoke(false);
    }

    // ----------------- Receive loop & parser -----------------

    private async Task ReceiveLoop()
    {
        // sb carries decoded text that has not yet ended in a newline from one read to the next.
        var buffer = new byte[8192];
        var sb = new StringBuilder();

        while (!stopRequested)
        {
            // No stream means disconnected. After start this loop does the reconnecting, and
            // PollLoop just waits for a stream.
            if (stream == null)
            {
                if (!reconnecting)
                {
                    reconnecting = true;
                    try { await ConnectWithRetryAsync().ConfigureAwait(false); }
                    finally { reconnecting = false; }
                }
                await Task.Delay(200).ConfigureAwait(false);
                continue;
            }

            try
            {
                int read = await stream.ReadAsync(buffer, 0, buffer.Length).ConfigureAwait(false);
                // A zero-byte read means the server closed the connection. Cleanup nulls the
                // stream, so the next pass reconnects.
                if (read == 0)
                {
                    CleanupConnection();
                    await Task.Delay(200).ConfigureAwait(false);
                    continue;
                }

                string chunk = encoding.GetString(buffer, 0, read);
                sb.Append(chunk);

                // Only complete lines are parsed. For a buffer holding "14074000\nUS", the block
                // "14074000\n" is processed and "US" stays in sb for the next read.
                int lastNewline = sb.ToString().LastIndexOf('\n');
                if (lastNewline >= 0)
                {
                    string block = sb.ToString(0, lastNewline + 1);
                    sb.Remove(0, lastNewline + 1);

                    // Carriage returns are removed and empty entries skipped; each remaining line
                    // is then trimmed and parsed in order.
                    var lines = block.Replace("\r", "").Split(splitterNewLineN, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var line in lines)
                        ProcessReceivedLine(line.Trim());
                }
            }
            catch (Exception ex)
            {
                // Any read or parse failure drops the connection, and the next pass reconnects.
                lastError = ErrorInfo("ReceiveLoop exception", ex, false, "ReceiveLoop");
                CleanupConnection();
                await Task.Delay(200).ConfigureAwait(false);
            }
        }
    }

    /// <summary>
    /// Sends S 1 VFOB or S 0 VFOB. A reply starting with RPRT -, or ERROR or TIMEOUT from
    /// SendCommandAsync, counts as failure; any other reply counts as success.
    /// </summary>
    public async Task<bool> SetSplit(bool on)
    {
        // Using 'S 1 VFOB' to set TX split VFO to VFOB
        string cmd = on ? "S 1" : "S 0";

        try
        {
            // 1. Send the split command (e.g., S 1 VFOB)
            string resp = await SendCommandAsync(cmd + " VFOB").ConfigureAwait(false);

            if (resp.StartsWith("RPRT -") || resp == "ERROR" || resp == "TIMEOUT")
            {
                lastError = ErrorInfo($"SetSplit({on}) failed: '{resp}'", null, false, "SetSplit");
                return false;
            }

            return true;
        }
        catch (Exception ex)
        {
            lastError = ErrorInfo($"SetSplit exception for '{cmd}'", ex, false, "SetSplit");
            return false;
        }
    }
    // Enhanced GetSplit: returns true/false, or null on error
    public async Task<bool?> GetSplit()
    {
        try
        {
            // s is answered with two lines. SendCommandAsync queues a placeholder for the second,
            // so resp is the first line, the split flag.
            string resp = await SendCommandAsync("s").ConfigureAwait(false);
            if (resp == "0") return false;
            if (resp == "1") return true;
            lastError = ErrorInfo("GetSplit: unexpected response '" + resp + "'", null, false, "GetSplit");
            return null;
        }
        catch (Exception ex)
        {
            lastError = ErrorInfo("GetSplit exception", ex, false, "GetSplit");
            return null;
        }
    }

    /// <summary>
    /// Writes the split TX frequency with I. Failure is detected the same way as in SetSplit.
    /// </summary>
    public async Task<bool> SetSplitTxFrequency(long freq)
    {
        string resp = await SendCommandAsync($"I {freq}").ConfigureAwait(false);
        return !resp.StartsWith("RPRT -") && resp != "ERROR" && resp != "TIMEOUT";
    }

    public async Task<long?> GetSplitTxFrequency()
    {
        // The reply to i is not applied to the VFO caches; see ProcessReceivedLine.
        string resp = await SendCommandAsync("i").ConfigureAwait(false);
        return TryExtractFrequency(resp);
    }


    /// <summary>
    /// Every line is first offered to the oldest pending command. Only when nothing is waiting is
    /// it treated as an unsolicited push, tried in order as frequency plus mode, frequency alone,
    /// then mode alone.
    /// </summary>
    private void ProcessReceivedLine(string line)
    {
        if (string.IsNullOrWhiteSpace(line)) return;

        OnRawReceived?.Invoke(line);

        // 1) Command response?
        if (pendingCommands.TryDequeue(out var pending))
        {
            // The waiter gets the raw line; the parsing below only updates the caches.
            pending.Tcs.TrySetResult(line);
            // The split TX frequency ("i") is not the active VFO's.
            if (pending.Command == SecondLine || pending.Command == "i") return;

            // (re)apply extraction logic for command responses
            var freqSingle = TryExtractFrequency(line);
            string modeSingle = TryExtractMode(line);

            if (freqSingle.HasValue) ApplyActiveFreq(freqSingle.Value);
            if (!string.IsNullOrWhiteSpace(modeSingle)) ApplyActiveMode(modeSingle);

            return;
        }

        // 2) Asynchronous rigctld push (freq + mode?)
        var m = freqModeRegex.Match(line);
        // Example: the line "FREQ: 14074000 MODE: USB" yields 14074000 and USB.
        if (m.Success && long.TryParse(m.Groups[1].Value, out long pushFreq))
        {
            ApplyActiveFreq(pushFreq);
            string modeStr = m.Groups[2].Value;
            if (!string.IsNullOrWhiteSpace(modeStr))
                ApplyActiveMode(modeStr);
            return;
        }

        // 3) Fallback extraction (frequency or mode only)
        var freqMatch = Regex.Match(line, @"\b(\d{5,11})\b");
        if (freqMatch.Success && long.TryParse(freqMatch.Groups[1].Value, out long freq))
        {
            ApplyActiveFreq(freq);
            return;
        }

        // 4) Mode-only fallback
        var modeMatch = Regex.Match(line, @"\b(USB|LSB|AM|FM|CW|DIG|DATA|FT8|RTTY)\b", RegexOptions.IgnoreCase);
        if (modeMatch.Success)
        {
            string m4 = modeMatch.Groups[1].Value;
            ApplyActiveMode(m4);
        }
    }

    /// <summary>
    /// Writes to whichever VFO activeVfo names, so the active VFO must be known before a frequency
    /// arrives. Events fire only when the value changes, with the VFO-specific ones raised before
    /// OnFrequencyChanged.
    /// </summary>
    private void ApplyActiveFreq(long freq)
    {
        if (activeVfo == RigVfo.VFO_A)
        {
            if (_vfoA.Frequency != freq)
            {
                _vfoA.Frequency = freq;
                OnVfoAChanged?.Invoke(freq);
                OnVfoAFullChanged?.Invoke(freq, _vfoA.Mode);
                OnFrequencyChanged?.Invoke(freq);
            }
        }
        else
        {
            if (_vfoB.Frequency != freq)
            {
                _vfoB.Frequency = freq;
                OnVfoBChanged?.Invoke(freq);
                OnVfoBFullChanged?.Invoke(freq, _vfoB.Mode);
                OnFrequencyChanged?.Invoke(freq);
            }
        }
    }

    /// <summary>
    /// Converts the token with StringToMode. Tokens it does not list, such as FMN or SAM from
    /// TryExtractMode, are stored as PM_UNKNOWN.
    /// </summary>
    private void ApplyActiveMode(string modeStr)
    {
        if (string.IsNullOrWhiteSpace(modeStr)) return;
        // keep 'modeStr' uppercased inside StringToMode; normalize once here:

        RigParamX mode = StringToMode(modeStr);

        // ① skip invalid / transition values
        if (mode == RigParamX.PM_TX)
            return;

        // A mode change raises the full event with the cached frequency and then OnModeChanged;
        // OnVfoAChanged and OnVfoBChanged carry frequency only.
        if (activeVfo == RigVfo.VFO_A)
        {
            if (_vfoA.Mode != mode)
            {
                _vfoA.Mode = mode;
                OnVfoAFullChanged?.Invoke(_vfoA.Frequency, _vfoA.Mode);
                OnModeChanged?.Invoke(_vfoA.Mode);
            }
        }
        else
        {
            if (_vfoB.Mode != mode)
            {
                _vfoB.Mode = mode;
                OnVfoBFullChanged?.Invoke(_vfoB.Frequency, _vfoB.Mode);
                OnModeChanged?.Invoke(_vfoB.Mode);
            }
        }
    }

    /// <summary>
    /// Each cycle sends v, f, m and t in that order, each waiting up to one second, then sleeps
    /// pollIntervalMs. v comes first so that the f and m results are stored on the right VFO.
    /// </summary>
    private async Task PollLoop()
    {
        while (!stopRequested)
        {
            // While disconnected this loop only waits; ReceiveLoop reconnects.
            if (stream == null)
            {
                await Task.Delay(300).ConfigureAwait(false);
                continue;
            }

            try
            {
                // 0) Which VFO is currently active (is A or B assigned to the Tx-Channel)
                string vResp = await SendCommandAsync("v").ConfigureAwait(false);
                // A failed reply (TIMEOUT, ERROR or CANCELLED) contains no B, so ParseActiveVfo
                // returns VFO A for it.
                var newVfo = ParseActiveVfo(vResp);
                if (newVfo != activeVfo)
                {
                    activeVfo = newVfo;
                    OnActiveVfoChanged?.Invoke(activeVfo);
                }

                // 1) Frequency (this returns the active VFO's frequency per rigctld semantics)
                string fResp = await SendCommandAsync("f").ConfigureAwait(false);
                var freq = TryExtractFrequency(fResp);

                // 2) Mode/Passband-Width
                string mResp = await SendCommandAsync("m").ConfigureAwait(false);
                string modeStr = TryExtractMode(mResp);

                // Apply to active VFO (updates VfoA or VfoB)
                if (freq.HasValue) ApplyActiveFreq(freq.Value);
                if (!string.IsNullOrEmpty(modeStr)) ApplyActiveMode(modeStr);


                // 3) TX state (global per rig, same for both)
                string txResp = await SendCommandAsync("t").ConfigureAwait(false);
                RigParamX newTx;
                // t answers 0 or 1. Anything else, including TIMEOUT, becomes PM_UNKNOWN.
                if (txResp == "0") newTx = RigParamX.PM_RX;
                else if (txResp == "1") newTx = RigParamX.PM_TX;
                else newTx = RigParamX.PM_UNKNOWN;

                if (newTx != lastTx)
                {
                    lastTx = newTx;
                }
            }
            catch (Exception ex)
            {
                // SendCommandAsync throws when the stream is null, which lands here. After the
                // short pause the normal poll delay still follows.
                lastError = ErrorInfo("PollLoop exception", ex, false, "PollLoop");
                await Task.Delay(100).ConfigureAwait(false);
            }

            await Task.Delay(pollIntervalMs).ConfigureAwait(false);
        }
    }

    // ----------------- Extraction helpers -----------------

    private static long? TryExtractFrequency(string resp)
    {
        // Returns the first whole-word run of 5 to 11 digits, e.g. 14074000 from "14074000". It
        // returns null for "2400", "ERROR" or blank input.
        if (string.IsNullOrWhiteSpace(resp)) return null;
        var m = Regex.Match(resp, @"\b(\d{5,11})\b");
        if (m.Success && long.TryParse(m.Groups[1].Value, out long freq)) return freq;
        return null;
    }

    private static string TryExtractMode(string resp)
    {
        if (string.IsNullOrWhiteSpace(resp)) return null;

        // Extract the first known mode token from the line.
        var m = Regex.Match(resp, @"\b(PKTUSB|PKTLSB|CWR|USB|LSB|AM|FM|CW|DIGI|DATA|FMN|SAM)\b", RegexOptions.IgnoreCase);

        if (m.Success)
        {
            // Upper-cased so StringToMode sees one spelling; "pktusb 3000" returns PKTUSB.
            return m.Groups[1].Value.ToUpperInvariant();
        }
        return null;
    }

    /// <summary>
    /// Any B in the reply selects VFO B, so VFOB and SUB give B, while VFOA, MAIN and blank give
    /// VFO A.
    /// </summary>
    private RigVfo ParseActiveVfo(string resp)
    {
        if (string.IsNullOrWhiteSpace(resp)) return RigVfo.VFO_A;
        var s = resp.Trim().ToUpperInvariant();
        if (s.Contains("VFOB") || s.Contains("B") || s.Contains("SUB")) return RigVfo.VFO_B;
        return RigVfo.VFO_A;
    }

    // ----------------- Low-level send / request-response -----------------

    public async Task<string> SendCommandAsync(string command)
    {
        // Throws, rather than returning ERROR, when the command is blank or there is no stream.
        // Callers such as PollLoop catch this.
        if (string.IsNullOrWhiteSpace(command)) throw new ArgumentNullException(nameof(command));
        if (stream == null) throw new InvalidOperationException("Not connected");

        // Continuations run asynchronously, so completing the waiter from ReceiveLoop does not run
        // caller code inline on the receive loop.
        var tcs = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);

        try
        {
            await sendLock.WaitAsync().ConfigureAwait(false);
            try
            {
                // The entry is queued before the write, so a fast reply always finds its waiter,
                // and under the lock, so entries keep the order of the writes. rigctld answers
                // "m" (mode, passband) and "s" (split, TX VFO) with two lines.
                pendingCommands.Enqueue((command, tcs));
                if (command == "m" || command == "s")
                    pendingCommands.Enqueue((SecondLine, new TaskCompletionSource<string>()));
                byte[] bytes = encoding.GetBytes(command + "\n");
                await stream.WriteAsync(bytes, 0, bytes.Length).ConfigureAwait(false);
                await stream.FlushAsync().ConfigureAwait(false);
            }
            finally { sendLock.Release(); }
        }
        catch (Exception ex)
        {
            // On a failed write the caller gets ERROR instead of an exception.
            pendingCommands.TryDequeue(out _);
            tcs.TrySetException(ex);
            lastError = ErrorInfo($"SendCommandAsync: write failed for '{command}'", ex, false, "write");
            return "ERROR";
        }

        // Each reply gets one second. On timeout the waiter is completed with TIMEOUT, but its
        // queue entry stays, so the next received line still dequeues it.
        var delayTask = Task.Delay(1000);
        try
        {
            var completed = await Task.WhenAny(tcs.Task, delayTask).ConfigureAwait(false);
            if (completed == tcs.Task)
            {
                // tcs.Task may have completed due to an exception; avoid unhandled aggregation
                try { return await tcs.Task.ConfigureAwait(false); }
                catch (Exception exTcs)
                {
                    // Faults count toward the same limit as timeouts.
                    TimeOuts();
                    lastError = ErrorInfo($"SendCommandAsync: TCS fault for '{command}'", exTcs, false, "tcs");
                    return "ERROR";
                }
            }
            else
            {
                TimeOuts();
                tcs.TrySetResult("TIMEOUT");
                lastError = ErrorInfo($"Timeout waiting for '{command}'", null, false, "timeout");
                return "TIMEOUT";
            }
        }
        catch (Exception ex)
        {
            TimeOuts();
            lastError = ErrorInfo($"SendCommandAsync: wait exception for '{command}'", ex, false, "wait");
            return "ERROR";
        }
    }
    /// <summary>
    /// Counts every failed wait. From the 101st on, ConnectionStatus is set to TIMEOUT.
    /// </summary>
    private void TimeOuts()
    {
        timeouts++;
        if (timeouts > 100)
            ConnectionStatus = HamlibConnectionStatus.TIMEOUT;
    }
    // ----------------- TX -----------------
    public async Task<bool> SetTX(bool txOn)
    {
        // Hamlib expects: "T 1" (TX) or "T 0" (RX)
        string cmd = txOn ? "T 1" : "T 0";

        try
        {
            string resp = await SendCommandAsync(cmd).ConfigureAwait(false);

            // Hamlib returns empty string on success; "RPRT -<code>" on failure
            if (resp.StartsWith("RPRT -") || resp == "ERROR" || resp == "TIMEOUT")
            {
                lastError = ErrorInfo($"SetTX({txOn}) failed: '{resp}'", null, false, "SetTX");
                return false;
            }

            return true;
        }
        catch (Exception ex)
        {
            lastError = ErrorInfo($"SetTX exception for cmd '{cmd}'", ex, false, "SetTX");
            return false;
        }
    }

    public async Task<bool?> GetTX()
    {
        try
        {
            // Expects a single-line reply of 0 or 1. Anything else, including TIMEOUT or ERROR,
            // gives null and is logged.
            string resp = await SendCommandAsync("t").ConfigureAwait(false);

            if (resp == "0") return false;
            if (resp == "1") return true;

            lastError = ErrorInfo($"GetTX: unexpected response '{resp}'", null, false, "GetTX");
            return null;
        }
        catch (Exception ex)
        {
            lastError = ErrorInfo("GetTX exception", ex, false, "GetTX");
            return null;
        }
    }

    // ----------------- VFO-specific read/write -----------------

    // rigctld reads and sets the active VFO with f/F and the other (split TX) VFO with i/I.
    public async Task<long?> ReadVfoA()
    {
        // Reads with f when A is active and with i otherwise, relying on the activeVfo from the
        // last poll or from SetActiveVfo.
        var resp = await SendCommandAsync(activeVfo == RigVfo.VFO_A ? "f" : "i").ConfigureAwait(false);
        return TryExtractFrequency(resp);
    }

    public async Task<long?> ReadVfoB()
    {
        var resp = await SendCommandAsync(activeVfo == RigVfo.VFO_B ? "f" : "i").ConfigureAwait(false);
        return TryExtractFrequency(resp);
    }

    public async Task<bool> SetVfoA(long freq)
    {
        var r = await SendCommandAsync((activeVfo == RigVfo.VFO_A ? "F " : "I ") + freq).ConfigureAwait(false);
        return !r.StartsWith("RPRT -");
    }

    public async Task<bool> SetVfoB(long freq)
    {
        var r = await SendCommandAsync((activeVfo == RigVfo.VFO_B ? "F " : "I ") + freq).ConfigureAwait(false);
        return !r.StartsWith("RPRT -");
    }

    public async Task<bool> SetFrequency(RigVfo vfo, long freq)
    {
        if (vfo == RigVfo.VFO_A) return await SetVfoA(freq).ConfigureAwait(false);
        return await SetVfoB(freq).ConfigureAwait(false);
    }

    // ----------------- Mode-specific read/write (per-VFO) -----------------

    public async Task<bool> SetMode(RigVfo vfo, RigParamX mode)
    {
        // Unlisted modes are sent as USB; see ModeToString. When a switch is needed, the rig is
        // left on vfo afterwards.
        string m = ModeToString(mode);
        // If setting mode on inactive VFO, we must ensure the VFO is selected before the M command.
        if (ActiveVfo != vfo)
        {
            // Ensure the VFO is active before setting mode/passband on it
            if (!await SetActiveVfo(vfo).ConfigureAwait(false)) return false;
        }

        // M <mode> <passband>
        var r = await SendCommandAsync($"M {m} -1").ConfigureAwait(false);
        return !r.StartsWith("RPRT -");
    }

    // ----------------- VFO selection -----------------

    public async Task<bool> SetActiveVfo(RigVfo vfo)
    {
        // Any reply other than RPRT - or TIMEOUT is taken as success. It updates activeVfo and
        // raises OnActiveVfoChanged at once, ahead of the next poll's v.
        string cmd = (vfo == RigVfo.VFO_A) ? "V VFOA" : "V VFOB";
        var resp = await SendCommandAsync(cmd).ConfigureAwait(false);
        if (!resp.StartsWith("RPRT -") && resp != "TIMEOUT")
        {
            activeVfo = vfo; OnActiveVfoChanged?.Invoke(activeVfo);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Blank input gives PM_TX, which ApplyActiveMode treats as nothing to apply, and any unlisted
    /// name gives PM_UNKNOWN. Several spellings share one value; e.g. CWR and CWL both give
    /// PM_CW_L.
    /// </summary>
    private RigParamX StringToMode(string mode)
    {
        if (string.IsNullOrWhiteSpace(mode))
            return RigParamX.PM_TX;

        mode = mode.Trim().ToUpperInvariant();

        switch (mode)
        {
            case "USB": return RigParamX.PM_SSB_U;
            case "LSB": return RigParamX.PM_SSB_L;
            case "CW":
            case "CWU": return RigParamX.PM_CW_U;
            case "CWL":
            case "CWR": return RigParamX.PM_CW_L;
            case "DIG":
            case "DIGU":
            case "DATA":
            case "FT8":
            case "PSK":
            case "PKTUSB": return RigParamX.PM_DIG_U;
            case "DIGL":
            case "DGL":
            case "DATAL":
            case "PKTLSB": return RigParamX.PM_DIG_L;
            case "AM": return RigParamX.PM_AM;
            case "FM": return RigParamX.PM_FM;
            default: return RigParamX.PM_UNKNOWN;
        }
    }

    /// <summary>
    /// Each listed value gets one rigctld name that StringToMode maps back to the same value, e.g.
    /// PM_DIG_L to PKTLSB and back. Any other value is sent as USB.
    /// </summary>
    private string ModeToString(RigParamX mode)
    {
        switch (mode)
        {
            case RigParamX.PM_SSB_U: return "USB";
            case RigParamX.PM_SSB_L: return "LSB";
            case RigParamX.PM_CW_U: return "CW";
            case RigParamX.PM_CW_L: return "CWR";
            case RigParamX.PM_DIG_U: return "PKTUSB";
            case RigParamX.PM_DIG_L: return "PKTLSB";
            case RigParamX.PM_AM: return "AM";
            case RigParamX.PM_FM: return "FM";
            default: return "USB";
        }
    }

    /// <summary>
    /// Closes the socket and lets the loops end, as ShutdownAsync does, then releases the send lock.
    /// </summary>
    public void Dispose()
    {
        // StopAsync is started without being awaited. disposed is set so that a later
        // ShutdownAsync returns at once.
        if (disposed) return;
        _ = StopAsync();
        disposed = true;
        sendLock?.Dispose();
    }

    public async Task ShutdownAsync()
    {
        // Does nothing after Dispose; otherwise it stops and swallows any exception.
        if (disposed) return;
        try { await StopAsync().ConfigureAwait(false); } catch { }
    }
}

/// <summary>
/// TIMEOUT is set by TimeOuts; the other values follow the connect and stop steps.
/// </summary>
public enum HamlibConnectionStatus { UNKNOWN, CONNECTING, CONNECTED, DISCONNECTING, DISCONNECTED, TIMEOUT }

public enum RigVfo { VFO_A, VFO_B }

/// <summary>The last frequency and mode read from one VFO.</summary>
public class RigVfoState
{
    public long Frequency;
    public RigParamX Mode;
}
