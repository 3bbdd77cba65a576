using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using InternetTimeAsyncNet472;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Debian's chronyd serving its own clock on 127.0.0.1:123 (-x: it leaves the system clock alone).
/// </summary>
public sealed class LocalNtpServer : IDisposable
{
    readonly string dir = Path.Combine(Path.GetTempPath(), "ntp_test_" + Guid.NewGuid().ToString("N"));
    readonly Process chronyd;

    public LocalNtpServer()
    {
        Directory.CreateDirectory(dir);
        string conf = Path.Combine(dir, "chrony.conf");
        File.WriteAllText(conf, "allow 127.0.0.1\nbindaddress 127.0.0.1\nlocal stratum 10\ncmdport 0\npidfile " + Path.Combine(dir, "chronyd.pid") + "\n");
        chronyd = Process.Start(new ProcessStartInfo("chronyd", "-x -d -u root -f " + conf) { UseShellExecute = false });
        for (int i = 0; i < 50 && NtpTests.Sync().Result.Offset == null; i++) Thread.Sleep(100);
    }

    public void Dispose()
    {
        chronyd.Kill();
        chronyd.WaitForExit();
        Directory.Delete(dir, true);
    }
}

public static class NtpTests
{
    public static async Task<NtpResultEventArgs> Sync()
    {
        NtpResultEventArgs result = null;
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
        if (Directory.Exists(LogDir)) Directory.Delete(LogDir, true);
        using (Process p = Process.Start(new ProcessStartInfo("mono", "\"" + Exe + "\" " + arg) { UseShellExecute = false }))
        {
            try
            {
                for (int i = 0; i < 300 && !Log().Contains(waitFor); i++) Thread.Sleep(100);
                check(p);
            }
            finally
            {
                if (!p.HasExited) p.Kill();
            }
        }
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
            Assert.Matches(@"NTP 127\.0\.0\.1: .* OFFSET: [+-]\d+\.\d{3} s", NtpTests.Log());
        });
    }

    [Fact]
    public void AutoClickSyncsAtStartAndStays()
    {
        NtpTests.Run("/AUTO_CLICK", "OFFSET:", p =>
        {
            Assert.Matches(@"OFFSET: [+-]\d+\.\d{3} s", NtpTests.Log());
            Assert.False(p.HasExited);
        });
    }

    [Fact]
    public void BackgroundSchedulesTheHourlySyncAndStays()
    {
        NtpTests.Run("/BACKGROUND", "SYNC EVERY 60 MIN", p =>
        {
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
        NtpResultEventArgs r = await NtpTests.Sync();
        Assert.False(r.Success);
        Assert.Equal("no reply", r.Info);
        Assert.Null(r.Offset);
    }
}
