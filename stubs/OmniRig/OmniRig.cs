// Stand-in for the OmniRig COM server (Afreet's OmniRig.exe, a Windows COM program with no package).
// It holds only the members that 010_DorneTo calls, with OmniRig's names and bit values. It is no
// radio: each rig keeps the state written to it and invents no reply.
// Its folder is the environment variable OMNIRIG_DIR, else "OmniRig" beside the program:
//   OmniRig.ini      [RIG1] / [RIG2] RigType=FT-991A (a rig without a RigType is not configured)
//   Rig1_sent.txt    every SendCustomCommand of rig 1, one a line (text as sent, bytes as hex)
//   Rig1_reply.txt   a reply written here by a run or a test is raised through CustomReply, one a
//                    line (hex starting FEFE for Icom CI-V, else text such as PC050;), then deleted
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace OmniRig
{
    public enum RigParamX
    {
        PM_UNKNOWN = 0x00000001, PM_FREQA = 0x00000004, PM_FREQB = 0x00000008,
        PM_VFOAA = 0x00000080, PM_VFOAB = 0x00000100, PM_VFOBA = 0x00000200, PM_VFOBB = 0x00000400,
        PM_VFOA = 0x00000800, PM_VFOB = 0x00001000, PM_VFOSWAP = 0x00004000,
        PM_SPLITON = 0x00008000, PM_SPLITOFF = 0x00010000, PM_RX = 0x00200000, PM_TX = 0x00400000,
        PM_CW_U = 0x00800000, PM_CW_L = 0x01000000, PM_SSB_U = 0x02000000, PM_SSB_L = 0x04000000,
        PM_DIG_U = 0x08000000, PM_DIG_L = 0x10000000, PM_AM = 0x20000000, PM_FM = 0x40000000
    }

    public enum RigStatusX { ST_NOTCONFIGURED = 0, ST_NOTRESPONDING = 3, ST_ONLINE = 4 }

    /// <summary>One rig. Frequencies are long, so that rigs above 2.1 GHz keep their value.</summary>
    public interface RigX
    {
        long Freq { get; set; }
        long FreqA { get; set; }
        long FreqB { get; set; }
        RigParamX Mode { get; set; }
        RigParamX Vfo { get; set; }
        RigParamX Tx { get; set; }
        RigParamX Split { get; set; }
        RigStatusX Status { get; }
        string StatusStr { get; }
        string RigType { get; }
        bool IsParamReadable(RigParamX param);
        bool IsParamWriteable(RigParamX param);
        void SendCustomCommand(object Command, int ReplyLength, object ReplyEnd);
        void SetSplitMode(long RxFreq, long TxFreq);
    }

    public delegate void IOmniRigXEvents_ParamsChangeEventHandler(int RigNumber, int Params);
    public delegate void IOmniRigXEvents_CustomReplyEventHandler(int RigNumber, object Command, object Reply);

    public class OmniRigX
    {
        public event IOmniRigXEvents_ParamsChangeEventHandler ParamsChange;
        public event IOmniRigXEvents_CustomReplyEventHandler CustomReply;
        public bool DialogVisible { get; set; }
        public RigX Rig1 { get; }
        public RigX Rig2 { get; }
        internal readonly string folder;
        private readonly Timer replyTimer;

        public OmniRigX()
        {
            folder = Environment.GetEnvironmentVariable("OMNIRIG_DIR");
            if (string.IsNullOrEmpty(folder)) folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OmniRig");
            Directory.CreateDirectory(folder);
            Dictionary<string, string> ini = ReadIni(Path.Combine(folder, "OmniRig.ini"));
            ini.TryGetValue("RIG1.RIGTYPE", out string type1);
            ini.TryGetValue("RIG2.RIGTYPE", out string type2);
            Rig1 = new Rig(this, 1, type1);
            Rig2 = new Rig(this, 2, type2);
            // A reply waits in its file until an engine with a CustomReply handler takes it.
            replyTimer = new Timer(_ => { if (CustomReply != null) { ((Rig)Rig1).RaiseReplies(); ((Rig)Rig2).RaiseReplies(); } }, null, 200, 200);
        }

        internal void OnParamsChange(int rig, RigParamX param) =>
            ThreadPool.QueueUserWorkItem(_ => ParamsChange?.Invoke(rig, (int)param));

        internal void OnCustomReply(int rig, object command, byte[] reply) => CustomReply?.Invoke(rig, command, reply);

        private static Dictionary<string, string> ReadIni(string file)
        {
            var values = new Dictionary<string, string>();
            if (!File.Exists(file)) return values;
            string section = "";
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]")) section = line.Trim('[', ']').ToUpperInvariant();
                else if (line.Contains("="))
                    values[section + "." + line.Substring(0, line.IndexOf('=')).Trim().ToUpperInvariant()] = line.Substring(line.IndexOf('=') + 1).Trim();
            }
            return values;
        }
    }

    internal class Rig : RigX
    {
        private readonly OmniRigX owner;
        private readonly int number;
        private long freqA = 14200000, freqB = 14200000;
        private RigParamX mode = RigParamX.PM_SSB_U, vfo = RigParamX.PM_VFOA, tx = RigParamX.PM_RX, split = RigParamX.PM_SPLITOFF;
        private object lastCommand;

        internal Rig(OmniRigX owner, int number, string rigType)
        {
            this.owner = owner;
            this.number = number;
            RigType = rigType ?? "";
        }

        public string RigType { get; }
        public RigStatusX Status => RigType.Length > 0 ? RigStatusX.ST_ONLINE : RigStatusX.ST_NOTCONFIGURED;
        public string StatusStr => Status == RigStatusX.ST_ONLINE ? "On-line" : "Rig is not configured";

        private bool OnB => vfo == RigParamX.PM_VFOB || vfo == RigParamX.PM_VFOBA || vfo == RigParamX.PM_VFOBB;
        public long Freq { get => OnB ? freqB : freqA; set { if (OnB) FreqB = value; else FreqA = value; } }
        public long FreqA { get => freqA; set { freqA = value; owner.OnParamsChange(number, RigParamX.PM_FREQA); } }
        public long FreqB { get => freqB; set { freqB = value; owner.OnParamsChange(number, RigParamX.PM_FREQB); } }
        public RigParamX Mode { get => mode; set { mode = value; owner.OnParamsChange(number, value); } }
        public RigParamX Tx { get => tx; set { tx = value; owner.OnParamsChange(number, value); } }
        public RigParamX Split { get => split; set { split = value; owner.OnParamsChange(number, value); } }

        public RigParamX Vfo
        {
            get => vfo;
            set
            {
                // SWAP exchanges the two frequencies and keeps the VFO; the other values select it.
                if (value == RigParamX.PM_VFOSWAP) { long f = freqA; freqA = freqB; freqB = f; }
                else vfo = value;
                owner.OnParamsChange(number, value);
            }
        }

        public bool IsParamReadable(RigParamX param) => true;
        public bool IsParamWriteable(RigParamX param) => true;

        public void SetSplitMode(long RxFreq, long TxFreq)
        {
            freqA = RxFreq;
            freqB = TxFreq;
            vfo = RigParamX.PM_VFOAB;
            Split = RigParamX.PM_SPLITON;
        }

        public void SendCustomCommand(object Command, int ReplyLength, object ReplyEnd)
        {
            lastCommand = Command;
            string text = Command is byte[] bytes ? BitConverter.ToString(bytes).Replace("-", "") : Convert.ToString(Command);
            lock (this) File.AppendAllText(Path.Combine(owner.folder, "Rig" + number + "_sent.txt"), text + Environment.NewLine);
        }

        internal void RaiseReplies()
        {
            string file = Path.Combine(owner.folder, "Rig" + number + "_reply.txt");
            string[] lines;
            try
            {
                if (!File.Exists(file)) return;
                lines = File.ReadAllLines(file);
                File.Delete(file);
            }
            catch (IOException) { return; }
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (line.Length == 0) continue;
                owner.OnCustomReply(number, lastCommand, line.StartsWith("FEFE", StringComparison.OrdinalIgnoreCase) ? FromHex(line) : Encoding.ASCII.GetBytes(line));
            }
        }

        private static byte[] FromHex(string hex)
        {
            hex = hex.Replace(" ", "");
            var bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++) bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return bytes;
        }
    }
}
