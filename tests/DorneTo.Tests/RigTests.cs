using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DorneTo;
using DorneTo.RIG_CONTROLLERS.HAMLIB;
using DorneTo.TRX_CONFIG;
using DorneTo.TRX_CONFIG.HAMLIB;
using OmniRig;
using Xunit;
using static DorneToStart;

/// <summary>
/// Rig control: the rigctld client against Hamlib's dummy rig (Debian's rigctld, started here on
/// a free port), and the main window on the OmniRig stand-in of stubs/OmniRig.
/// </summary>
public class RigTests
{
    static HamlibRigX Hamlib(int port)
    {
        DorneToStart.FreshConfig();
        Config.WriteValue("HAMLIB_CLIENT", "clientPort", port.ToString());
        return new HamlibRigX(new HamLibCLientConfig());
    }

    [Fact]
    public void HamlibRigXSetsAndReadsBackThroughRigctld()
    {
        int port = FreePort();
        using (var rigctld = Process.Start(new ProcessStartInfo("rigctld", "-m 1 -P RIG -T 127.0.0.1 -t " + port) { UseShellExecute = false }))
        {
            try
            {
                Thread.Sleep(500);
                HamlibRigX rig = Hamlib(port);
                Assert.True(WaitFor(() => rig.Client.ConnectionStatus == HamlibConnectionStatus.CONNECTED && rig.Freq > 0));
                rig.Freq = 2400000000;
                rig.Mode = RigParamX.PM_DIG_U;
                rig.Tx = RigParamX.PM_TX;
                Assert.True(WaitFor(() => rig.Freq == 2400000000 && rig.Mode == RigParamX.PM_DIG_U && rig.Tx == RigParamX.PM_TX),
                    rig.Freq + " " + rig.Mode + " " + rig.Tx);

                rig.Tx = RigParamX.PM_RX;
                rig.SetSplitMode(14074000, 14079000);
                Assert.True(WaitFor(() => rig.Freq == 14074000 && rig.Tx == RigParamX.PM_RX && rig.Client.GetSplit().Result == true));
                // The split TX frequency read back is not taken as the active VFO A's.
                long wrong = 0;
                rig.Client.OnVfoAChanged += v => { if (v == 14079000) wrong = v; };
                Assert.Equal(14079000, rig.Client.GetSplitTxFrequency().Result);
                Thread.Sleep(200);
                Assert.Equal(0, wrong);
                // Disposing the client closes the connection as ShutdownAsync does.
                rig.Client.Dispose();
                Assert.True(WaitFor(() => rig.Client.ConnectionStatus == HamlibConnectionStatus.DISCONNECTED));
            }
            finally { rigctld.Kill(); }
        }
    }

    [Fact]
    public void HamlibRigXWithoutRigctldReportsTheFailedConnect()
    {
        HamlibRigX rig = Hamlib(FreePort());
        Assert.True(WaitFor(() => rig.LastError.Contains("ConnectWithRetry")));
        Assert.NotEqual(HamlibConnectionStatus.CONNECTED, rig.Client.ConnectionStatus);
        Assert.Equal(RigStatusX.ST_NOTRESPONDING, rig.Status);
        rig.Client.ShutdownAsync().Wait();
    }

    static string standIn;

    /// <summary>
    /// The main window on the OmniRig stand-in, with this model as Rig 1, once it has started the rig.
    /// </summary>
    static Form1_RIG MainWindow(TRXModels model)
    {
        DorneToStart.FreshConfig();
        // A folder of its own: the engines of earlier windows still watch theirs.
        standIn = Path.Combine(Path.GetTempPath(), "RigTests_OmniRig_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(standIn);
        File.WriteAllText(Path.Combine(standIn, "OmniRig.ini"), "[RIG1]\nRigType=" + model + "\n");
        Environment.SetEnvironmentVariable("OMNIRIG_DIR", standIn);
        Config.WriteValue(Form1_RIG.sect, "aboutMain2", false);
        Config.WriteValue(Form1_RIG.sect, "disableSplashScreen", true);
        Config.WriteValue(Form1_RIG.sect, "logWithMyWindow", false);
        new RIGsController { currentRigController = RIG_CONTROLLER.OMNIRIG }.SAVE();
        TRX_OMNIRIG._TRXmodelRig1 = model;
        TRX_OMNIRIG.currentRig = TRXRig.RIG1;
        var f = new Form1_RIG();
        f.Show();
        // xunit runs the tests on changing threads, and Mono's WinForms context posts to the
        // thread that used it first: the window's awaits come back through the window instead.
        SynchronizationContext.SetSynchronizationContext(new WindowContext(f));
        Assert.True(WaitFor(() => f.currentRig != null && f.currentRig.Status == RigStatusX.ST_ONLINE && f.yaesu != null));
        return f;
    }

    sealed class WindowContext : SynchronizationContext
    {
        readonly Control window;
        public WindowContext(Control window) { this.window = window; }
        public override void Post(SendOrPostCallback d, object state) { window.BeginInvoke(d, state); }
        public override void Send(SendOrPostCallback d, object state) { window.Invoke(d, state); }
    }

    static void Close(Form1_RIG f)
    {
        f.Close();
        f.Dispose();
        try { Directory.Delete(standIn, true); } catch (IOException) { }
    }

    /// <summary>
    /// Runs a handler that asks with FormAsk and answers it with the given choice.
    /// </summary>
    static void Choose(Form1_RIG f, string handler, int choice)
    {
        var t = new System.Windows.Forms.Timer { Interval = 50 };
        t.Tick += (s, e) =>
        {
            FormAsk ask = Application.OpenForms.OfType<FormAsk>().FirstOrDefault();
            if (ask == null) return;
            t.Stop();
            ((XButton)ask.Controls.Find("buttonAsk" + choice, true).Single()).PerformClick();
        };
        t.Start();
        Call(f, handler, null, EventArgs.Empty);
        t.Dispose();
    }

    static string[] Sent(int rig)
    {
        return File.ReadAllLines(Path.Combine(standIn, "Rig" + rig + "_sent.txt"));
    }

    [Fact]
    public void WriteFrequencyClampsToTheDisplayRange()
    {
        Form1_RIG f = MainWindow(TRXModels.FT_991A);
        try
        {
            f.frequency = 5;
            Call(f, "writeFrequency");
            Assert.Equal(1000, f.currentRig.FreqA);
            f.frequency = 5000000000000;
            Call(f, "writeFrequency");
            Assert.Equal(999999999999, f.currentRig.FreqA);
            // Below 1 Hz nothing is written.
            f.frequency = 0;
            Call(f, "writeFrequency");
            Assert.Equal(999999999999, f.currentRig.FreqA);
        }
        finally { Close(f); }
    }

    [Fact]
    public void BandMenuTunesTheBandsFrequency()
    {
        Form1_RIG f = MainWindow(TRXModels.FT_991A);
        try
        {
            Choose(f, "buttonBand_Click", 15);
            Assert.Equal(1290000000, f.currentRig.FreqA);
            Choose(f, "buttonBand_Click", 1);
            Assert.Equal(1850000, f.currentRig.FreqA);
            // A spot with no mode is tuned in its band plan's mode: 3600.5 kHz is above the CW part.
            Assert.Equal("PM_SSB_L", f.updateFrequency("3600.5", ""));
        }
        finally { Close(f); }
    }

    [Fact]
    public void RetryAfterAFailedOmniRigStartTunesAgain()
    {
        Form1_RIG f = MainWindow(TRXModels.FT_991A);
        string folder = standIn, file = standIn + ".file";
        try
        {
            // The stand-in can't make its folder where a file stands, so this start fails.
            Config.WriteValue(Form1_RIG.sect, "ignoreBigError", true);
            File.WriteAllText(file, "");
            Environment.SetEnvironmentVariable("OMNIRIG_DIR", file);
            Call(f, "initializeRIG", false);
            Assert.True(WaitFor(() => f.rigController.initializeError && f.currentRig == null));

            Environment.SetEnvironmentVariable("OMNIRIG_DIR", folder);
            Call(f, "timerRetry_Tick", null, EventArgs.Empty);
            Assert.True(WaitFor(() => f.currentRig != null && f.frequency == 14200000));
            Call(f, "button500_Click", null, EventArgs.Empty);
            Assert.Equal(14200500, f.currentRig.FreqA);
            Assert.True(Get<Panel>(f, "panelFrequency").Enabled);
        }
        finally { File.Delete(file); Close(f); }
    }

    [Fact]
    public void TransponderOffsetAndDopplerStepReachTheRig()
    {
        Form1_RIG f = MainWindow(TRXModels.FT_991A);
        try
        {
            Get<ToolStripMenuItem>(f, "workWithTransponderToolStripMenuItem").Checked = true;
            f.GetType().GetField("transponderOffset", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, 1000000L);
            f.frequency = 145000000;
            Call(f, "writeFrequency");
            Assert.Equal(144000000, f.currentRig.FreqA);

            f.timerDopplerCallback(-100);
            Assert.Equal(143999900, f.currentRig.FreqA);
            Call(f, "updateTRXValues", true);
            Assert.Equal(144999900, f.frequency);
        }
        finally { Close(f); }
    }

    [Fact]
    public void RepliesRaisedThroughCustomReplyUpdateThePanels()
    {
        Form1_RIG f = MainWindow(TRXModels.FT_991A);
        try
        {
            // Yaesu text CAT and an Icom CI-V frame (preamp 1), as the rig would answer.
            File.WriteAllText(Path.Combine(standIn, "Rig1_reply.txt"), "PC050;\nFEFEE094160201FD\n");
            XButton power = Get<XButton>(f, "buttonYaesuPOWER"), preamp = Get<XButton>(f, "buttonIcomP_AMP");
            Assert.True(WaitFor(() => power.TextSmall == "50 W" && preamp.TextSmall == "P.AMP 1"), power.TextSmall + " " + preamp.TextSmall);
            Assert.Equal("50", f.TRXpower);
        }
        finally { Close(f); }
    }

    [Fact]
    public void YaesuPanelButtonSendsItsCatText()
    {
        Form1_RIG f = MainWindow(TRXModels.FT_991A);
        try
        {
            Choose(f, "buttonYaesuATT_Click", 2);
            Assert.Equal("RA02;", Sent(1).Last());
            Assert.Equal("12dB", Get<XButton>(f, "buttonYaesuATT").TextSmall);
        }
        finally { Close(f); }
    }

    [Fact]
    public void TrxConfigKeepsControllerAndModelsAndGivesAnIcomItsAddress()
    {
        Form1_RIG f = MainWindow(TRXModels.FT_991A);
        try
        {
            using (var config = new FormTRXConfig(f))
            {
                config.Show();
                DorneToStart.Find<RadioButton>(config, "radioHamlib").Checked = true;
                DorneToStart.Find<ComboBox>(config, "comboModel2").SelectedItem = TRXModels.IC_7300;
                DorneToStart.Find<XButton>(config, "buttonOK").PerformClick();
                Assert.Equal(DialogResult.OK, config.DialogResult);
                Assert.True(config.controllerChanged);
            }
        }
        finally { Close(f); }

        Config.Open();
        Assert.Equal(RIG_CONTROLLER.HAMLIB, new RIGsController().currentRigController);
        TRX_OMNIRIG._TRXmodelRig2 = TRXModels.UNKNOWN;
        TRX_OMNIRIG.LOAD();
        Assert.Equal(TRXModels.FT_991A, TRX_OMNIRIG._TRXmodelRig1);
        Assert.Equal(TRXModels.IC_7300, TRX_OMNIRIG._TRXmodelRig2);
        Assert.Equal("94", TRX_OMNIRIG._icomTRXAddresRig2);
    }
}
