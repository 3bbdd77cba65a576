using NAudio.Wave;

using System;

/// <summary>
/// Mono float sample provider fed from a single-producer, single-consumer ring.
/// GenerateWaveInBuffer writes ahead of playback, and Read drains the ring on the audio thread.
/// </summary>
public class SidetoneGenerator : ISampleProvider
{
    private readonly int _sampleRate;
    private readonly int _ringSize;      // <- user-specified buffer in samples
    private readonly float[] _ring;
    private int _writePos = 0;
    private int _readPos = 0;

    private double _phase = 0.0;
    private double _phaseInc;

    private float _gain = 0f;
    private float _targetGain = 0f;

    private double _sampleAcc = 0.0;

    private float _attackStep;
    private float _releaseStep;
    private float _envelopeMs = 2.0f;

    public float EnvelopeMs
    {
        get => _envelopeMs;
        set
        {
            _envelopeMs = value;
            RecalcEnvelope();
        }
    }

    private volatile bool _endRequested = false;

    public void EndTransmission()
    {
        _endRequested = true;
        _targetGain = 0f;
    }

    private int _primedThreshold;
    private volatile bool _primed = false;
    private volatile bool _everPrimed = false;

    private float _frequency = 700f;

    public float Volume { get; set; } = 0.25f;

    public float Frequency
    {
        get => _frequency;
        set
        {
            _frequency = value;
            _phaseInc = 2.0 * Math.PI * _frequency / _sampleRate;
        }
    }

    public WaveFormat WaveFormat { get; }

    // ---- Constructor ----
    public SidetoneGenerator(int sampleRate, int sampleBufferMs)
    {
        _sampleRate = sampleRate;

        // convert ms -> samples
        _ringSize = (int)(sampleBufferMs * sampleRate / 1000.0) * 4; // 4x for PTT safety margin

        _ring = new float[_ringSize];
        Array.Clear(_ring, 0, _ring.Length);

        WaveFormat = WaveFormat.CreateIeeeFloatWaveFormat(sampleRate, 1);

        Frequency = _frequency;
        // Playback starts once a third of the ring is queued. With the 1920-sample ring above,
        // that is 640 samples, about 13 ms at 48000 Hz.
        _primedThreshold = _ringSize / 3; // allow partial prime for best cut-in responsiveness

        RecalcEnvelope();
    }


    /// <summary>
    /// Attack and release share one linear step per sample. Example: 2 ms at 48000 Hz is 96
    /// samples, so each step is about 0.0104. A zero or negative EnvelopeMs jumps the gain straight
    /// to its target.
    /// </summary>
    private void RecalcEnvelope()
    {
        // Attack/release step (per sample)
        if (EnvelopeMs <= 0.0f)
        {
            _attackStep = _releaseStep = 1.0f; // instantaneous
        }
        else
        {
            // Step size so it reaches 1.0 after EnvelopeMs
            float riseSamples = _sampleRate * (EnvelopeMs / 1000.0f);
            _attackStep = 1.0f / riseSamples;
            _releaseStep = _attackStep;
        }
    }
    

    public void ResetForNewTransmission()
    {
        _gain = 0f;
        _targetGain = 0f;
        _phase = 0.0;
        _sampleAcc = 0.0;

        // Drain any residual samples instead of clearing (avoids WASAPI glitch)
        _readPos = _writePos; // mark "buffer empty" without Array.Clear()

        _primed = false;
        _everPrimed = false;
    }

    /// <summary>
    /// Unlike ResetForNewTransmission, this rewinds both indices to zero and also clears
    /// _endRequested and the primed state. _everPrimed is kept.
    /// </summary>
    public void HardReset()
    {
        _gain = 0f;
        _targetGain = 0f;
        _phase = 0.0;
        _sampleAcc = 0.0;
        _readPos = 0;
        _writePos = 0;
        _primed = false;
        _endRequested = false;
    }

    /// <summary>
    /// Appends durationMs of tone or silence at the current gain target. Fractional samples carry
    /// over in _sampleAcc: 1 ms at 44100 Hz adds 44.1 samples, so ten calls write 441 samples in
    /// all.
    /// </summary>
    public void GenerateWaveInBuffer(double durationMs, bool toneOn)
    {
        double durationInSamples;
        float volume = toneOn ? 1.0f : 0.0f;

        // The phase restarts at zero only when starting from full silence. A key-down arriving
        // during a release keeps the sine continuous.
        if (_targetGain == 0f && volume > 0f && _gain == 0f)
        {
            _phase = 0.0;
        }

        _targetGain = volume;

        durationInSamples = durationMs * _sampleRate / 1000.0;
        _sampleAcc += durationInSamples;

        int samples = (int)_sampleAcc;
        _sampleAcc -= samples;

        if (samples > 0)
        {
            float attackStep_AS = _attackStep;
            float releaseStep_AS = _releaseStep;

            // For elements shorter than the envelope, the step grows by the inverse ratio.
            // Example: a 1 ms element with a 2 ms envelope doubles the step, so the edge completes
            // within half the requested time.
            if (EnvelopeMs > 0f && durationMs < EnvelopeMs)
            {
                float scale = (float)(durationMs / EnvelopeMs);
                attackStep_AS *= scale;
                releaseStep_AS *= scale;
            }

            for (int i = 0; i < samples; i++)
            {
                if (_gain < _targetGain)
                    _gain = Math.Min(_gain + attackStep_AS, _targetGain);
                else if (_gain > _targetGain)
                    _gain = Math.Max(_gain - releaseStep_AS, _targetGain);

                float s_sample = (float)(Math.Sin(_phase) * _gain * Volume);

                int nextWrite_AS = (_writePos + 1) % _ringSize;

                // When the ring is full, the rest of this call is dropped. The fractional carry
                // has already been consumed, so those samples are lost for good.
                if (nextWrite_AS == _readPos) return; // Overrun

                _ring[_writePos] = s_sample;
                _writePos = nextWrite_AS;

                if (!_primed)
                {
                    // The count wraps modulo the ring size. With the write index at 5, the read
                    // index at 1900 and a 1920-sample ring, 25 samples are buffered.
                    int buffered = _writePos - _readPos;
                    if (buffered < 0) buffered += _ringSize;

                    if (buffered >= _primedThreshold)
                    {
                        _primed = true;
                        _everPrimed = true;
                    }
                }

                _phase += _phaseInc;
                // Wrapping keeps the phase small so double precision holds up over long tones.
                if (_phase >= 2.0 * Math.PI) _phase -= 2.0 * Math.PI;
            }
        }
    }

    // Latch: did the queue ever reach the playback threshold? Lets the PTT-release
    // path wait only for real transmissions (so padding/shortened DITS during the
    // key-to-data delay still plays out) and skip the wait when nothing was ever played,
    // so tune/idle key-up isn't delayed. Cleared by ResetForNewTransmission.
    public bool WasEverPrimed => _everPrimed;

    // Force playback to begin when capturing. The generator normally primes only once
    // it has buffered play-ahead; when there is already ample buffered audio,
    // enter the read stream immediately.
    public void ForcePrime()
    {
        _primed = true;
        _everPrimed = true;
    }

    public int BufferedSamples
    {
        get
        {
            int available = _writePos - _readPos;
            if (available < 0) available += _ringSize;
            return available;
        }
    }
    /// <summary>
    /// Always returns count, even when nothing is queued, so the output device keeps running and
    /// plays silence.
    /// </summary>
    public int Read(float[] buffer, int offset, int count)
    {
        // All end-of-transmission logic in one place, before priming check
        if (_endRequested && _readPos == _writePos)
        {
            _primed = false;
            _endRequested = false;
            _gain = 0f;
            Array.Clear(_ring, 0, _ring.Length);
        }

        // Before priming, the ring is left untouched and filled with silence, so play-ahead can
        // build up.
        if (!_primed)
        {
            Array.Clear(buffer, offset, count);
            return count;
        }

        for (int i = 0; i < count; i++)
        {
            if (_readPos != _writePos)
            {
                buffer[offset + i] = _ring[_readPos];
                _readPos = (_readPos + 1) % _ringSize;
            }
            else
            {
                buffer[offset + i] = 0f;
            }
        }

        return count;
    }

    /// <summary>
    /// Drops queued audio and silences the envelope. The primed flags stay as they are.
    /// </summary>
    public void ClearBuffer()
    {
        _readPos = _writePos;
        _gain = 0f;
        _targetGain = 0f;
    }
}
