using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using UDP_hub;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Covers the UDP hub engine, the start validation of FormMain, single-instance start and the
/// autostart setting. Tests run one at a time because they share ports, logs and config.
/// </summary>
public class HubTests
{
    /// <summary>
    /// Port 0 lets the system choose a free port. The 2 s timeout makes a missing datagram fail the
    /// test instead of hanging it.
    /// </summary>
    static UdpClient Bind() => new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)) { Client = { ReceiveTimeout = 2000 } };
    static int PortOf(UdpClient c) => ((IPEndPoint)c.Client.LocalEndPoint).Port;

    [Fact]
    public void ForwardsToEnabledOutputsAndRepliesReachTheSender()
    {
        // Borrows a free port and releases it, so the hub can bind it.
        int listen; using (var probe = Bind()) listen = PortOf(probe);
        using (var replier = Bind()) using (var other = Bind()) using (var off = Bind()) using (var sender = Bind())
        {
            // Five outputs as FormMain passes them: port, reply chosen, enabled.
            var outputs = new List<udpParams> { new udpParams(PortOf(replier), true, true), new udpParams(PortOf(other), false, true),
                new udpParams(PortOf(off), false, false), new udpParams(2241, false, false), new udpParams(2242, false, false) };
            var hub = new UdpHubEngine();
            Assert.True(hub.Start(listen, "127.0.0.1", outputs), hub.LastException?.Message);

            sender.Send(new byte[] { 1, 2, 3 }, 3, new IPEndPoint(IPAddress.Loopback, listen));
            IPEndPoint from = null, any = null;
            Assert.Equal(new byte[] { 1, 2, 3 }, replier.Receive(ref from));
            Assert.Equal(new byte[] { 1, 2, 3 }, other.Receive(ref any));
            // A shorter wait, since a timeout is the expected result. Receive reports it as
            // SocketException.
            off.Client.ReceiveTimeout = 300;
            Assert.Throws<SocketException>(() => off.Receive(ref any));

            // The reply goes back to the endpoint the hub forwarded from. The sender must then see
            // it arrive from the listen port.
            replier.Send(new byte[] { 9 }, 1, from);
            Assert.Equal(new byte[] { 9 }, sender.Receive(ref any));
            Assert.Equal(listen, any.Port);
            Assert.Equal(1, hub.ReceivedPackets);
            // The engine counts a reply after its send returns, which may be after the sender has it.
            Assert.True(SpinWait.SpinUntil(() => hub.ReplyPackets == 1, 2000), "replies: " + hub.ReplyPackets);
            Assert.Equal(0, hub.PortStats[PortOf(off)].Sent);

            Assert.Equal(stopValues.stopped, hub.Stop());
            Assert.False(hub.IsRunning);
            // Binding the listen port again throws unless Stop released it.
            new UdpClient(new IPEndPoint(IPAddress.Loopback, listen)).Close();
        }
    }

    /// <summary>
    /// Reads private fields by name, so renaming a FormMain field breaks these tests only at run
    /// time.
    /// </summary>
    static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

    [Fact]
    public void StartRefusesBadInputWithTheFormsMessages()
    {
        Config.FileName = "CONFIGS\\Test_UDP_hub.ini";
        Config.Open();
        using (var form = new FormMain())
        {
            var errors = Field<ErrorProvider>(form, "errorProvider1");
            var listen = Field<XText>(form, "textBoxListenPort");
            var ip = Field<ComboBox>(form, "comboBoxServerIP");
            var outs = new[] { "xText1", "xText2", "xText3", "xText4", "xText5" }.Select(n => Field<XText>(form, n)).ToArray();
            var runs = new[] { "xCheckBox1", "xCheckBox2", "xCheckBox3", "xCheckBox4", "xCheckBox5" }.Select(n => Field<XCheckBox>(form, n)).ToArray();
            MethodInfo validate = typeof(FormMain).GetMethod("validate", BindingFlags.NonPublic | BindingFlags.Instance);
            // Changes one control, expects validation to fail, then restores the text so the next
            // check starts from a valid form. Returns the error shown on the control, the listen
            // box or the start button.
            string Check(Control c, string text, string error)
            {
                string old = c.Text;
                c.Text = text;
                Assert.False((bool)validate.Invoke(form, null));
                c.Text = old;
                return errors.GetError(error == null ? c : error == "start" ? Field<XButton>(form, "xButtonStart") : listen);
            }

            // The form must first pass as a whole; otherwise a later failure could come from
            // another field.
            Assert.True((bool)validate.Invoke(form, null));
            Assert.Equal("Port can't be empty", Check(listen, "", null));
            Assert.Equal("Port must be a number", Check(outs[0], "x1", null));
            Assert.Equal("Port must be a number in range 1-65535", Check(outs[1], "65536", null));
            Assert.Equal("Address IP can't be empty", Check(ip, "", null));
            Assert.Equal("Address IP is invalid", Check(ip, "300.1.1.1", null));
            Assert.Equal("Listen port cannot be the same as output port", Check(outs[2], listen.Text, "listen"));
            Assert.Equal("Duplicate output port", Check(outs[2], outs[0].Text, null));
            // Both boxes that share the port carry the error.
            Assert.Equal("Duplicate output port", errors.GetError(outs[0]));
            // A disabled output's bad port is not checked; with no output enabled, Start is refused.
            foreach (var r in runs) r.Checked = false;
            Assert.Equal("At least one output port must be enabled", Check(outs[0], "x1", "start"));
        }
    }

    [Fact]
    public void ASecondHubEndsWhileOneRuns()
    {
        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BrimeNix.exe");
        string logs = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LOGS", "LOG_UDP_hub");
        // Old logs are removed so a line from an earlier run cannot satisfy the wait.
        if (Directory.Exists(logs)) Directory.Delete(logs, true);
        Func<string, bool> logged = text =>
        {
            // Polls up to 300 × 100 ms, about 30 s, before checking once more.
            for (int i = 0; i < 300 && !(Directory.Exists(logs) && Directory.GetFiles(logs).Any(f => File.ReadAllText(f).Contains(text))); i++) Thread.Sleep(100);
            return Directory.GetFiles(logs).Any(f => File.ReadAllText(f).Contains(text));
        };
        var hubs = new List<Process> { Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false }) };
        try
        {
            // Written after INIT.INITIALIZE, once the first hub keeps its instance.
            Assert.True(logged("Prog Version"));
            hubs.Add(Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false }));
            Assert.True(logged("PROGRAM IS RUNNING ALREADY"));
            Assert.False(hubs[0].HasExited);
        }
        finally
        {
            // Leftover hubs are killed so a later run does not find one already running.
            foreach (var p in hubs) if (!p.HasExited) p.Kill();
        }
    }

    [Fact]
    public void RunWithWindowsSetAndClear()
    {
        // Clears first so the result does not depend on earlier runs, and clears again at the end.
        AutoStartManager.ClearRunWithWindows();
        Assert.False(AutoStartManager.CheckIsRunningWithWindows());
        AutoStartManager.SetRunWithWindows();
        Assert.True(AutoStartManager.CheckIsRunningWithWindows());
        AutoStartManager.ClearRunWithWindows();
        Assert.False(AutoStartManager.CheckIsRunningWithWindows());
    }
}
