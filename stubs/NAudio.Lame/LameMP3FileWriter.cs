// Stand-in for the NAudio.Lame package (not served here): the members that DorneTo's AudioRecorder
// calls. LameMP3FileWriter encodes 16-bit PCM to an MP3 file for real through LAME, Debian's
// libmp3lame0 (libmp3lame.so.0), and writes the LAME/Xing tag frame when it is disposed.
using System;
using System.IO;
using System.Runtime.InteropServices;
using NAudio.Wave;

namespace NAudio.Lame
{
    /// <summary>LAME presets; the ABR values are the average bit rate in kbit/s, as in lame.h.</summary>
    public enum LAMEPreset
    {
        ABR_96 = 96,
    }

    /// <summary>ID3 tag contents; DorneTo writes no tag.</summary>
    public class ID3TagData
    {
    }

    public class LameMP3FileWriter : IDisposable
    {
        const string lib = "libmp3lame.so.0";
        [DllImport(lib)] static extern IntPtr lame_init();
        [DllImport(lib)] static extern int lame_set_in_samplerate(IntPtr gfp, int rate);
        [DllImport(lib)] static extern int lame_set_num_channels(IntPtr gfp, int channels);
        [DllImport(lib)] static extern int lame_set_preset(IntPtr gfp, int preset);
        [DllImport(lib)] static extern int lame_init_params(IntPtr gfp);
        [DllImport(lib)] static extern int lame_encode_buffer(IntPtr gfp, short[] left, short[] right, int samples, byte[] mp3, int size);
        [DllImport(lib)] static extern int lame_encode_buffer_interleaved(IntPtr gfp, short[] pcm, int samples, byte[] mp3, int size);
        [DllImport(lib)] static extern int lame_encode_flush(IntPtr gfp, byte[] mp3, int size);
        [DllImport(lib)] static extern UIntPtr lame_get_lametag_frame(IntPtr gfp, byte[] buffer, UIntPtr size);
        [DllImport(lib)] static extern int lame_close(IntPtr gfp);

        private readonly FileStream file;
        private readonly int channels;
        private IntPtr gfp;
        private byte[] carry = new byte[0];
        private byte[] mp3 = new byte[8192];

        public LameMP3FileWriter(string outFileName, WaveFormat format, LAMEPreset quality, ID3TagData id3)
        {
            if (format.Encoding != WaveFormatEncoding.Pcm || format.BitsPerSample != 16 || format.Channels < 1 || format.Channels > 2)
                throw new ArgumentException("Only 16-bit PCM, mono or stereo, can be encoded", nameof(format));
            channels = format.Channels;
            gfp = lame_init();
            if (gfp == IntPtr.Zero) throw new InvalidOperationException("lame_init failed");
            lame_set_in_samplerate(gfp, format.SampleRate);
            lame_set_num_channels(gfp, channels);
            lame_set_preset(gfp, (int)quality);
            if (lame_init_params(gfp) < 0)
            {
                lame_close(gfp);
                gfp = IntPtr.Zero;
                throw new InvalidOperationException("lame_init_params failed");
            }
            file = new FileStream(outFileName, FileMode.Create, FileAccess.Write);
        }

        /// <summary>Encodes count bytes of PCM; a part of a sample frame waits for the next call.</summary>
        public void Write(byte[] buffer, int offset, int count)
        {
            if (gfp == IntPtr.Zero) throw new ObjectDisposedException(nameof(LameMP3FileWriter));
            byte[] data = new byte[carry.Length + count];
            Buffer.BlockCopy(carry, 0, data, 0, carry.Length);
            Buffer.BlockCopy(buffer, offset, data, carry.Length, count);
            int frames = data.Length / (2 * channels);
            int used = frames * 2 * channels;
            carry = new byte[data.Length - used];
            Buffer.BlockCopy(data, used, carry, 0, carry.Length);
            if (frames == 0) return;

            short[] pcm = new short[frames * channels];
            Buffer.BlockCopy(data, 0, pcm, 0, used);
            int size = frames * 5 / 4 + 7200;
            if (mp3.Length < size) mp3 = new byte[size];
            int n = channels == 1
                ? lame_encode_buffer(gfp, pcm, pcm, frames, mp3, mp3.Length)
                : lame_encode_buffer_interleaved(gfp, pcm, frames, mp3, mp3.Length);
            if (n < 0) throw new IOException("lame_encode_buffer failed: " + n);
            file.Write(mp3, 0, n);
        }

        public void Dispose()
        {
            if (gfp == IntPtr.Zero) return;
            try
            {
                int n = lame_encode_flush(gfp, mp3, mp3.Length);
                if (n > 0) file.Write(mp3, 0, n);
                // The first frame of the file was left for the tag that tells players the length.
                int tag = (int)lame_get_lametag_frame(gfp, mp3, (UIntPtr)mp3.Length);
                if (tag > 0 && tag <= mp3.Length)
                {
                    file.Seek(0, SeekOrigin.Begin);
                    file.Write(mp3, 0, tag);
                }
            }
            finally
            {
                lame_close(gfp);
                gfp = IntPtr.Zero;
                file.Dispose();
            }
        }
    }
}
