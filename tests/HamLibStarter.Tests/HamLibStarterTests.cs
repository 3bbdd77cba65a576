using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;
using DorneTo.TRX_CONFIG.HAMLIB;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class HamLibServerConfigTests
{
    static string NewDataFolder()
    {
        string d = Path.Combine(Path.GetTempPath(), "hamlibtest_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(d);
        return d;
    }

    [Fact]
    public void ParametersAreGeneratedFromTheSavedConfig()
    {
        var cfg = new HamLibServerConfig(NewDataFolder());
        cfg.rigModelID = "3073";
        cfg.connectionType = HamLibServerConfig.HamlibConnectionType.SERIAL;
        cfg.serialPort = HamLibServerConfig.normalizeParameter("com3 - USB Serial Port", true);
        cfg.baudRate = "19200";
        cfg.ICOMciv = "94";
        cfg.dataCarrier = "NONE";
        cfg.stopBits = "2";
        cfg.DTR = true;
        cfg.RTS = false;
        cfg.PTTPort = "";
        cfg.PTTMode = "CAT";
        cfg.serverUseDefaultIPAndPort = false;
        cfg.serverIP = "127.0.0.1";
        cfg.serverPort = "45320";
        cfg.SAVE();

        var loaded = new HamLibServerConfig(NewDataFolder());
        Assert.Equal("-m 3073 -r COM3 -s 19200 -c 94 -D NONE -C stop_bits=2 -C dtr_state=ON -P CAT -T 127.0.0.1 -t 45320",
            loaded.generateParameterString());

        // A network radio takes its address as the rig file; the default server address adds nothing.
        loaded.connectionType = HamLibServerConfig.HamlibConnectionType.NETWORK;
        loaded.radioNetConnectedIP = "192.168.1.20";
        loaded.radioNetConnectedPort = "50001";
        loaded.PTTPort = "COM4";
        loaded.serverUseDefaultIPAndPort = true;
        Assert.Equal("-m 3073 -r 192.168.1.20:50001 -p COM4 -P CAT", loaded.generateParameterString());
    }

    [Fact]
    public void ModelsAreReadFromTheRigctldList()
    {
        string data = NewDataFolder();
        File.WriteAllLines(Path.Combine(data, HamLibServerConfig.RIGS_FILE), new[]
        {
            " Rig #  Mfg                    Model                   Version         Status      Macro",
            "     1  Hamlib                 Dummy                   20221128.0      Stable      RIG_MODEL_DUMMY",
            "     5  TRXManager             TRXManager 5.7.630+     20210613.0      Stable      RIG_MODEL_TRXMANAGER_RIG",
            "  3073  Icom                   IC-7300                 20221108.0      Stable",
            " 25003  Coding Technologies    Digital World Traveller 20200112.0      Alpha       RIG_MODEL_DWT",
        });
        var cfg = new HamLibServerConfig(data);
        var combo = new ComboBox();

        cfg.fillRigModels(combo, "5", "");
        Assert.Equal(4, combo.Items.Count);
        var m = (HamLibServerConfig.rigModels)combo.SelectedItem;
        Assert.Equal("5", m.Id);
        Assert.Equal("TRXManager TRXManager 5.7.630+", m.name);
        Assert.Equal("IC-7300", ((HamLibServerConfig.rigModels)combo.Items[2]).name.Split(' ')[1]);
        // A name that fills its column is kept apart from the version one space after it.
        Assert.Equal("Coding Technologies Digital World Traveller", ((HamLibServerConfig.rigModels)combo.Items[3]).name);

        // A saved model that the list lacks stays selectable.
        cfg.fillRigModels(combo, "9999", "Maker Rig");
        Assert.Equal(5, combo.Items.Count);
        Assert.Equal("Maker Rig", ((HamLibServerConfig.rigModels)combo.SelectedItem).name);
    }

    [Fact]
    public void RigctldIsStartedAndStopped()
    {
        // A copy under its own name, so that killServer, which ends the processes of the server
        // file's name, ends this test's server only.
        string data = NewDataFolder();
        string server = Path.Combine(data, "rigctld45320");
        File.Copy("/usr/bin/rigctld", server);
        var cfg = new HamLibServerConfig(data) { libraryFile = server, parameters = "-m 1 -T 127.0.0.1 -t 45320" };
        try
        {
            Assert.True(cfg.startServer(), cfg.lastError);
            Assert.True(cfg.isServerRunning());
            using (var client = new TcpClient("127.0.0.1", 45320))
            {
                var stream = client.GetStream();
                var writer = new StreamWriter(stream) { AutoFlush = true };
                writer.Write("f\n");
                Assert.Equal("145000000", new StreamReader(stream).ReadLine());
            }
        }
        finally
        {
            cfg.killServer();
        }
        Assert.False(cfg.isServerRunning());
        Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", 45320));

        // A server that ends at once, here for an unknown model, is reported.
        cfg.parameters = "-m 999999 -T 127.0.0.1 -t 45320";
        Assert.False(cfg.startServer());
        Assert.Contains("ended with code", cfg.lastError);
        Directory.Delete(data, true);
    }
}

public class ProgramSwitchTests
{
    static int Run(string args, string home = null)
    {
        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HamLibStarter.exe");
        bool mono = Type.GetType("Mono.Runtime") != null;
        var info = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + args : args) { UseShellExecute = false };
        if (home != null) info.EnvironmentVariables["HOME"] = home;
        // Seldom a child that Mono forks from the busy test host never gets going: such a start
        // is ended and made once more (the switches may run twice).
        for (int attempt = 0; ; attempt++)
            using (var p = Process.Start(info))
            {
                if (p.WaitForExit(30000) || attempt > 0) return p.ExitCode;
                p.Kill();
            }
    }

    static object RunValue()
    {
        using (var key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run"))
            return key?.GetValue("HamLibStarter");
    }

    [Fact]
    public void SetAndClearWriteTheRunValue()
    {
        Assert.Equal(0, Run("/SET"));
        Assert.EndsWith("HamLibStarter.exe", (string)RunValue());
        Assert.Equal(0, Run("/clear"));
        Assert.Null(RunValue());
        // With no Run key at all there is nothing to remove, which is a clear too: Mono keeps the
        // registry under HOME, so a new HOME has none.
        Assert.Equal(0, Run("/CLEAR", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "hamlib_home_" + Guid.NewGuid().ToString("N"))).FullName));
        // Any other switch ends at once with -1 (255 as a process's exit code on Linux).
        Assert.Contains(Run("/SHOW"), new[] { -1, 255 });
    }
}
