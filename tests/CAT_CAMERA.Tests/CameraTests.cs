using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using CAT_CAMERA;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CameraTests
{
    // Presses the window's button as a user would; what it sends goes to a socket on this machine.
    static UdpClient ClickWithListener(bool enabled, params string[] buttons)
    {
        var listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        listener.Client.ReceiveTimeout = 1000;
        UDPClient.UDP_PORT = ((IPEndPoint)listener.Client.LocalEndPoint).Port;
        UDPClient.UDP_ENABLED = enabled;
        using (var camera = new Camera())
        {
            camera.Show();
            foreach (string b in buttons)
                ((Button)camera.Controls.Find(b, true)[0]).PerformClick();
        }
        return listener;
    }

    [Fact]
    public void UpAndDownReachTheRigPort()
    {
        using (var listener = ClickWithListener(true, "xButtonUp", "xButtonDown"))
        {
            IPEndPoint from = null;
            Assert.Equal("UP", Encoding.ASCII.GetString(listener.Receive(ref from)));
            Assert.Equal("DOWN", Encoding.ASCII.GetString(listener.Receive(ref from)));
        }
    }

    [Fact]
    public void NothingIsSentWhileUdpIsOff()
    {
        using (var listener = ClickWithListener(false, "xButtonUp"))
        {
            IPEndPoint from = null;
            Assert.Throws<SocketException>(() => listener.Receive(ref from));
        }
    }

    [Fact]
    public void WindowStaysOpenWithABadPort()
    {
        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CAT_CAMERA.exe");
        using (var p = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" /UDP:abc") { UseShellExecute = false }))
        {
            bool exited = p.WaitForExit(5000);
            if (!exited) p.Kill();
            Assert.False(exited);
        }
    }
}
