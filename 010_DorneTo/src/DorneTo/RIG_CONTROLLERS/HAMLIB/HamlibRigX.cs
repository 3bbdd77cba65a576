using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using DorneTo.TRX_CONFIG.HAMLIB;
using OmniRig;

namespace DorneTo.RIG_CONTROLLERS.HAMLIB
{
    /// <summary>
    /// A rig on Hamlib's rigctld, usable where an OmniRig RigX is. Reads come from the client's
    /// last poll; writes go to rigctld in the order they are made.
    /// </summary>
    public class HamlibRigX : RigX
    {
        public readonly RigCtlClientTCP_IP Client;
        private RigParamX split = RigParamX.PM_SPLITOFF;
        private Task writes = Task.CompletedTask;

        public HamlibRigX(HamLibCLientConfig cfg)
        {
            Client = new RigCtlClientTCP_IP(cfg.clientIP, int.Parse(cfg.clientPort));
            _ = Client.StartAsync();
        }

        public string LastError => Client.lastError;

        private void Write(Func<Task> command)
        {
            lock (Client) writes = writes.ContinueWith(_ => command()).Unwrap();
        }

        private RigVfoState Active => Client.ActiveVfo == RigVfo.VFO_A ? Client.VfoA : Client.VfoB;

        public long Freq { get => Active.Frequency; set => Write(() => Client.SetFrequency(Client.ActiveVfo, value)); }
        public long FreqA { get => Client.VfoA.Frequency; set => Write(() => Client.SetVfoA(value)); }
        public long FreqB { get => Client.VfoB.Frequency; set => Write(() => Client.SetVfoB(value)); }
        public RigParamX Mode { get => Active.Mode; set => Write(() => Client.SetMode(Client.ActiveVfo, value)); }
        public RigParamX Tx { get => Client.lastTx; set => Write(() => Client.SetTX(value == RigParamX.PM_TX)); }

        public RigParamX Vfo
        {
            get => Client.ActiveVfo == RigVfo.VFO_A ? RigParamX.PM_VFOA : RigParamX.PM_VFOB;
            set => Write(() => Client.SetActiveVfo(value == RigParamX.PM_VFOB || value == RigParamX.PM_VFOBA || value == RigParamX.PM_VFOBB ? RigVfo.VFO_B : RigVfo.VFO_A));
        }

        public RigParamX Split
        {
            get => split;
            set { split = value; Write(() => Client.SetSplit(value == RigParamX.PM_SPLITON)); }
        }

        public RigStatusX Status => Client.ConnectionStatus == HamlibConnectionStatus.CONNECTED ? RigStatusX.ST_ONLINE : RigStatusX.ST_NOTRESPONDING;
        public string StatusStr => Client.ConnectionStatus.ToString();
        public string RigType => "Hamlib";

        public bool IsParamReadable(RigParamX param) => true;
        public bool IsParamWriteable(RigParamX param) => true;

        /// <summary>rigctld takes no OmniRig custom commands; the Yaesu and Icom panels are hidden on Hamlib.</summary>
        public void SendCustomCommand(object Command, int ReplyLength, object ReplyEnd) { }

        public void SetSplitMode(long RxFreq, long TxFreq)
        {
            // Split first, so that the TX frequency goes to the split VFO.
            split = RigParamX.PM_SPLITON;
            Write(() => Client.SetSplit(true));
            Write(() => Client.SetFrequency(Client.ActiveVfo, RxFreq));
            Write(() => Client.SetSplitTxFrequency(TxFreq));
        }
    }

    /// <summary>
    /// Sends a command string (FAST_INIT, CLOSE) to the HamLibStarter window over WM_COPYDATA.
    /// With startIfMissing, a starter that is not running is started with the command as its switch.
    /// </summary>
    public static class HamlibStarterWndProcs
    {
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, ref COPYDATASTRUCT lParam);

        [StructLayout(LayoutKind.Sequential)]
        private struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        public static void SendStringCommand(string command, bool startIfMissing = false)
        {
            IntPtr win;
            // Without user32 (Mono on Linux) no starter window can be found: as with no window,
            // FAST_INIT starts HamLibStarter; CLOSE has nothing to reach.
            try { win = FindWindow(null, "HamlibStarter"); }
            catch (Exception ex) when (ex is EntryPointNotFoundException || ex is DllNotFoundException) { win = IntPtr.Zero; }
            if (win == IntPtr.Zero)
            {
                if (startIfMissing) SafeProcessStart.Start(System.IO.Path.Combine(PROCKI.exePath, "HamLibStarter.exe"), "/" + command);
                return;
            }
            IntPtr text = Marshal.StringToHGlobalUni(command);
            try
            {
                var cds = new COPYDATASTRUCT { dwData = IntPtr.Zero, cbData = (command.Length + 1) * 2, lpData = text };
                SendMessage(win, 0x004A, IntPtr.Zero, ref cds);
            }
            finally { Marshal.FreeHGlobal(text); }
        }
    }
}
