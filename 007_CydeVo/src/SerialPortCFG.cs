/*
 * Keeps one process-wide serial port configuration in static fields, loads and saves it through
 * Config under a section name passed through Config.machine, and applies it to a SerialPort.
 * ReadCFG and WriteCFG use the same keys, and the line terminator is stored through
 * PROCKI.StringFromNonPrintingChars and read back through StringToNonPrintingChars. InitCom copies
 * the static fields onto a port, reading the configuration first when no port name is set.
 * CloseCom closes a port on a helper thread and waits a bounded time. Most failures are caught,
 * their message kept in LastError, and reported as false.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using SelvaRa;
using CyneRel;

namespace CydeVo
{
    public class SerialPortCFG
    {
        public static string Port;
        public static int baud;
        public static Parity parity;
        public static int dataBits;
        public static StopBits stopBits;
        /// <summary>
        /// Line terminator used as SerialPort.NewLine and substituted for each CR+LF in
        /// WriteCommLines; SetDefault and a missing config key both give CR+LF.
        /// </summary>
        public static String Terminal_koniecLinii;
        public const String CR = "\r";
        public const String LF = "\n";
        public static string LastError;


        public static string defaultPort = "COM1";
        public static int defaultBaud = 9600;

        public static void SetDefault()
        {
            SerialPortCFG.Port = defaultPort;
            SerialPortCFG.baud = defaultBaud;
            SerialPortCFG.parity = Parity.None;
            SerialPortCFG.dataBits = 8;
            SerialPortCFG.stopBits = StopBits.One;
            SerialPortCFG.Terminal_koniecLinii = CR + LF;
        }


        /// <summary>
        /// Leaves Terminal_koniecLinii unchanged, so the terminator keeps whatever value it had
        /// before.
        /// </summary>
        public static void SetValues(String _Port, int _baud, Parity _parity, int _dataBits, StopBits _stopBits)
        {
            SerialPortCFG.Port = _Port;
            SerialPortCFG.baud = _baud;
            SerialPortCFG.parity = _parity;
            SerialPortCFG.dataBits = _dataBits;
            SerialPortCFG.stopBits = _stopBits;
        }

        public static String PortCfgSection = "SERIAL_PORT";

        /// <summary>
        /// A null or empty section name falls back to PortCfgSection.
        /// </summary>
        public static void WriteCFG(string newSection)
        {
            if (string.IsNullOrEmpty(newSection))
                newSection = PortCfgSection;

            if (!string.IsNullOrEmpty(newSection))
            {
                newSection = Config.machine(newSection);

                Config.WriteValue(newSection, "PORT", Port);
                Config.WriteValue(newSection, "BAUD_RATE", baud);

                Config.WriteValue(newSection, "PARITY", parity);
                Config.WriteValue(newSection, "DATA_BITS", dataBits);
                Config.WriteValue(newSection, "STOP_BITS", stopBits);

                Config.WriteValue(newSection, "TERMINAL_KONIEC_LINII", PROCKI.StringFromNonPrintingChars(Terminal_koniecLinii));

                // Called only after every key above is set, so all the values are persisted
                // together.
                Config.WriteConfig();
            }
        }

        public static void WriteCFG()
        {
            WriteCFG(PortCfgSection);
        }

        public static void ReadCFG()
        {
            ReadCFG(PortCfgSection);
        }

        public static void ReadCFG(string newSection)
        {
            if (string.IsNullOrEmpty(newSection))
                newSection = PortCfgSection;

            newSection = Config.machine(newSection);


            // Missing keys fall back to the defaults passed here, for example COM1 and 9600.
            Port = Config.ReadValue(newSection, "PORT", defaultPort);
            baud = Config.ReadIntValue(newSection, "BAUD_RATE", defaultBaud);

            String temp = Config.ReadValue(newSection, "PARITY", "None").ToUpper();

            // Only the first letter is compared after ToUpper, so "even", "E" and "Enabled" all
            // give Even, and any unmatched letter, such as 'N', gives None.
            switch (temp[0])
            {
                case 'E':
                    parity = Parity.Even;
                    break;
                case 'M':
                    parity = Parity.Mark;
                    break;
                case 'O':
                    parity = Parity.Odd;
                    break;
                case 'S':
                    parity = Parity.Space;
                    break;
                default:
                    parity = Parity.None;
                    break;
            }

            dataBits = Config.ReadIntValue(newSection, "DATA_BITS", 8);

            // Clamps the value to the 5 to 8 range: a stored 4 becomes 5, and a stored 9 becomes
            // 8.
            if (dataBits < 5)
                dataBits = 5;

            if (dataBits > 8)
                dataBits = 8;

            temp = Config.ReadValue(newSection, "STOP_BITS", "One").ToUpper();

            // Unlike parity, the whole upper-cased name must match, so "onepointfive" gives
            // OnePointFive but "1.5" falls through to One.
            switch (temp)
            {
                case "NONE":
                    stopBits = StopBits.None;
                    break;
                case "ONEPOINTFIVE":
                    stopBits = StopBits.OnePointFive;
                    break;
                case "TWO":
                    stopBits = StopBits.Two;
                    break;
                default:
                    stopBits = StopBits.One;
                    break;
            }

            temp = Config.ReadValue(newSection, "TERMINAL_KONIEC_LINII", CR + LF);

            Terminal_koniecLinii = PROCKI.StringToNonPrintingChars(temp);
        }

        /// <summary>
        /// The arguments stay in the static fields after the call, so later calls to InitCom(comm)
        /// or WriteCFG use them.
        /// </summary>
        public static bool InitCom(SerialPort comm,
                                   String _Port,
                                   int _baud,
                                   Parity _parity,
                                   int _dataBits,
                                   StopBits _stopBits)
        {
            Port = _Port;
            baud = _baud;
            parity = _parity;
            dataBits = _dataBits;
            stopBits = _stopBits;

            return InitCom(comm);
        }



        /// <summary>
        /// The port to close is handed to ClosePortThread through this field because ThreadStart
        /// takes no argument. reallyClosed is volatile so the polling loop in CloseCom sees the
        /// helper thread's write.
        /// </summary>
        static SerialPort spExit = null;
        public static volatile Boolean reallyClosed = false;

        private static void ClosePortThread()
        {
            reallyClosed = false;
            try
            {
                spExit.Close();
                reallyClosed = true;
            }
            catch
            {
                reallyClosed = false;
            }
        }


        /// <summary>
        /// Close runs on a separate thread so the caller waits at most 20 × 100 ms = 2 s. If the
        /// port is still open after that, Close is called once more on the calling thread. The
        /// result is the helper thread's flag, or true when the port was not open.
        /// </summary>
        public static bool CloseCom(SerialPort comm)
        {
            try
            {
                if (comm.IsOpen)
                {
                    // Pending input and output are dropped before closing.
                    comm.DiscardInBuffer();
                    comm.DiscardOutBuffer();

                    spExit = comm;
                    Thread PROCES = new Thread(new ThreadStart(ClosePortThread));
                    reallyClosed = false;
                    PROCES.Start();

                    int licznik = 0;
                    while ((licznik < 20) && (!reallyClosed))
                    {
                        licznik++;
                        Thread.Sleep(100);
                    }

                    if (comm.IsOpen)
                        comm.Close();
                }
                else
                    reallyClosed = true;

                return reallyClosed;
            }
            catch (Exception ex)
            {
                SerialPortCFG.LastError = ex.Message;
            }

            return false;
        }

        public static bool InitCom(SerialPort comm, bool withOpen = true)
        {
            try
            {
                // A null port skips all configuration, and the method still returns true.
                if (comm != null)
                {
                    if (comm.IsOpen)
                    {
                        CloseCom(comm);
                    }


                    // ReadCFG overwrites every setting, not only Port, so values set earlier
                    // through SetValues are replaced.
                    if (string.IsNullOrEmpty(Port))
                    {
                        ReadCFG();
                    }

                    comm.PortName = Port;
                    comm.BaudRate = baud;
                    comm.Parity = parity;
                    comm.DataBits = dataBits;
                    comm.StopBits = stopBits;
                    if (!string.IsNullOrEmpty(Terminal_koniecLinii))
                    {
                        comm.NewLine = Terminal_koniecLinii;
                    }
                    else
                    {
                        // SerialPort.NewLine rejects an empty string, so a NUL character is used
                        // when no terminator is configured.
                        comm.NewLine = "\x00";
                    }
                    // Passing false configures the port without opening it.
                    if (withOpen)
                    {
                        comm.Open();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);

                SerialPortCFG.LastError = ex.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each CR+LF in text is replaced by the terminator, and WriteLine appends one more
        /// terminator. For example, with terminator "\r", "a\r\nb" is sent as "a\rb\r". Empty text,
        /// or an empty terminator, writes nothing and still returns true.
        /// </summary>
        public static bool WriteCommLines(SerialPort comm, string text)
        {
            try
            {
                // uwzględnij końce linii
                if (!string.IsNullOrEmpty(text))
                {
                    String to_write = text.Replace(CR + LF, Terminal_koniecLinii);
                    if (!string.IsNullOrEmpty(Terminal_koniecLinii))
                        comm.WriteLine(to_write);
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);

                SerialPortCFG.LastError = ex.Message;
                return false;
            }
            return true;
        }

    }
}
