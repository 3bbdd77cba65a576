using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using CAT_CAMERA;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CameraTests
{
    // Starts the program as Main does with the switch, presses UP and DOWN as a user would and
    // closes the window; returns what reached the listener, or null when nothing did.
    static string StartAndPress(string arg, UdpClient listener)
    {
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            var camera = Application.OpenForms.OfType<Camera>().FirstOrDefault();
            if (camera == null) return;
            timer.Stop();
            foreach (string b in new[] { "xButtonUp", "xButtonDown" })
                ((Button)camera.Controls.Find(b, true)[0]).PerformClick();
            camera.Close();
        };
        timer.Start();
        typeof(Camera).Assembly.EntryPoint.Invoke(null, new object[] { new[] { arg } });
        timer.Dispose();
        try
        {
            IPEndPoint from = null;
            string got = Encoding.ASCII.GetString(listener.Receive(ref from));
            return got + " " + Encoding.ASCII.GetString(listener.Receive(ref from));
        }
        catch (SocketException)
        {
            return null;
        }
    }

    [Fact]
    public void OnlyAPortNumberInTheSwitchTurnsSendingOn()
    {
        using (var listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
        {
            listener.Client.ReceiveTimeout = 1000;
            Assert.Equal("UP DOWN", StartAndPress("/UDP:" + ((IPEndPoint)listener.Client.LocalEndPoint).Port, listener));
            // The port of the run before is still set: a program that sent anyway would reach the listener.
            Assert.Null(StartAndPress("/UDP:abc", listener));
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
