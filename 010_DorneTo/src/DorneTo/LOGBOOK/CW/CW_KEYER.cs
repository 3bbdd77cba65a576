/*
 * Sends a text message as Morse code on a background thread. It keys the DTR or RTS line of a
 * serial port for key and PTT, and can also feed a sidetone generator played through WASAPI.
 * RunThread stores the settings, creates a new cancellation source and starts CWThreadProc. That
 * loop moves an absolute Stopwatch-tick deadline forward for each element, and WaitUntil spins
 * until each deadline while writing matching tone or silence into the sidetone buffer. A busy flag
 * set with Interlocked.Exchange stops a second RunThread from starting while one is running, and
 * StopThread, CancelItAndStop and Dispose all stop the thread through the shared token source.
 */
using System;
using System.Diagnostics;
using System.Threading;
using NAudio.CoreAudioApi;
using NAudio.Wave;
using DorneTo.LOGBOOK.CW;

namespace DorneTo.LOGBOOK.CW
{
    public class CW_KEYER : IDisposable
    {
        bool _disposed = false;

        // CW běh
        private Thread _cwThread;
        /// <summary>
        /// Replaced by RunThread for every transmission; cancelling it is how every stop path ends
        /// the keying thread.
        /// </summary>
        private CancellationTokenSource _cwCancel = null;

        private string _cwMessage;
        private int _cwWpm;
        private bool _debugMode;
        private bool _usePCToneBeep;
        public System.IO.Ports.SerialPort serialPort1;          //vstupuje do inicializace CW - v ní se mění instance RigLogu
        public FormCW.KPTT KEY_OPTION;                          //vstupuje do inicializace CW - v ní se mění instance RigLogu
        public FormCW.KPTT PTT_OPTION;                          //vstupuje do inicializace CW - v ní se mění instance RigLogu




        // NAudio
        public SidetoneGenerator _sidetone;
        private IWavePlayer _waveOut;
        /// <summary>
        /// A 70 ms wait, for example, is fed to the sidetone as 25 + 25 + 20 ms chunks.
        /// </summary>
        private const double MaxAudioChunkMs = 25; // cca 25ms, pak windows.update

        /// <summary>
        /// Passed both to SidetoneGenerator and as the WasapiOut latency in milliseconds.
        /// </summary>
        private const int BufferSize = 70; // buffer 70 ms

        ~CW_KEYER()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Managed cleanup runs only from Dispose(), not from the finalizer. It cancels the keying
        /// thread and waits up to 200 ms for it, then clears the sidetone buffer and stops and
        /// disposes the output. Every exception is swallowed, so _disposed is still set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
                return;

            if (disposing)
            {
                try
                {
                    // SidetoneLogic nemusí být IDisposable – jen pokus o uvolnění audia
                    try
                    {
                        _cwCancel?.Cancel();
                        _cwThread?.Join(200);
                    }
                    catch { /* ignore */ }

                    _sidetone?.ClearBuffer();

                    _waveOut?.Stop();
                    _waveOut?.Dispose();
                    _waveOut = null;

                    _sidetone = null;
                }
                catch { /* ignore */ }
            }

            _disposed = true;
        }
        /// <summary>
        /// Takes the sample rate from the default multimedia render endpoint's mix format, so the
        /// generated samples match the shared-mode device rate. It throws when no device exists;
        /// trySidetone catches that.
        /// </summary>
        public void InitSidetone()
        {
            int sampleRate;

            MMDeviceEnumerator enumerator = new MMDeviceEnumerator();
            var device = enumerator.GetDefaultAudioEndpoint(DataFlow.Render, NAudio.CoreAudioApi.Role.Multimedia);
            sampleRate = device.AudioClient.MixFormat.SampleRate;

            _sidetone = new SidetoneGenerator(sampleRate, BufferSize)
            {
                Frequency = 700f,
                Volume = 0.25f
            };

            _sidetone.HardReset();

            // The generator must be built before Init; Play starts pulling from it at once.
            _waveOut = new WasapiOut(device, AudioClientShareMode.Shared, false, BufferSize);
            _waveOut.Init(_sidetone);
            _waveOut.Play();
        }
        public event Action<bool> KeyChanged;
        /// <summary>
        /// For example, with a Stopwatch.Frequency of 10,000,000 this is 10,000 ticks per
        /// millisecond.
        /// </summary>
        private static readonly double TicksPerMs = Stopwatch.Frequency / 1000.0;
        /// <summary>
        /// Gap jitter in permille: 5 means ±0.5%. RunThread overwrites it for each message.
        /// </summary>
        private int _gapHumanPermille = 5;
        private readonly Random _rng = new Random();
        private Morse morse = new Morse();


        private static long MsToTicks(double ms)
        {
            return (long)(ms * TicksPerMs);
        }
        /// <summary>
        /// Loops until the Stopwatch reaches targetTicks. Each pass writes up to 25 ms of tone or
        /// silence and then spins for that same time, so audio and wall time move forward together.
        /// Because the deadline is absolute, an overshoot in one wait shortens the next one instead
        /// of building up. A cancel throws OperationCanceledException to CWThreadProc.
        /// </summary>
        private void WaitUntil(long targetTicks, bool toneOn, CancellationToken token)
        {
            while (true)
            {
                token.ThrowIfCancellationRequested();

                long now = Stopwatch.GetTimestamp();
                long remainingTicks = targetTicks - now;
                if (remainingTicks <= 0)
                    return;

                double remainingMs = remainingTicks * 1000.0 / Stopwatch.Frequency;

                // zde je podstata celého hardreset řešení
                // musí se vypustit buffer v chunk, ne v 1ms jak to bylo předtím, protože 
                // se GenerateWaveInBuffer nemůže volat extrémně často, vkládat v chuncích 
                // + to je více nezávislé na windows.update (delay 15ms). 
                double chunkMs = Math.Min(remainingMs, MaxAudioChunkMs);
                _sidetone?.GenerateWaveInBuffer(chunkMs, toneOn);

                // The spin lasts exactly as long as the chunk just written, so the buffer is
                // filled at real-time rate.
                long sleepTicks = (long)(chunkMs * Stopwatch.Frequency / 1000.0);
                long inner = Stopwatch.GetTimestamp() + sleepTicks;

                while (Stopwatch.GetTimestamp() < inner)
                {
                    if (token.IsCancellationRequested)
                        throw new OperationCanceledException();

                    // Busy-waits instead of sleeping, which keeps timing finer than the system
                    // timer tick but occupies a CPU core.
                    Thread.SpinWait(20);
                }
            }
        }


        /// <summary>
        /// Without a serial port, setKEY and setPTT do nothing until updateParameters supplies one.
        /// </summary>
        public CW_KEYER()
        {
            trySidetone();
        }

        public CW_KEYER(System.IO.Ports.SerialPort _serialPort1, FormCW.KPTT keyOption, FormCW.KPTT pttOption)
        {
            updateParameters(_serialPort1, keyOption, pttOption);
            trySidetone();
        }

        /// <summary>
        /// Without an output device (or without WASAPI, as on Mono) the keyer keys the lines with
        /// no sidetone.
        /// </summary>
        private void trySidetone()
        {
            try { InitSidetone(); }
            catch (Exception e) { Log.AddException(e); }
        }

        /// <summary>
        /// The keying thread reads these fields each time it switches a line, so a change made
        /// during a transmission takes effect at once.
        /// </summary>
        public void updateParameters(System.IO.Ports.SerialPort _serialPort1, FormCW.KPTT keyOption, FormCW.KPTT pttOption)
        {
            serialPort1 = _serialPort1;
            KEY_OPTION = keyOption;
            PTT_OPTION = pttOption;
        }

        /// <summary>
        /// 0 is idle, 1 is transmitting.
        /// </summary>
        private int _busyFlag = 0;




        /// <summary>
        /// Exchange tests and sets the flag in one atomic step, so a call made during a
        /// transmission returns without doing anything. A null message becomes empty, and wpm is
        /// later used as the divisor for element length.
        /// </summary>
        public void RunThread(string message, int wpm, int gapHumanPermille, bool debugMode, bool usePCToneBeep)
        {
            if (Interlocked.Exchange(ref _busyFlag, 1) == 1)
                return; // už běží

            _gapHumanPermille = gapHumanPermille;
            _cwMessage = message;
            _cwMessage = _cwMessage ?? string.Empty;
            _cwWpm = wpm;
            _debugMode = debugMode;
            _usePCToneBeep = usePCToneBeep;

            _cwCancel = new CancellationTokenSource();
            // The sidetone is reset before the thread starts, so it is ready when the first
            // element is written.
            _sidetone?.ResetForNewTransmission();

            _cwThread = new Thread(CWThreadProc)
            {
                IsBackground = true,
                Priority = ThreadPriority.AboveNormal,
                Name = "CW Keyer"
            };
            _cwThread.Start();
        }

        public void StopThread()
        {
            _cwCancel?.Cancel();
        }

        /// <summary>
        /// Element lengths follow dot = 1200 / wpm ms. At 20 wpm that gives a dot of 60 ms, a dash
        /// of 180 ms, a character gap of 180 ms and a word gap of 420 ms.
        /// </summary>
        private void CWThreadProc()
        {
            try
            {
                double dotMs = 1200.0 / _cwWpm;
                // Used only to take away the one-dot gap that already follows every element: a
                // character gap then adds 3 − 1 = 2 dots.
                double dashMs = dotMs;
                double charGapMs = dotMs * 3;
                double wordGapMs = dotMs * 7;

                // Taken before PTT is raised, so the first element is timed from this moment.
                long t = Stopwatch.GetTimestamp();

                setPTT(true);

                // Upper-cased so lowercase and uppercase input look up the same key in
                // morse.morseCode.
                string msg = _cwMessage.ToUpperInvariant();

                for (int i = 0; i < msg.Length; i++)
                {
                    char c = msg[i];
                    _cwCancel.Token.ThrowIfCancellationRequested();

                    // WORD GAP: compose do bufferu, takže se bude hrát už při dalším slově
                    // The character before already ended with a character gap, so a space adds
                    // four dots, for seven in total between words.
                    if (c == ' ')
                    {
                        t += MsToTicks(HumanGapMs(wordGapMs - charGapMs));
                        WaitUntil(t, false, _cwCancel.Token);
                        continue;
                    }

                    // A character with no pattern is sent as a silent character gap of three dots.
                    if (!morse.morseCode.TryGetValue(c, out string pattern))
                    {
                        t += MsToTicks(HumanGapMs(charGapMs));
                        WaitUntil(t, false, _cwCancel.Token);
                        continue;
                    }

                    foreach (char p in pattern)
                    {
                        _cwCancel.Token.ThrowIfCancellationRequested();

                        // Any symbol other than '.' is sent as a dash of three dots.
                        double on = p == '.' ? dotMs : dotMs * 3;

                        // Key-down time gets no jitter; only gaps pass through HumanGapMs.
                        t += MsToTicks(on);
                        setKEY(true);
                        KeyChanged?.Invoke(true);   // update UI key in sync
                        WaitUntil(t, true, _cwCancel.Token);
                        setKEY(false);
                        KeyChanged?.Invoke(false);  // update UI key in sync

                        // A one-dot gap follows every element, including the last one of a
                        // character.
                        t += MsToTicks(HumanGapMs(dotMs));
                        WaitUntil(t, false, _cwCancel.Token);
                    }

                    t += MsToTicks(HumanGapMs(charGapMs - dashMs));
                    WaitUntil(t, false, _cwCancel.Token);
                }

                // a na závěr tónu jej flushnem
                if (_sidetone != null && !_sidetone.WasEverPrimed)
                {
                    _sidetone.ForcePrime();   // ← zajistí žádný prvek v bufferu
                }
                _sidetone?.EndTransmission();
            }
            catch (OperationCanceledException) 
            {
            }
            catch (Exception e) { Log.AddException(e); }
            finally
            {
                // Runs after a normal end, a cancel or an error. It drops key and then PTT, and
                // clears the busy flag last, so a new RunThread cannot start while the lines are
                // still up.
                try
                {
                    setKEY(false);
                    setPTT(false);
                }
                catch { }
                Interlocked.Exchange(ref _busyFlag, 0);
            }
        }

        /// <summary>
        /// Scales the gap by a random factor in [1 − frac, 1 + frac). For example, permille 5 on a
        /// 180 ms gap gives 179.1 to 180.9 ms. Zero or negative permille returns the gap unchanged.
        /// </summary>
        private double HumanGapMs(double baseMs)
        {
            if (_gapHumanPermille <= 0) return baseMs;

            double frac = _gapHumanPermille / 1000.0;
            double j = (_rng.NextDouble() * 2 - 1) * frac;
            baseMs *= (1.0 + j);
            return baseMs;
        }

        /// <summary>
        /// Debug mode skips the hardware. A KPTT value other than DTR or RTS changes nothing, and
        /// if key and PTT use the same line, both switch the same signal.
        /// </summary>
        private void setPTT(bool ON)
        {
            if (_debugMode) return;
            if (serialPort1 != null && serialPort1.IsOpen)
            {
                switch (PTT_OPTION)
                {
                    case FormCW.KPTT.DTR:
                        serialPort1.DtrEnable = ON;
                        break;
                    case FormCW.KPTT.RTS:
                        serialPort1.RtsEnable = ON;
                        break;
                }
            }
        }

        private void setKEY(bool ON)
        {
            if (_debugMode) return;
            if (serialPort1 != null && serialPort1.IsOpen)
            {
                switch (KEY_OPTION)
                {
                    case FormCW.KPTT.DTR:
                        serialPort1.DtrEnable = ON;
                        break;
                    case FormCW.KPTT.RTS:
                        serialPort1.RtsEnable = ON;
                        break;
                }
            }
        }

        /// <summary>
        /// Waits up to 300 ms for the thread and returns even if it is still alive. It then forces
        /// key and PTT off from the calling thread.
        /// </summary>
        public void CancelItAndStop()
        {
            try
            {
                try
                {
                    _cwCancel?.Cancel();
                    if (_cwThread != null && _cwThread.IsAlive)
                    {
                        if (!_cwThread.Join(300))
                        {
                            // pokus o vynucení ukončení není bezpečný; necháme volajícího rozhodnout
                        }
                    }
                }
                catch { }
            }
            finally
            {
                try
                {
                    setKEY(false);
                    setPTT(false);
                }
                catch { }
            }
        }


        /// <summary>
        /// True from the moment RunThread claims the flag until the keying thread's finally block
        /// clears it.
        /// </summary>
        internal bool isBusy()
        {
            return _busyFlag != 0;
        }
    }

}
