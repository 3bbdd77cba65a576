using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using DorneTo;
using DorneTo.TRX_CONFIG;
using Xunit;
using static DorneToStart;

/// <summary>
/// The main window Form1_RIG: the SetFrequency dialog, its settings across a restart, and the
/// camera's UP/DOWN and the keyboard shortcuts with the rig on Hamlib's dummy rig (Debian's rigctld,
/// started here on a free port).
/// </summary>
public class MainWindowTests
{
    /// <summary>
    /// A fresh config with the first-run dialogs and the logbook window left out.
    /// </summary>
    static void Settings()
    {
        DorneToStart.FreshConfig();
        Config.WriteValue(Form1_RIG.sect, "aboutMain2", false);
        Config.WriteValue(Form1_RIG.sect, "disableSplashScreen", true);
        Config.WriteValue(Form1_RIG.sect, "logWithMyWindow", false);
    }

    static string Rigctld(int port, string command)
    {
        using (var c = new TcpClient("127.0.0.1", port))
        {
            var s = c.GetStream();
            byte[] b = Encoding.ASCII.GetBytes(command + "\n");
            s.Write(b, 0, b.Length);
            return new StreamReader(s).ReadLine();
        }
    }

    [Fact]
    public void SetFrequencyTakesKilohertzAndGivesHertz()
    {
        DorneToStart.Once();
        using (var d = new SetFrequency(null, 14074000, true, false))
        {
            d.Show();
            Application.DoEvents();
            TextBox box = DorneToStart.Find<TextBox>(d, "textBoxFrequency");
            Assert.Equal("14074.000", box.Text);
            box.Text = "7 074,5";
            DorneToStart.Find<XButton>(d, "buttonOK").PerformClick();
            Assert.Equal(DialogResult.OK, d.DialogResult);
            Assert.Equal(7074500, d.frequency);
        }
    }

    [Fact]
    public void SetFrequencyRefusesWhatIsNoFrequency()
    {
        long v;
        Assert.False(SetFrequency.tryParse("14o74", true, false, false, 0, 0, out v));
        Assert.False(SetFrequency.tryParse("", true, false, false, 0, 0, out v));
        Assert.False(SetFrequency.tryParse("14074.0005", true, false, false, 0, 0, out v));
        Assert.False(SetFrequency.tryParse("1000000000", true, false, false, 0, 0, out v));
        Assert.False(SetFrequency.tryParse("-5", true, false, false, 0, 0, out v));
        // A split offset may be negative.
        Assert.True(SetFrequency.tryParse("-5", true, true, false, 0, 0, out v));
        Assert.Equal(-5000, v);
    }

    [Fact]
    public void WindowSettingsAreKeptAcrossARestart()
    {
        Settings();
        var f = new Form1_RIG();
        f.Show();
        Assert.True(WaitFor(() => Get<System.Windows.Forms.Timer>(f, "timerStartAndNTP").Enabled, 10000));
        Call(f, "scale75ToolStripMenuItem_Click", null, EventArgs.Empty);
        Get<ToolStripMenuItem>(f, "alwaysOnTopToolStripMenuItem").Checked = true;
        Get<ToolStripMenuItem>(f, "runNTPTimeSyncOnStartToolStripMenuItem").Checked = true;
        Call(f, "runInBackgroundSyncEvereyHourToolStripMenuItem_Click", null, EventArgs.Empty);
        f.Close();
        f.Dispose();

        Config.Open();
        var g = new Form1_RIG();
        g.Show();
        try
        {
            Assert.True(WaitFor(() => Get<System.Windows.Forms.Timer>(g, "timerStartAndNTP").Enabled, 10000));
            Assert.True(Get<ToolStripMenuItem>(g, "scale70ToolStripMenuItem").Checked);
            Assert.True(Get<ToolStripMenuItem>(g, "alwaysOnTopToolStripMenuItem").Checked);
            Assert.True(Get<ToolStripMenuItem>(g, "runInBackgroundSyncEvereyHourToolStripMenuItem").Checked);
            Assert.Equal(2, g.NTPOption);
        }
        finally
        {
            g.Close();
            g.Dispose();
        }
    }

    /// <summary>
    /// Runs body with the main window on Hamlib's dummy rig (rigctld on a free port, with PTT), once
    /// the window shows the rig's 145 MHz; settings writes the test's own settings before the start.
    /// </summary>
    static void OnRigctld(Action settings, Action<Form1_RIG, int> body)
    {
        int rigPort = FreePort();
        using (var rigctld = Process.Start(new ProcessStartInfo("rigctld", "-m 1 -P RIG -T 127.0.0.1 -t " + rigPort) { UseShellExecute = false }))
        {
            Form1_RIG f = null;
            try
            {
                Settings();
                Config.WriteValue("HAMLIB_CLIENT", "clientPort", rigPort.ToString());
                new RIGsController { currentRigController = RIG_CONTROLLER.HAMLIB }.SAVE();
                settings();
                f = new Form1_RIG();
                f.Show();
                Assert.True(WaitFor(() => f.frequency == 145000000, 10000), f.frequency.ToString());
                body(f, rigPort);
            }
            finally
            {
                if (f != null) { f.Close(); f.Dispose(); }
                rigctld.Kill();
            }
        }
    }

    [Fact]
    public void CameraUpAndDownMoveTheRigByOneKilohertz()
    {
        int udpPort;
        using (var u = new UdpClient(0)) udpPort = ((IPEndPoint)u.Client.LocalEndPoint).Port;
        OnRigctld(() =>
        {
            // The camera module starts with the window: its UDP server listens on this port.
            Config.WriteValue(Form1_RIG.sect, "runCameraModule", true);
            Config.WriteValue(Form1_RIG.sect, "UDP_PORT", udpPort);
        }, (f, rigPort) =>
        {
            using (var camera = new UdpClient())
            {
                camera.Send(Encoding.ASCII.GetBytes("UP"), 2, "127.0.0.1", udpPort);
                Assert.True(WaitFor(() => Rigctld(rigPort, "f") == "145001000", 10000));
                camera.Send(Encoding.ASCII.GetBytes("DOWN"), 4, "127.0.0.1", udpPort);
                camera.Send(Encoding.ASCII.GetBytes("DOWN"), 4, "127.0.0.1", udpPort);
                Assert.True(WaitFor(() => Rigctld(rigPort, "f") == "144999000", 10000));
            }
        });
    }

    /// <summary>
    /// With the Hamlib controller the TX key of MENU > Keyboard keys rigctld's PTT while it is
    /// held, and Ctrl+Up tunes 1 kHz up.
    /// </summary>
    [Fact]
    public void KeyboardShortcutsReachRigctld()
    {
        OnRigctld(() =>
        {
            Config.WriteValue(DorneTo.KEYBOARD.KeyboardShortCut.sect, "enabled", true);
            Config.WriteValue(DorneTo.KEYBOARD.KeyboardShortCut.sect, "key", (int)Keys.F9);
            Config.WriteValue(DorneTo.KEYBOARD.KeyboardShortCut.sect, "ctrl", true);
        }, (f, rigPort) =>
        {
            Call(f, "Form1_KeyDown", f, new KeyEventArgs(Keys.Control | Keys.F9));
            Assert.True(WaitFor(() => Rigctld(rigPort, "t") == "1", 10000));
            Call(f, "Form1_KeyUp", f, new KeyEventArgs(Keys.Control | Keys.F9));
            Assert.True(WaitFor(() => Rigctld(rigPort, "t") == "0", 10000));
            // With the logbook as the main window, a stop still ends the TX time limit.
            f.logIsMainWindow = true;
            f.startTX();
            f.stopTX();
            Assert.False(Get<Timer>(f, "timerStopTx").Enabled);
            f.logIsMainWindow = false;
            Call(f, "Form1_KeyDown", f, new KeyEventArgs(Keys.Control | Keys.Up));
            Assert.True(WaitFor(() => Rigctld(rigPort, "f") == "145001000", 10000));
        });
    }
}
