using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using InternetTimeAsyncNet472;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A small NTP server on 127.0.0.1:123 whose clock runs Ahead seconds fast: each reply carries
/// now + Ahead as its transmit time, so that offset can only come from its answer.
/// </summary>
public sealed class LocalNtpServer : IDisposable
{
    public const double Ahead = 12.5;
    /// <summary>
    /// Binding port 123 needs root rights on Linux, since it is below 1024.
    /// </summary>
    readonly UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 123));

    public LocalNtpServer()
    {
        new Thread(() =>
        {
            try
            {
                while (true)
                {
                    IPEndPoint from = null;
                    // The request's content is ignored; any datagram gets one reply.
                    udp.Receive(ref from);
                    // Seconds since 1900 times 2^32 give the 32.32 fixed-point NTP time, e.g. a
                    // fraction of 0.5 s becomes 0x80000000.
                    var ntp = (ulong)((DateTime.UtcNow.AddSeconds(Ahead) - new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds * 4294967296.0);
                    byte[] reply = new byte[48];
                    reply[0] = 0x24; // version 4, mode 4 (server)
                    // Bytes 40 to 47 are the transmit timestamp, big-endian; all other fields stay
                    // zero.
                    for (int i = 0; i < 8; i++) reply[40 + i] = (byte)(ntp >> (56 - 8 * i));
                    udp.Send(reply, reply.Length, from);
                }
            }
            catch (Exception) { } // the socket was closed
        }) { IsBackground = true }.Start();
    }

    public void Dispose()
    {
        // Closing makes Receive throw, which ends the thread.
        udp.Close();
    }
}

public static class NtpTests
{
    public static async Task<NtpResultEventArgs> Sync()
    {
        NtpResultEventArgs result = null;
        // These texts come back in Info, e.g. "no reply" when nothing answers.
        NtpSync ntp = new NtpSync("no reply", "set failed ", "ok");
        ntp.OnEnd += (s, e) => result = e;
        await ntp.SyncAsync("127.0.0.1", 2000, false);
        return result;
    }

    static string Exe => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SET_NTP_TIME.exe");
    static string LogDir => Path.Combine(Path.GetDirectoryName(Exe), "LOGS", "LOG_SET_NTP_TIME");

    /// <summary>
    /// Starts the program with the switch against the local server, waits until its log holds the
    /// line, runs the checks and ends the program if it still runs.
    /// </summary>
    public static void Run(string arg, string waitFor, Action<Process> check)
    {
        string cfg = Path.Combine(Path.GetDirectoryName(Exe), "CONFIGS");
        Directory.CreateDirectory(cfg);
        File.WriteAllText(Path.Combine(cfg, "Config_SET_NTP_TIME.ini"), "[NTP]\nserver=127.0.0.1\nsetSystemTime=False\n");
        // Old logs are removed so the wait cannot succeed on a line from an earlier run.
        if (Directory.Exists(LogDir)) Directory.Delete(LogDir, true);
        using (Process p = Process.Start(new ProcessStartInfo("mono", "\"" + Exe + "\" " + arg) { UseShellExecute = false }))
        {
            try
            {
                // Up to 300 × 100 ms = 30 s; the checks run even if the line never appears.
                for (int i = 0; i < 300 && !Log().Contains(waitFor); i++) Thread.Sleep(100);
                check(p);
            }
            finally
            {
                // Runs even when a check fails, so the program is never left running.
                if (!p.HasExited) p.Kill();
            }
        }
    }

    /// <summary>
    /// The offset that the program logged, in seconds.
    /// </summary>
    public static double LoggedOffset()
    {
        // The offset is logged with a sign and three decimals, e.g. "+12.500"; without that line
        // Parse gets "" and throws.
        return double.Parse(Regex.Match(Log(), @"OFFSET: ([+-]\d+\.\d{3}) s").Groups[1].Value, CultureInfo.InvariantCulture);
    }

    public static string Log()
    {
        return Directory.Exists(LogDir) ? string.Join("", Array.ConvertAll(Directory.GetFiles(LogDir), File.ReadAllText)) : "";
    }
}

public class LocalServerTests : IClassFixture<LocalNtpServer>
{
    [Fact]
    public void AutoSyncSyncsAndExits()
    {
        NtpTests.Run("/AUTO_SYNC", "PROGRAM END", p =>
        {
            Assert.True(p.WaitForExit(10000));
            Assert.Matches(@"NTP 127\.0\.0\.1: .* OFFSET: ", NtpTests.Log());
            // Accepts 12.0 to 12.55 s around Ahead.
            Assert.InRange(NtpTests.LoggedOffset(), LocalNtpServer.Ahead - 0.5, LocalNtpServer.Ahead + 0.05);
        });
    }

    [Fact]
    public void AutoClickSyncsAtStartAndStays()
    {
        NtpTests.Run("/AUTO_CLICK", "OFFSET:", p =>
        {
            Assert.InRange(NtpTests.LoggedOffset(), LocalNtpServer.Ahead - 0.5, LocalNtpServer.Ahead + 0.05);
            Assert.False(p.HasExited);
        });
    }

    [Fact]
    public void BackgroundSchedulesTheHourlySyncAndStays()
    {
        NtpTests.Run("/BACKGROUND", "SYNC EVERY 60 MIN", p =>
        {
            // Two seconds later the program must still run and must not have synced yet.
            Thread.Sleep(2000);
            Assert.False(p.HasExited);
            Assert.Contains("SYNC EVERY 60 MIN", NtpTests.Log());
            Assert.DoesNotContain("OFFSET:", NtpTests.Log());
        });
    }
}

public class NoServerTests
{
    [Fact]
    public async Task WithoutAServerTheNoReplyTextComes()
    {
        // No fixture here, and tests run one at a time, so nothing is bound to port 123.
        NtpResultEventArgs r = await NtpTests.Sync();
        Assert.False(r.Success);
        Assert.Equal("no reply", r.Info);
        Assert.Null(r.Offset);
    }
}
