/*
 * Copies UDP datagrams from one listening port to several local ports and passes answers from one
 * chosen port back, and manages a per-user Windows autostart entry. Start binds the listening
 * socket and opens a second socket on a system-chosen port. It then runs two loops: one copies
 * each received datagram to every enabled target port, and the other sends datagrams from the
 * reply port back through the listening socket to the latest sender. The loops share both sockets,
 * the last sender and Interlocked counters. Stop closes both sockets to end the loops and clears
 * state, so Start can run again.
 */
using SelvaRa;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

/// <summary>
/// Every method catches any exception and logs it through Log.AddException.
/// CheckIsRunningWithWindows then returns false.
/// </summary>
public static class AutoStartManager
{
    const string RUN_KEY = @"Software\Microsoft\Windows\CurrentVersion\Run";
    static string AppName => Application.ProductName;
    /// <summary>
    /// The path is quoted so that Windows reads a path containing spaces as one command when it
    /// starts programs from the Run key.
    /// </summary>
    static string AppPath => "\"" + Assembly.GetExecutingAssembly().Location + "\"";


    public static void SetRunWithWindows()
    {
        try
        {
            // CreateSubKey opens the key or creates it if it is missing, and SetValue overwrites
            // any existing value under the same product name.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RUN_KEY))
            {
                key.SetValue(AppName, AppPath);
            }
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
        }
    }

    public static void ClearRunWithWindows()
    {
        try
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RUN_KEY, true))
            {
                // The value is deleted only if it is present, and DeleteValue is told not to throw
                // when it is missing.
                if (key.GetValue(AppName) != null)
                    key.DeleteValue(AppName, false);
            }
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
        }
    }


    public static bool CheckIsRunningWithWindows()
    {
        try
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RUN_KEY, false))
            {
                object value = key.GetValue(AppName);
                if (value == null)
                    return false;

                // Contains is used because the stored value carries the quotes added by AppPath.
                // For example, "C:\Tools\hub.exe" in quotes contains C:\Tools\hub.exe, which gives
                // true.
                return value.ToString().Contains(Assembly.GetExecutingAssembly().Location);
            }
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
        }
        return false;
    }
}

/// <summary>
/// One target port entry. Only enabled entries are forwarded to. Among enabled entries marked
/// allowReply, Start keeps the last one as the reply port.
/// </summary>
public class udpParams
{
    public int port;
    public bool allowReply;
    public bool enabled;

    public udpParams(int port, bool allowReply, bool enabled)
    {
        this.port = port;
        this.allowReply = allowReply;
        this.enabled = enabled;
    }
}

public class errorElement
{
    public IPAddress errIP;
    public int portError;

    public errorElement(IPAddress errIP, int portError)
    {
        this.errIP = errIP;
        this.portError = portError;
    }
    public string getMessage()
    {
        // The null-conditional call leaves the IP part empty when errIP is null instead of
        // throwing.
        return "BŁAD uruchomienia UDP na IP:"+errIP?.ToString()+" / port:"+portError.ToString();
    }
}

/// <summary>
/// Counts datagrams forwarded to one port. The server loop increments it, and Sent reads it
/// atomically from any thread.
/// </summary>
public class PortStat
{
    public int Port;
    private long _sent;

    public PortStat(int port)
    {
        Port = port;
    }

    public void Increment()
    {
        Interlocked.Increment(ref _sent);
    }

    public long Sent => Interlocked.Read(ref _sent);
}

public sealed class UdpHubEngine
{
    #region STRUKTURA

    /// <summary>
    /// Bound to the configured address and port: it receives from senders and sends replies back to
    /// them.
    /// </summary>
    private UdpClient _serverSocket;
    /// <summary>
    /// Sits on a system-chosen port: it sends copies to the targets, so their answers arrive here.
    /// </summary>
    private UdpClient _clientSocket;


    #region ip i porty
    private IPAddress _bindIp;
    private int _serverPort;
    /// <summary>
    /// The value 0 means no reply port. No datagram arrives from port 0, so the client loop then
    /// forwards nothing.
    /// </summary>
    private int _replyPort;
    private List<int> _targetPorts;
    /// <summary>
    /// Written by the server loop on each datagram and read by the client loop. It holds only the
    /// most recent sender.
    /// </summary>
    private volatile IPEndPoint _lastSender;
    #endregion

    #region praca watków
    private CancellationTokenSource _cts;
    private Task _serverTask;
    private Task _clientTask;
    private volatile bool _running;
    #endregion

    #endregion


    /// <summary>
    /// Set by a failed Start and by either loop. Each new error replaces the previous one.
    /// </summary>
    public volatile Exception LastException;


    #region liczniki pakietów

    private long _receivedPackets;
    private long _replyPackets;
    private long _errorPackets;
    /// <summary>
    /// Rebuilt by each Start with an entry for every configured port, disabled ones included, so
    /// those show a count of zero.
    /// </summary>
    Dictionary<int, PortStat> _portStats;




    public long ReceivedPackets => Interlocked.Read(ref _receivedPackets);
    public long ReplyPackets => Interlocked.Read(ref _replyPackets);
    public long ErrorPackets => Interlocked.Read(ref _errorPackets);
    /// <summary>
    /// UTC ticks of the last received datagram. A value of 0 means none has arrived since Start.
    /// </summary>
    private long _lastPacketTicks;

    public IReadOnlyDictionary<int, PortStat> PortStats => _portStats;


    public string LastPacketTime
    {
        get
        {
            long ticks = Interlocked.Read(ref _lastPacketTicks);
            // Before the first datagram the property returns an empty string. After that it gives
            // local time in 24-hour form, for example 14:05:09.
            if (ticks == 0)
                return "";
            DateTime dt = new DateTime(ticks, DateTimeKind.Utc).ToLocalTime();
            return dt.ToString("HH:mm:ss");
        }
    }


    #endregion


    public bool IsRunning => _running;
    private IPAddress SendIp => IPAddress.Any.Equals(_bindIp) ? IPAddress.Loopback : _bindIp;


    #region publiczne funkcje

    /// <summary>
    /// Returns false without resetting anything if the engine is already running. Otherwise it
    /// clears the counters first, and any failure leaves the exception in LastException and returns
    /// false.
    /// </summary>
    public bool Start(int serverPort, string ip, List<udpParams> targetPorts)
    {
        if (_running)
            return false;
        _receivedPackets = 0;
        _portStats = new Dictionary<int, PortStat>();
        _replyPackets = 0;
        _errorPackets = 0;
        _lastPacketTicks = 0;
        LastException = null;
        try
        {

            // An empty or blank ip binds to all interfaces. Text that IPAddress.Parse rejects
            // throws and ends in the catch below.
            _bindIp = string.IsNullOrWhiteSpace(ip)
                ? IPAddress.Any
                : IPAddress.Parse(ip);
            _serverPort = serverPort;
            _targetPorts = new List<int>();
            _replyPort = 0;
            // Duplicate ports are not merged. For example, two enabled entries for port 5000 send
            // each datagram there twice and count both sends on the one shared PortStat.
            foreach (var item in targetPorts)
            {
                if (item.enabled)
                {
                    _targetPorts.Add(item.port);
                    if (item.allowReply)
                    {
                        // A later allowReply entry overwrites an earlier one: with enabled entries
                        // 5001 and 5002 both allowing replies, the reply port is 5002.
                        _replyPort = item.port;
                    }
                }
                _portStats[item.port] = new PortStat(item.port);
            }


            // The token source must exist before RunClient starts the client task. RunServer comes
            // first because the client loop copies the server socket as soon as it starts.
            _cts = new CancellationTokenSource();

            RunServer();
            RunClient();
            // The server loop copies both sockets when it begins, so it starts once they exist.
            _serverTask = Task.Run(() => ServerLoop(_cts.Token));

            // The engine is marked running only after both loops have been launched, so a failure
            // above leaves it not running.
            _running = true;
            return true;
        }
        catch (Exception e)
        {
            LastException = e;
            Stop();
            return false;
        }
    }

    #endregion

    #region uruchamianie UDP

    private void RunServer()
    {
        // Binding throws SocketException if the address and port are already taken; Start catches
        // it.
        _serverSocket = new UdpClient(new IPEndPoint(_bindIp, _serverPort));
        _serverSocket.Client.ReceiveBufferSize = 65536;
        DisableUdpConnectionReset(_serverSocket);
    }

    private void RunClient()
    {
        // Port 0 lets the system pick a free port. Targets see copies coming from that port and
        // answer to it.
        _clientSocket = new UdpClient(0);
        _clientSocket.Client.ReceiveBufferSize = 65536;
        DisableUdpConnectionReset(_clientSocket);
        _clientTask = Task.Run(() => ClientLoop(_cts.Token));
    }
    #endregion


    #region pętle serwera i klienta
    private async Task ServerLoop(CancellationToken token)
    {
        // The loop copies the fields into locals so that Stop setting them to null does not affect
        // it. ReceiveAsync does not watch the token, so closing the socket is what ends a pending
        // receive.
        var server = _serverSocket;
        var client = _clientSocket;
        var targets = _targetPorts;

        while (!token.IsCancellationRequested)
        {
            try
            {
                var result = await server.ReceiveAsync();

                Interlocked.Increment(ref _receivedPackets);
                Interlocked.Exchange(ref _lastPacketTicks, DateTime.UtcNow.Ticks);
                _lastSender = result.RemoteEndPoint;

                foreach (var port in targets)
                {
                    // Sends are started without being awaited, so the loop goes back to receiving
                    // without waiting for each copy to finish.
                    client.SendAsync(
                        result.Buffer,
                        result.Buffer.Length,
                        new IPEndPoint(SendIp, port));

                    // Every enabled port has an entry, because Start adds a PortStat for each
                    // configured port.
                    _portStats[port].Increment();
                }
            }
            catch (ObjectDisposedException) { break; }
            catch (Exception ex)
            {
                // Any error other than disposal is recorded and counted, and the loop keeps
                // receiving.
                LastException = ex;
                Interlocked.Increment(ref _errorPackets);
            }
        }
    }

    private async Task ClientLoop(CancellationToken token)
    {
        // Only datagrams whose source port equals the reply port are passed on; the source address
        // is not checked. With reply port 5002, a datagram from port 5003 is dropped.
        var server = _serverSocket;
        var client = _clientSocket;
        var replyPort = _replyPort;

        while (!token.IsCancellationRequested)
        {
            try
            {
                var result = await client.ReceiveAsync();
                if (result.RemoteEndPoint.Port != replyPort)
                    continue;

                // The reply leaves from the listening socket to the last sender, so the sender sees
                // it coming from the listening port.
                await server.SendAsync(
                    result.Buffer,
                    result.Buffer.Length,
                    _lastSender);
                // The reply is counted only after its send has completed.
                Interlocked.Increment(ref _replyPackets);
            }
            catch (ObjectDisposedException) { break; }
            catch (Exception ex)
            {
                LastException = ex;
                Interlocked.Increment(ref _errorPackets);
            }
        }
    }
    #endregion

    #region funkcje stop
    /// <summary>
    /// Returns notRunning if the engine is not running. Counters are not reset, so they stay
    /// readable until the next Start.
    /// </summary>
    public stopValues Stop()
    {
        if (!_running)
            return stopValues.notRunning;
        _running = false;

        try
        {
            _cts?.Cancel();

            // Closing the sockets ends the pending receives with ObjectDisposedException, which
            // stops both loops; cancelling the token alone would not interrupt them.
            _serverSocket?.Close();
            _clientSocket?.Close();
        }
        catch { }

        try
        {
            // Each wait gives up after 500 ms and its result is ignored, so disposal goes ahead
            // even if a loop has not finished.
            _serverTask?.Wait(500);
            _clientTask?.Wait(500);
        }
        catch { }

        _serverSocket?.Dispose();
        _clientSocket?.Dispose();
        _cts?.Dispose();

        // Clearing the fields leaves a clean state for the next Start.
        _serverSocket = null;
        _clientSocket = null;
        _cts = null;
        _serverTask = null;
        _clientTask = null;


        return stopValues.stopped;
    }

    #endregion

    /// <summary>
    /// Windows socket IOCTL SIO_UDP_CONNRESET. Other systems lack it (Mono on Linux throws).
    /// </summary>
    const int SIO_UDP_CONNRESET = -1744830452;

    private void DisableUdpConnectionReset(UdpClient client)
    {
        // This control code exists only on Windows, so other platforms skip it.
        if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;
        // A zero byte turns the option off. Otherwise an ICMP port-unreachable reply to a send,
        // for example to a target port with nothing listening, makes a later receive on that
        // socket throw a connection-reset SocketException, which the loops would count as an
        // error.
        client.Client.IOControl(
            (IOControlCode)SIO_UDP_CONNRESET,
            new byte[1],
            null);
    }


}
