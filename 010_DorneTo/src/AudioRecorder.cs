/*
 * Captures audio from a named input device with NAudio and keeps the last few seconds in a ring of
 * blocks, so a recording can start with that pre-roll. Recordings are encoded to MP3 with LAME.
 * StartBuffering opens the device and feeds each captured block into the ring. Record creates a
 * temporary MP3 writer, writes the ring's contents and then routes new blocks straight to the
 * writer. StopRecord closes the writer, copies the temporary file to the requested name and goes
 * back to buffering. mp3WriterLock orders writer creation, the pre-roll flush and live writes, and
 * status changes reach listeners through the context captured at construction.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using NAudio.Wave;
using NAudio.Lame;

public class AudioRecorder : IDisposable
{
    /// <summary>
    /// Raised after every status change, error or timeout; it carries no data, so listeners read
    /// Status and ErrorCode.
    /// </summary>
    public event EventHandler RecordingStatus;


    public RecorderStatus Status { get; private set; } = RecorderStatus.Stopped;

    public string ErrorCode { get; private set; } = string.Empty;
    /// <summary>
    /// Length of the pre-roll in seconds; it is read only when StartBuffering sizes the ring, so a
    /// change takes effect at the next StartBuffering.
    /// </summary>
    public int secondsToBuffer = 5;

    private WaveInEvent waveIn;
    private LameMP3FileWriter mp3Writer;
    private string currentFile;
    /// <summary>
    /// True while captured blocks should be kept; the buffering handler ignores blocks when it is
    /// false.
    /// </summary>
    private bool isBuffering = false;
    /// <summary>
    /// Guards mp3Writer and the ring between the capture thread and Record, StopRecord,
    /// CleanupRecording and Dispose.
    /// </summary>
    private readonly object mp3WriterLock = new object();
    private CancellationTokenSource cancellationToken;
    private Timer recordingTimer;
    private readonly SynchronizationContext syncContext;
    private string sect = nameof(AudioRecorder);
    /// <summary>
    /// Created anew by each StartBuffering; set to null by CleanupRecording without keepBuffer and
    /// by Dispose.
    /// </summary>
    private CircularBuffer<byte[]> audioBuffer;
    private int bufferSize; // Rozmiar jednego fragmentu w bajtach
    /// <summary>
    /// Completed by the first non-empty block after StartBuffering; Record awaits it so the device
    /// is delivering before the MP3 writer is opened.
    /// </summary>
    private TaskCompletionSource<bool> bufferingReady;
    private bool _enabled=true;

    /// <summary>
    /// When enabled is false, StartBuffering and Record return at once until Enabled is set to
    /// true. The RECORDS folder under PROCKI.exePathB is created here, and a failure is only
    /// logged.
    /// </summary>
    public AudioRecorder(bool enabled)
    {
        // Przechowuj kontekst synchronizacyjny (np. UI thread)
        syncContext = SynchronizationContext.Current ?? new SynchronizationContext();

        _enabled = enabled;
        try
        {
            string dir = PROCKI.exePathB + "RECORDS";
            if (!System.IO.Directory.Exists(dir)) System.IO.Directory.CreateDirectory(dir);
        }
        catch (Exception n) { Log.AddException(n); }
    }
    /// <summary>
    /// Setting false stops an active recording without copying its file, then stops buffering;
    /// StopRecord returns the state to Buffering, so the second check catches it too.
    /// </summary>
    public bool Enabled
    {
        get => _enabled;
        set
        {
            _enabled = value;
            if (!_enabled)
            {
                if (Status == RecorderStatus.Recording) StopRecord("", true);
                if (Status == RecorderStatus.Buffering) StopBuffering();
            }
        }
    }
    /// <summary>
    /// Any current recording is stopped and any buffering session closed before a new device is
    /// opened. The device chosen is the first whose product name contains inputDeviceName, ignoring
    /// case; with no match the status becomes Error and every device name is logged.
    /// </summary>
    public void StartBuffering(string inputDeviceName, int sampleRate = 44100, int channels = 2)
    {
        if (!Enabled) return;
        try
        {

            // Zatrzymaj poprzedni stan
            if (Status == RecorderStatus.Recording)
            {
                StopRecord();
            }
            if (Status == RecorderStatus.Buffering)
            {
                StopBuffering();
            }
            else
            {
                // Neither recording nor buffering: releases whatever a previous session left.
                CleanupRecording();
            }
            bufferingReady = new TaskCompletionSource<bool>();

            // Znajdź urządzenie wejściowe
            int deviceIndex = -1;
            for (int i = 0; i < WaveInEvent.DeviceCount; i++)
            {
                if (WaveInEvent.GetCapabilities(i).ProductName
                    .IndexOf(inputDeviceName, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    deviceIndex = i;
                    break;
                }
            }

            if (deviceIndex == -1)
            {
                string a = LANG.Lang.getText(sect, "Input device not found", "");// "Nie znaleziono urządzenia wejściowego";
                SetError(a);
                Log.Add(a + ": [" + inputDeviceName + "]");
                for (int i = 0; i < WaveInEvent.DeviceCount; i++)
                {
                    Log.Add("[" + WaveInEvent.GetCapabilities(i).ProductName + "]");
                }
                return;
            }

            // Konfiguracja formatu
            var waveFormat = new WaveFormat(sampleRate, channels);

            // Oblicz maksymalny rozmiar bufora w bajtach
            int bytesPerSecond = waveFormat.AverageBytesPerSecond;
            // Capacity is counted in blocks, one per 100 ms DataAvailable event, not in bytes. For
            // 44100 Hz stereo 16-bit PCM, 176400 bytes per second gives 5 × 176 × 1000 = 880000
            // and bufferSize 17640, so maxFragments = 49 + 1 = 50; Record's default 22050 Hz mono
            // also gives 50.
            int maxBufferSizeBytes = secondsToBuffer * (bytesPerSecond / 1000) * 1000; // secondsToBuffer sekund w bajtach
            bufferSize = bytesPerSecond / 10; // Rozmiar pojedynczego fragmentu (0.1s)

            // Liczba fragmentów do przechowania
            int maxFragments = (maxBufferSizeBytes / bufferSize) + 1;

            // Inicjalizacja cyklicznego bufora
            audioBuffer = new CircularBuffer<byte[]>(maxFragments);

            // Konfiguracja nagrywania
            waveIn = new WaveInEvent
            {
                DeviceNumber = deviceIndex,
                WaveFormat = waveFormat,
                BufferMilliseconds = 100
            };

            // Both handlers are removed again by StopBuffering, CleanupRecording and Dispose
            // before the device object is dropped.
            waveIn.DataAvailable += WaveIn_BufferDataAvailable;
            waveIn.RecordingStopped += WaveIn_RecordingStopped;

            waveIn.StartRecording();
            isBuffering = true;
            Status= RecorderStatus.Buffering;
            RaiseRecordingStatus();
        }
        catch (Exception ex)
        {
            SetError(ex.Message);
        }
    }

    /// <summary>
    /// Runs on NAudio's capture thread. Only e.BytesRecorded bytes are copied into a new array, so
    /// the ring holds exact-length blocks that do not depend on e.Buffer.
    /// </summary>
    private void WaveIn_BufferDataAvailable(object sender, WaveInEventArgs e)
    {
        try
        {
            if (this.waveIn == null) return;
            if (isBuffering && e.BytesRecorded > 0)
            {
                // Kopiuj tylko faktyczny rozmiar danych
                var buffer = new byte[e.BytesRecorded];
                Array.Copy(e.Buffer, buffer, e.BytesRecorded);
                lock (mp3WriterLock)
                {
                    // A block that reaches this handler after the pre-roll was taken goes to the MP3.
                    if (mp3Writer != null) mp3Writer.Write(buffer, 0, buffer.Length);
                    else audioBuffer.Add(buffer);
                }
                // TrySetResult makes every call after the first one harmless.
                bufferingReady?.TrySetResult(true);
            }
        }
        catch (Exception ex)
        {
            // Any failure turns into Error status and closes the buffering session.
            SetError($"{LANG.Lang.getText(sect, "Buffering Error", "Błąd podczas buforowania")}: {ex.Message}");
            StopBuffering();
        }
    }

    /// <summary>
    /// Does nothing unless Status is Buffering. Handlers are removed before StopRecording, so
    /// WaveIn_RecordingStopped does not run CleanupRecording for this stop; the ring is left in
    /// place.
    /// </summary>
    public void StopBuffering()
    {
        if (Status != RecorderStatus.Buffering) return;

        try
        {
            isBuffering = false;
            Status = RecorderStatus.Stopped;

            if (waveIn != null)
            {
                waveIn.DataAvailable -= WaveIn_BufferDataAvailable;
                waveIn.RecordingStopped -= WaveIn_RecordingStopped;
                waveIn.StopRecording();
                waveIn.Dispose();
                waveIn = null;
            }
            RaiseRecordingStatus();
        }
        catch (Exception ex)
        {
            SetError(ex.Message);
        }
    }

    /// <summary>
    /// Starts an MP3 recording that begins with the buffered pre-roll, starting buffering first if
    /// needed. timeLimit is in minutes with a minimum of 2, and recordBitrate is the LAME preset.
    /// Output goes to RECORDS\tmp.mp3 until StopRecord copies it.
    /// </summary>
    public async Task Record(string inputDeviceName, int sampleRate = 22050, int channels = 1, 
        int timeLimit=0,LAMEPreset recordBitrate= LAMEPreset.ABR_96)
    {
        if (!Enabled) return;
        try
        {
            if (Status != RecorderStatus.Buffering)
            {
                StartBuffering(inputDeviceName, sampleRate, channels);
                // StartBuffering failed, for example with no matching device, and the Error status
                // it set remains.
                if (Status != RecorderStatus.Buffering) return;
            }

            if (bufferingReady != null)
            {
                // Waits until at least one block has arrived; ConfigureAwait(false) lets the rest
                // run on a pool thread, and events still reach listeners through syncContext.
                await bufferingReady.Task.ConfigureAwait(false);
            }

            // Closes any previous writer and deletes the old temporary file, but keeps the device
            // and ring running.
            CleanupRecording(true);

            currentFile = PROCKI.exePathB+"RECORDS\\tmp.mp3";

            // Writer creation, the ring flush and the handler swap all happen under the lock to
            // keep block order: a block waiting here in the buffering handler sees mp3Writer set
            // and is written after the pre-roll.
            lock (mp3WriterLock)
            {
                // Uses the device's own format, so the MP3 follows the buffering session's rate
                // and channels, not necessarily this call's arguments.
                mp3Writer = new LameMP3FileWriter(currentFile, waveIn.WaveFormat, 
                    recordBitrate,
                    null);

                // Zapisz zawartość bufora
                if (audioBuffer != null && audioBuffer.Count > 0)
                {
                    foreach (var bufferChunk in audioBuffer.ToArray())
                    {
                        if (mp3Writer != null && bufferChunk != null)
                        {
                            mp3Writer.Write(bufferChunk, 0, bufferChunk.Length);
                        }
                    }
                }

                waveIn.DataAvailable -= WaveIn_BufferDataAvailable;
                waveIn.DataAvailable += WaveIn_DataAvailable;
            }

            // The cancellation source only gates WaveIn_DataAvailable; StopRecord cancels it
            // before closing the writer.
            Status = RecorderStatus.Recording;
            cancellationToken = new CancellationTokenSource();

            // Konfiguracja timera
            if (timeLimit < 2) timeLimit = 2;

            if (recordingTimer != null)
            {
                try
                {
                    recordingTimer?.Dispose();
                }
                catch { }
            }

            // Example: timeLimit 0 becomes 2, giving 120000 ms, and the timer fires once.
            int timeLimitMs = timeLimit * 60 * 1000;
            recordingTimer = new Timer(TimeLimitReached, null, timeLimitMs, Timeout.Infinite);

            RaiseRecordingStatus();
        }
        catch (Exception ex)
        {
            SetError(ex.Message);
         }
    }

    /// <summary>
    /// Runs on a timer thread. StopRecord with timeout true leaves the recording uncopied, and its
    /// Buffering status is then replaced by RecordTimeout, so listeners get two notifications.
    /// </summary>
    private void TimeLimitReached(object state)
    {
        if (Status == RecorderStatus.Recording)
        {
            StopRecord("", true);
            Status = RecorderStatus.RecordTimeout;
            RaiseRecordingStatus();
        }
        // Dispose timera bez resetowania limitu
        recordingTimer?.Dispose();
        recordingTimer = null;
    }
    /// <summary>
    /// timeout: record time 
    /// </summary>
    /// <param name="outputFileName"></param>
    /// <param name="timeout"></param>
    public void StopRecord(string outputFileName = "",bool timeout=false)
    {
        // Acts only while Recording. The timer and cancellation stop first so no late write or
        // timeout follows. The handler swap sends new blocks back to the ring while the writer
        // closes.
        if (Status != RecorderStatus.Recording) return;

        try
        {
            cancellationToken?.Cancel();
            recordingTimer?.Dispose();
            recordingTimer = null;

            // Odłączanie aktualnego handlera i przełączanie na buforowanie
            if (waveIn != null)
            {
                waveIn.DataAvailable -= WaveIn_DataAvailable;
                waveIn.DataAvailable += WaveIn_BufferDataAvailable;
            }

            lock (mp3WriterLock)
            {
                if (mp3Writer != null)
                {
                    try
                    {
                        mp3Writer.Dispose();
                    }
                    catch (Exception ex)
                    {
                        Log.Add("Błąd zwalniania mp3Writer");
                        Log.AddException(ex);
                    }
                    finally
                    {
                        mp3Writer = null;
                    }
                }
            }

            // The temporary file is copied and deleted only for a normal stop with a file name;
            // otherwise it stays until the next Record, CleanupRecording or Dispose deletes it.
            if (!timeout && !string.IsNullOrEmpty(outputFileName) && System.IO.File.Exists(currentFile))
            {
                System.IO.File.Copy(currentFile, outputFileName, true);
                System.IO.File.Delete(currentFile);
            }

            // The device keeps capturing, so the recorder returns to Buffering rather than
            // Stopped.
            Status = RecorderStatus.Buffering;
            RaiseRecordingStatus();

            // Nie wywołujemy stopBuffering, ponieważ w stanie Recording bufor jest używany dalej.
        }
        catch (Exception ex)
        {
            SetError(ex.Message);
        }
    }

    /// <summary>
    /// Disposes the timer and writer and deletes the temporary file. With keepBuffer false it also
    /// detaches all handlers and drops the device and ring; with true, capture keeps running for
    /// Record.
    /// </summary>
    private void CleanupRecording(bool keepBuffer = false)
    {
        try
        {
            // Wyczyszczenie timera
            recordingTimer?.Dispose();
            recordingTimer = null;

            // Zwolnienie plików/strumieni
            lock (mp3WriterLock)
            {
                if (mp3Writer != null)
                {
                    try
                    {
                        mp3Writer.Dispose();
                    }
                    catch (Exception ex)
                    {
                        Log.Add("Błąd zwalniania mp3Writer");
                        Log.AddException(ex);
                    }
                    finally
                    {
                        mp3Writer = null;
                    }
                }
            }

            if (!string.IsNullOrEmpty(currentFile) && System.IO.File.Exists(currentFile))
            {
                try
                {
                    System.IO.File.Delete(currentFile);
                }
                catch (System.IO.IOException ex)
                {
                    Log.Add($"Plik jest używany: {ex.Message}");
                }
            }

            // Zwolnienie zasobów nagrywania
            if (!keepBuffer)
            {
                if (waveIn != null)
                {
                    waveIn.DataAvailable -= WaveIn_DataAvailable;
                    waveIn.DataAvailable -= WaveIn_BufferDataAvailable;
                    waveIn.RecordingStopped -= WaveIn_RecordingStopped;
                    waveIn.Dispose();
                    waveIn = null;
                }
                audioBuffer = null;
            }
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
            SetError(ex.Message);
        }
    }


    /// <summary>
    /// Sets Error status and the message; callers decide whether to stop anything afterwards.
    /// </summary>
    private void SetError(string message)
    {
        Status=RecorderStatus.Error;
        ErrorCode = message;
        RaiseRecordingStatus();
    }
    private void RaiseRecordingStatus()
    {
        // Post queues the event asynchronously, so handlers run later on the captured context;
        // with the default context that is a thread-pool thread.
        syncContext.Post((_) =>
        {
            RecordingStatus?.Invoke(this, EventArgs.Empty);
        }, null);
    }
    /// <summary>
    /// Live recording handler. The bound checks skip empty or malformed events, and the
    /// cancellation check drops blocks once StopRecord has begun.
    /// </summary>
    private void WaveIn_DataAvailable(object sender, WaveInEventArgs e)
    {
        try
        {
            lock (mp3WriterLock)
            {
                if (mp3Writer != null && e.Buffer != null &&
                    e.BytesRecorded > 0 && e.BytesRecorded <= e.Buffer.Length &&
                    !cancellationToken.IsCancellationRequested)
                {
                    mp3Writer.Write(e.Buffer, 0, e.BytesRecorded);
                }
            }
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
            SetError(ex.Message);
            StopRecord();
        }
    }

    /// <summary>
    /// Reached when capture ends without the handler first being removed, for example on a device
    /// error; it tears down the device and ring.
    /// </summary>
    private void WaveIn_RecordingStopped(object sender, StoppedEventArgs e)
    {
        if (e.Exception != null)
        {
            SetError(e.Exception.Message);
        }
        CleanupRecording();

    }
    ~AudioRecorder() //destructor
    {
        Dispose(false);
    }
    public void Dispose()
    {
        // Najpierw zwolnij zasoby
        Dispose(true);

        // Zapobiega wywołaniu finalizatora (jeśli został wygenerowany)
        // gdy ręcznie wywołamy Dispose()
        GC.SuppressFinalize(this);
    }
    /// <summary>
    /// Handlers are removed before StopRecording, so the data and stop handlers do not run against
    /// fields being cleared.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        // disposing == true: wywołanie z kodu Dispose()
        // disposing == false: wywołanie z finalizatora
        if (disposing)
        {
            // Zwolnij tylko te zasoby, które są zarządzane (managed)
            // na przykład obiekty innych klas IDisposable

            // Przerywanie wszelkich zadań w toku
            try { cancellationToken?.Cancel(); } catch { }
            try { cancellationToken?.Dispose(); } catch { }
            cancellationToken = null;

            try { recordingTimer?.Dispose(); } catch { }
            recordingTimer = null;

            // Zwolnienie mp3Writer z blokadą
            lock (mp3WriterLock)
            {
                try { mp3Writer?.Dispose(); } catch { }
                mp3Writer = null;
            }

            // Zwolnienie waveIn (NAudio) – upewnij się, że RecordingStopped zostanie odłączone itp.
            if (waveIn != null)
            {
                try { waveIn.DataAvailable -= WaveIn_DataAvailable; } catch { }
                try { waveIn.DataAvailable -= WaveIn_BufferDataAvailable; } catch { }
                try { waveIn.RecordingStopped -= WaveIn_RecordingStopped; } catch { }
                try { waveIn.StopRecording(); } catch { }
                try { waveIn.Dispose(); } catch { }
                waveIn = null;
            }

            // Audio bufor
            try { audioBuffer?.Clear(); } catch { }
            audioBuffer = null;

            // Usunięcie pliku tymczasowego, jeśli istnieje
            try
            {
                if (!string.IsNullOrEmpty(currentFile) && System.IO.File.Exists(currentFile))
                    System.IO.File.Delete(currentFile);
            }
            catch { }

            isBuffering = false;
            Status = RecorderStatus.Stopped;
        }
        else
        {
            // disposing == false => nie zwalniamy obiektów zarządzanych,
            // ale musimy zwolnić prosto zasoby niezarządzane (np. uchwyty do plików).
            try { mp3Writer?.Dispose(); } catch { }
            try { waveIn?.Dispose(); } catch { }
            try { recordingTimer?.Dispose(); } catch { }
            mp3Writer = null;
            waveIn = null;
            recordingTimer = null;
            audioBuffer = null;
        }
    }
}

/// <summary>
/// Fixed-size ring that keeps the newest capacity items and overwrites the oldest when full. It has
/// no locking of its own; AudioRecorder calls Add and ToArray under mp3WriterLock.
/// </summary>
public class CircularBuffer<T>
{
    public int Count { get => count; }

    public int Capacity { get => capacity; }

    private T[] buffer;
    private readonly int capacity;
    private int head = 0;
    private int tail = 0;
    private int count = 0;

    /// <summary>
    /// capacity must be positive, since Add and ToArray index modulo capacity.
    /// </summary>
    public CircularBuffer(int capacity)
    {
        this.capacity = capacity;
        buffer = new T[capacity];
    }

    /// <summary>
    /// Example with capacity 3: adding a, b, c, d leaves slots [d, b, c] with head 1 and tail 1,
    /// and ToArray returns b, c, d.
    /// </summary>
    public void Add(T item)
    {
        buffer[tail] = item;
        tail = (tail + 1) % capacity;

        if (count == capacity)
        {
            head = (head + 1) % capacity;
        }
        else
        {
            count++;
        }
    }

    public T[] ToArray()
    {
        var result = new T[count];
        for (int i = 0; i < count; i++)
        {
            result[i] = buffer[(head + i) % capacity];
        }
        return result;
    }

    /// <summary>
    /// Replaces the array so the old items are no longer referenced.
    /// </summary>
    public void Clear()
    {
        head = 0;
        tail = 0;
        count = 0;
        buffer = new T[capacity];
    }
}
