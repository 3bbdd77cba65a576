/*
 * Builds a diagnostics report of UDP port usage on this machine for the hub's listening port and
 * each configured output port. The constructor stores the port, IP, output list and running flag,
 * and the check button handler walks them, writing lines to the log control. CheckUDPPort first
 * asks IPGlobalProperties for active UDP listeners. Only when a port is taken does it run netstat
 * through GetPidFromNetstat to find the owning PID and look up a process name. textUDP wraps each
 * status phrase into the final port line.
 */
using SelvaRa;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using UDP_hub;

namespace UDP_hub
{
    public partial class FormDiag : BaseForm
    {
        /// <summary>
        /// Set once in the constructor and only read on click; outputs is the caller's list itself,
        /// not a copy.
        /// </summary>
        private int listenPort;
        private string ip;
        private List<udpParams> outputs;
        private bool isRunning;

        public FormDiag(int listenPort, string ip, List<udpParams> outputs, bool isRunning)
        {
            InitializeComponent();
            LANG.Lang.setLanguage(this, components, null);
            this.listenPort = listenPort;
            this.ip = ip;
            this.outputs = outputs;
            this.isRunning = isRunning;
            Icon = Program.Icon;
        }

        private void FormDiag_Load(object sender, EventArgs e)
        {
            // The designed size becomes the floor, so the window can grow but never shrink below
            // its layout.
            MinimumSize = new Size(Width, Height);
            miniWidth = Width;
            miniHeight = Height;

            VisualStyles.setDefaultDarkScheme(this);
        }

        /// <summary>
        /// The phrase s becomes the port line, and the yes/no allow-reply suffix is added only when
        /// addRepply is true, which the listening-port check never passes.
        /// </summary>
        private string textUDP(string s, bool allowRepply, bool addRepply)
        {
            string t = LANG.Lang.formatText(this, "portInfo1", "UDP Port: {0}", s);

            if (addRepply)
            {
                t += " " + LANG.Lang.formatText(this, "allowRepply", "AllowRepply:{0}", (allowRepply ? LANG.Lang.getText(this, "Yes", "", "") : LANG.Lang.getText(this, "No", "", "")));
            }

            return t;
        }

        public string CheckUDPPort(string ipAddress, int port, bool shouldBefree, bool allowReply, bool addRepply, bool enabled)
        {
            string m = "";
            IPAddress ip;

            // A disabled port returns at once, without querying listeners or starting netstat.
            if (!enabled)
            {
                return LANG.Lang.formatText(this, "portInfo1", "UDP Port: {0}", port.ToString()) + " " + LANG.Lang.getText(this, "UDP5", "is disabled", "");
            }

            try
            {
                if (shouldBefree)
                {
                    m = " " + LANG.Lang.getText(this, "sholudBeFree", "This port sholuld be free.", "");
                }

                ip = IPAddress.Parse(ipAddress);

                bool portInUse = IPGlobalProperties.GetIPGlobalProperties()
                            .GetActiveUdpListeners()
                            .FirstOrDefault(ep => ep.Port == port && (ep.Address.Equals(ip) || ep.Address.Equals(IPAddress.Any))) != null;


                if (!portInUse)
                {
                    return textUDP(LANG.Lang.formatText(this, "UDP1", "{0} is free", port.ToString()), allowReply, addRepply);
                }

                // Listener entries carry no PID, so netstat is needed, and any result of zero or
                // below is reported as an unknown program.
                int pid = GetPidFromNetstat(port);
                if (pid > 0)
                {
                    try
                    {
                        // If the process has gone or its name can't be read, the catch reports the
                        // bare PID instead.
                        var p = Process.GetProcessById(pid);
                        return textUDP(LANG.Lang.formatText(this, "UDP2", "{0} is used by program {1}.", port.ToString(), p.ProcessName) + m, allowReply, addRepply);
                    }
                    catch
                    {
                        return textUDP(LANG.Lang.formatText(this, "UDP3", "{0} is used by program PID {1}.", port.ToString(), pid.ToString()) + m, allowReply, addRepply);
                    }
                }
                else
                {
                    return textUDP(LANG.Lang.formatText(this, "UDP4", "{0} is used by unknownd program.", port.ToString()) + m, allowReply, addRepply);
                }
            }
            catch (Exception e)
            {
                return $"{LANG.Lang.getText(this, "err", "Error", "")}: {e.Message}";
            }

        }

        private int GetPidFromNetstat(int port)
        {
            var p = new Process { StartInfo = { FileName = "netstat", Arguments = "-ano -p udp", RedirectStandardOutput = true, UseShellExecute = false, CreateNoWindow = true } };
            p.Start();
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();

            foreach (string line in output.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length > 1 && parts[1].EndsWith(":" + port.ToString()))
                {
                    if (int.TryParse(parts.Last(), out int pid))
                        return pid;
                }
            }
            return -1;
        }

        /// <summary>
        /// When the hub is stopped, its own port is checked as one that should be free; output
        /// ports are checked on the same ip, never get that note, and show their allow-reply flag.
        /// </summary>
        private void xButton1_Click(object sender, EventArgs e)
        {
            myLogText1.Clear();
            myLogText1.Add(myLogText.XLine + myLogText.XLine);

            if (isRunning)
            {
                myLogText1.AddLang(this, "isRunning", "Program BrimeNix is running.", "");
            }
            else
            {
                myLogText1.AddLang(this, "isStopped", "Program BrimeNix is stopped.", "");
            }

            myLogText1.AddEmpty();
            myLogText1.AddLangFormat(this, "serverParams", "UDP server on IP:{0} Port: {1}", ip, listenPort.ToString());

            myLogText1.Add(CheckUDPPort(ip, listenPort, !isRunning, true, false, true));

            myLogText1.Add(myLogText.XLine + myLogText.XLine);

            myLogText1.AddEmpty();
            myLogText1.Add(myLogText.SingleLine + myLogText.SingleLine);
            myLogText1.AddLang(this, "servers", "UDP hub servers (other programs) ports:", "");

            myLogText1.AddEmpty();

            foreach (var o in outputs)
            {
                myLogText1.Add(CheckUDPPort(ip, o.port, false, o.allowReply, true, o.enabled));
                myLogText1.AddEmpty();
            }
        }
    }
}
