using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace CAT_CAMERA
{
    /// <summary>
    /// Sends the camera's commands ("UP", "DOWN") as text datagrams to the rig program on this
    /// machine, which listens on UDP_PORT. Program.Main turns it on with /UDP:&lt;port&gt;.
    /// </summary>
    public static class UDPClient
    {
        public static bool UDP_ENABLED = false;
        public static int UDP_PORT = 5432;

        public static void Send(string text)
        {
            if (!UDP_ENABLED)
                return;

            try
            {
                byte[] data = Encoding.ASCII.GetBytes(text);
                using (var client = new UdpClient())
                    client.Send(data, data.Length, new IPEndPoint(IPAddress.Loopback, UDP_PORT));
            }
            catch (Exception e)
            {
                Log.AddException(e);
            }
        }
    }
}
