using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DorneTo.LOGBOOK;
using DorneTo.LOGBOOK.CW;
using LOGBOOK;
using NAudio.Lame;
using NAudio.Wave;
using Xunit;
using static DorneToStart;

/// <summary>
/// The CW keyer on a socat pty pair (the test host runs with the stubs/ptyserial.c preload, which
/// writes each DTR/RTS change to PTYSERIAL_LINES) and the QSO recorder of the logbook.
/// </summary>
public class CwAudioTests
{
    /// <summary>A pty pair; the keyer's port is its end A, set in the keyer's settings.</summary>
    sealed class Pty : IDisposable
    {
        readonly Process socat;
        readonly string dir;
        public readonly string Lines;

        public Pty(string message)
        {
            dir = Path.Combine(Path.GetTempPath(), "cwtest" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string a = Path.Combine(dir, "ttyA");
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + a + " pty,raw,echo=0,link=" + Path.Combine(dir, "ttyB")) { UseShellExecute = false });
            for (int i = 0; i < 50 && !File.Exists(a); i++) Thread.Sleep(100);
            Lines = Path.Combine(dir, "lines.txt");
            Environment.SetEnvironmentVariable("PTYSERIAL_LINES", Lines);

            DorneToStart.FreshConfig();
            Config.WriteValue(FormCW.sect, "KEY", "DTR");
            Config.WriteValue(FormCW.sect, "PTT", "RTS");
            Config.WriteValue(FormCW.sect, "WPM", 20);
            Config.WriteValue(FormCW.sect, "gapHumanPermille", 0);
            Config.WriteValue(FormCW.sect, "MSG1", message);
            CydeVo.SerialPortCFG.ReadCFG(FormCW.portSection);
            CydeVo.SerialPortCFG.Port = a;
            CydeVo.SerialPortCFG.WriteCFG(FormCW.portSection);
        }

        /// <summary>The line changes (ms from the first, DTR, RTS) once PTT has dropped.</summary>
        public List<(double ms, bool dtr, bool rts)> WaitForPttDown(int timeoutMs)
        {
            var sw = Stopwatch.StartNew();
            while (true)
            {
                Application.DoEvents();
                var l = File.Exists(Lines) ? File.ReadAllLines(Lines) : new string[0];
                if ((l.Length > 1 && l.Last().EndsWith("RTS=0")) || sw.ElapsedMilliseconds > timeoutMs)
                {
                    var v = l.Select(x => x.Split(' ')).Select(x => (double.Parse(x[0], CultureInfo.InvariantCulture) * 1000, x[1] == "DTR=1", x[2] == "RTS=1")).ToList();
                    return v.Select(x => (x.Item1 - v[0].Item1, x.Item2, x.Item3)).ToList();
                }
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("PTYSERIAL_LINES", null);
            try { socat.Kill(); } catch { }
            socat.Dispose();
            Directory.Delete(dir, true);
        }
    }

    /// <summary>
    /// F1 sends "CQ TEST" at 20 wpm: PTT (RTS) goes up, KEY (DTR) gives the Morse elements with a
    /// 60 ms dot (dash and character gap three dots, word gap seven), then PTT drops.
    /// </summary>
    [Fact]
    public void KeyerSendsTheMorseOfTheMessageOnThePtyLines()
    {
        using (var pty = new Pty("CQ TEST"))
        using (var f = new FormCW(null, ""))
        {
            f.Show();
            Application.DoEvents();
            DorneToStart.Find<XButton>(f, "xButtonSend1").PerformClick();
            var l = pty.WaitForPttDown(10000);

            Assert.True(l.First().rts && !l.First().dtr, "PTT goes up first");
            Assert.True(!l.Last().rts && !l.Last().dtr, "PTT drops last");
            Assert.True(l.Skip(1).Take(l.Count - 2).All(x => x.rts), "PTT stays up while keying");
            string sent = "";
            for (int i = 1; i < l.Count - 1; i++)
            {
                double d = l[i + 1].ms - l[i].ms;
                double dots = Math.Round(d / 60);
                Assert.True(Math.Abs(d - dots * 60) < 20, "element or gap of " + d + " ms");
                if (l[i].dtr) sent += dots == 1 ? "." : dots == 3 ? "-" : "?";
                else sent += dots == 3 ? " " : dots == 7 ? " / " : "";
            }
            var morse = new Morse().morseCode;
            Assert.Equal(string.Join(" / ", "CQ TEST".Split(' ').Select(w => string.Join(" ", w.Select(c => morse[c])))), sent.Trim());
        }
    }

    /// <summary>
    /// Stop ends a long message at once: KEY and PTT drop long before its end.
    /// </summary>
    [Fact]
    public void StopEndsALongMessageEarly()
    {
        using (var pty = new Pty("PARIS PARIS PARIS PARIS PARIS"))
        using (var f = new FormCW(null, ""))
        {
            f.Show();
            Application.DoEvents();
            DorneToStart.Find<XButton>(f, "xButtonSend1").PerformClick();
            Thread.Sleep(700);
            DorneToStart.Find<XButton>(f, "xButtonStop").PerformClick();
            var l = pty.WaitForPttDown(3000);
            Assert.False(l.Last().rts || l.Last().dtr);
            Assert.InRange(l.Last().ms, 600, 1100);
        }
    }

    static void Set(object o, string name, object value)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            var p = t.GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (p != null) { p.SetValue(o, value); return; }
            var fi = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (fi != null) { fi.SetValue(o, value); return; }
        }
        throw new MissingMemberException(name);
    }

    static void LogBookWithRecorder(string name)
    {
        DorneToStart.FreshConfig();
        Config.WriteValue(LogBook.sect, "logBookName", name);
        string dir = Path.Combine(PROCKI.exePath, "LOGBOOKS", name);
        if (Directory.Exists(dir)) Directory.Delete(dir, true);
        Config.WriteValue(FormLOGS.recSect, "enabled", true);
        Config.WriteValue(FormLOGS.recSect, "onEnter", true);
        Config.WriteValue(FormLOGS.recSect, "device", "Microphone");
    }

    static void FillQso(FormLOGS f, string call)
    {
        Get<XText>(f, "textBoxMyCallSign").Text = "SP9ABC";
        Get<XText>(f, "textBoxCallSign").Text = call;
        Get<XText>(f, "textBoxFrequency").Text = "14 025";
        Get<Label>(f, "labelM1").Text = "CW";
        Get<XText>(f, "textBoxDateTime").Text = "2024-05-01 12:00:00";
    }

    /// <summary>
    /// With recording on, a recording runs until the QSO is saved: the MP3 is kept in RECORDS under
    /// the name made from the file name template, and the QSO names it. (Capture is absent here,
    /// so the recorder is put into its recording state with the writer that Record makes.)
    /// </summary>
    [Fact]
    public void SavingAQsoKeepsItsRecordingUnderTheQsoFileName()
    {
        LogBookWithRecorder("test_record");
        using (var f = new FormLOGS(null))
        {
            f.initRecorder();
            string tmp = Path.Combine(PROCKI.exePath, "RECORDS", "test_tmp.mp3");
            var w = new LameMP3FileWriter(tmp, new WaveFormat(22050, 1), LAMEPreset.ABR_96, null);
            w.Write(new byte[44100], 0, 44100);
            Set(f.recorder, "mp3Writer", w);
            Set(f.recorder, "currentFile", tmp);
            Set(f.recorder, "Status", RecorderStatus.Recording);

            FillQso(f, "DL1AB");
            f.saveToLogBook(4, false);

            string fn = f.book.log.Single().recordedAudioFile;
            Assert.Matches(@"^\d{8}_\d{6}_DL1AB_14025kHz$", fn);
            Assert.True(File.Exists(Path.Combine(PROCKI.exePath, "RECORDS", fn + ".mp3")));
            Assert.False(File.Exists(tmp));
            Assert.Equal(RecorderStatus.Buffering, f.recorder.Status);
            File.Delete(Path.Combine(PROCKI.exePath, "RECORDS", fn + ".mp3"));
        }
    }

    /// <summary>
    /// Here capture fails: Enter in the call sign starts the recorder, which ends in the Error
    /// status that the record button shows; the QSO is saved without a recording.
    /// </summary>
    [Fact]
    public void RecordingWithoutCaptureEndsInTheErrorStatus()
    {
        LogBookWithRecorder("test_record_error");
        using (var f = new FormLOGS(null))
        {
            f.initRecorder();
            FillQso(f, "DL1AB");
            Call(f, "goToNextTabControlOnEnter", Get<XText>(f, "textBoxCallSign"), new KeyEventArgs(Keys.Enter));
            Application.DoEvents();
            Assert.Equal(RecorderStatus.Error, f.recorder.Status);
            var tip = Get<ToolTip>(f, "toolTipSmall");
            var button = Get<Button>(f, "buttonRec");
            Assert.StartsWith("Status: Error", tip.GetToolTip(button));
            Assert.Equal("", f.book.log.Single().recordedAudioFile);
        }
    }

    /// <summary>
    /// With "PTT key pressed" chosen, the rig going to TX (StartTX) starts the QSO's recording
    /// for the call in the form; without it, TX records nothing.
    /// </summary>
    [Fact]
    public void TxStartsTheRecordingOnlyWhenSetToRecordOnPtt()
    {
        LogBookWithRecorder("test_record_ptt");
        Config.WriteValue(FormLOGS.recSect, "onEnter", false);
        using (var f = new FormLOGS(null))
        {
            f.initRecorder();
            FillQso(f, "DL1AB");
            f.StartTX();
            Assert.Equal("", Get<string>(f, "recordCallSign"));

            Config.WriteValue(FormLOGS.recSect, "onPTT", true);
            f.initRecorder();
            f.StartTX();
            Assert.Equal("DL1AB", Get<string>(f, "recordCallSign"));
        }
    }
}
