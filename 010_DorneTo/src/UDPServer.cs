/*
 * Receives UDP datagrams on an IPv4 endpoint in a background loop and hands each one to
 * DataReceived as its own byte array. Packet, error and last-packet counters are updated with
 * Interlocked. Initialize binds the socket and must run before Start, which launches
 * ReceiveLoopAsync. StopAsync cancels, closes the socket to break the pending receive, waits up to
 * two seconds and releases everything, so Initialize can run again. Restart chains these steps,
 * and SendToAsync sends through the same bound socket.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

public sealed class UDPServer : IDisposable
{
    /// <summary>
    /// One receive buffer shared by every iteration; each datagram is copied out before the next
    /// receive reuses it.
    /// </summary>
    private readonly byte[] _buffer=new byte[4096];
    private long _receivedPackets;
    private long _errorPackets;
    /// <summary>
    /// UTC ticks of the last datagram; 0 means none has arrived yet.
    /// </summary>
    private long _lastPacketTicks;

    private Socket _socket;
    private EndPoint _localEp;
    private CancellationTokenSource _cts;
    private Task _receiveTask;

    // liczby pakietów / błędów
    public long ReceivedPackets => Interlocked.Read(ref _receivedPackets);
    public long ErrorPackets => Interlocked.Read(ref _errorPackets);
    // czas ostatniego pakietu (lokalny)
    public string LastPacketTime
    {
        get
        {
            var ticks = Interlocked.Read(ref _lastPacketTicks);
            if (ticks == 0)
                return ""; // np. gdy nic nie odebrano

            var localTime = new DateTime(ticks, DateTimeKind.Utc).ToLocalTime();
            return localTime.ToString("HH:mm:ss");
        }
    }

    // Zdarzenie, które zostanie wywołane po każdym odebraniu pakietu
    public event Action<byte[]> DataReceived;
    /// <summary>
    /// The counters are reset, then a second call without StopAsync in between throws. ReuseAddress
    /// is set before Bind, since socket options must precede binding.
    /// </summary>
    public void Initialize(IPAddress ip, int udpPort)
    {
        // reset
        _receivedPackets=0;
        _errorPackets=0;
        _lastPacketTicks =0;
        if (_socket != null)
            throw new InvalidOperationException("Already initialized");

        // Utwórz socket IPv4
        _localEp = new IPEndPoint(ip, udpPort);
        _socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
        _socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
        _socket.ReceiveBufferSize = 65536;
        _socket.Bind(_localEp);

        // Przygotuj cts (nie startujemy tu pętli)
        _cts = new CancellationTokenSource();
    }
    /// <summary>
    /// A second Start returns early; if two calls race, CompareExchange keeps the first task
    /// stored.
    /// </summary>
    public void Start()
    {
        if (_receiveTask != null) return;

        var newTask = Task.Run(ReceiveLoopAsync);

        if (Interlocked.CompareExchange(ref _receiveTask, newTask, null) != null)
            newTask.Dispose(); // zabezpieczenie na wypadek rozjechania wątków

    }
    /// <summary>
    /// Closing the socket makes the pending ReceiveFromAsync throw, which ends the loop. The wait
    /// is capped at 2000 ms, and cleanup continues even if the loop has not finished.
    /// </summary>
    public async Task StopAsync()
    {
        try
        {
            // Powiadom pętlę o zakończeniu
            _cts?.Cancel();
            // Zamknij socket – pętla zakończy się wyjątkiem (będzie połknięty)
            if (_socket != null )
            {
                _socket.Close();
            }

            // Poczekaj chwilę na zakończenie pętli
            var t = _receiveTask;
            if (t != null) {
                await Task.WhenAny(t, Task.Delay(2000));
            }

            // Sprzątanie powiązań
            if (_socket!=null)
            {
                _socket.Dispose();
                _socket = null;
            }

            if (_cts != null)
            {
                _cts.Dispose();
                _cts = null;
            }
            _receiveTask=null;
        }
        catch (Exception ex)
        {
            Log.AddException(ex);

        }
    }

    /// <summary>
    /// Fire and forget: returns before shutdown completes and only logs a faulted task.
    /// </summary>
    public void Stop()
    {
        StopAsync().ContinueWith(t => Log.AddException(t.Exception), TaskContinuationOptions.OnlyOnFaulted);
    }
    public void Restart(IPAddress ip, int port)
    {
        RestartAsync(ip, port).ContinueWith(t => Log.AddException(t.Exception), TaskContinuationOptions.OnlyOnFaulted);
    }
    public async Task RestartAsync(IPAddress ip, int port)
    {
        await StopAsync();
        Initialize(ip, port);
        Start();
    }

    /// <summary>
    /// Reads _cts and _socket once at start, so StopAsync clearing the fields does not affect a
    /// running loop.
    /// </summary>
    private async Task ReceiveLoopAsync()
    {

        // Minimalizujemy ArraySegment < > tworzenie, robim raz zeby zapobiec lag 
        ArraySegment<byte> segment = new ArraySegment<byte>(_buffer);
        var cts = _cts;
        var socket = _socket;

        while (!cts.IsCancellationRequested)
        {
            // A new remote endpoint is made per packet. ReceiveFromAsync, because Mono does not
            // implement the ReceiveMessageFrom calls.
            EndPoint remote = new IPEndPoint(IPAddress.Any, 0);

            try
            {
                var res = await socket.ReceiveFromAsync(segment, SocketFlags.None, remote)
                      .ConfigureAwait(false);

                Interlocked.Increment(ref _receivedPackets);
                Interlocked.Exchange(ref _lastPacketTicks, DateTime.UtcNow.Ticks);

                var data = new byte[res.ReceivedBytes];
                Buffer.BlockCopy(_buffer, 0, data, 0, res.ReceivedBytes);

                // Subscribers run on the loop's pool thread; an exception from them is logged and
                // the loop keeps receiving.
                try { DataReceived?.Invoke(data); }
                catch (Exception ex) { if (!cts.IsCancellationRequested) Log.AddException(ex); }
            }
            // Ustawiony wyjątek sygnalizuje zakończenie działania
            catch (ObjectDisposedException)
            {
                // The closed socket raises ObjectDisposedException, which ends the loop.
                break;
            }
            catch (SocketException ex)
            {
                // Errors after cancellation come from the close and are neither logged nor
                // counted.
                if (!cts.IsCancellationRequested)
                {
                    Log.AddException(ex);
                    Interlocked.Increment(ref _errorPackets);
                }
            }
            catch (Exception ex)
            {

                if (!cts.IsCancellationRequested)
                {
                    Log.AddException(ex);
                    Interlocked.Increment(ref _errorPackets);
                }
            }
        }
    }
    /// <summary>
    /// Metoda służąca do wysyłania danych na wskazany endpoint.
    /// </summary>
    public Task SendToAsync(EndPoint recipient, byte[] data)
    {
        // Throws when Initialize has not run or after StopAsync cleared the socket.
        if (_socket == null) throw new ObjectDisposedException(nameof(UDPServer));
        return _socket.SendToAsync(new ArraySegment<byte>(data), SocketFlags.None, recipient);
    }
    //sprzątanie, pamieć
    public void Dispose()
    {
        // Stop runs StopAsync up to its wait, so cancel and close happen before Dispose returns,
        // while socket disposal may finish later.
        try { Stop(); } catch (Exception ex) { Log.AddException(ex); }
    }
    /// <summary>
    /// True only while the receive task exists and has not finished in any way.
    /// </summary>
    public bool CheckThreads()
    {
        var task = _receiveTask;
        if (task == null) return false;
        if (task.IsFaulted) return false;    // dał exception
        if (task.IsCanceled) return false;   // został anulowany
        if (task.IsCompleted) return false;  // zakończony poprawnie
        return true;                         // nadal pracuje
    }
}
