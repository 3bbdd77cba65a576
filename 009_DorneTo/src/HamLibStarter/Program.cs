/*
 * Decides from the first argument and a named mutex how this process acts. SET or CLEAR adds or
 * removes a per-user Run registry value for the executable and exits with 0 or -1 as the exit
 * code. Any other argument also exits, while CONFIG, FAST_INIT or no argument pick a command and
 * continue. A second instance passes that command string to the running window through WM_COPYDATA
 * and quits. The first instance checks for Wine, hooks the UI-thread exception handler and runs
 * the main form. Unhandled UI exceptions are logged and shown in a dialog where the user can
 * ignore them or close the program.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Forms = System.Windows.Forms;
using System.Threading;
using System.Management;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using CyneRel;

namespace HamLibStarter
{
    static class Program
    {

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, ref COPYDATASTRUCT lParam);

        /// <summary>
        /// The Global\ prefix puts the mutex in the machine-wide namespace, so instances in other
        /// sessions see it too.
        /// </summary>
        private const string MUTEX_NAME = "Global\\HamlibStarterAppMutex_v1";

        /// <summary>
        /// Later instances find the running form by this exact caption through FindWindow, so the
        /// form title must equal it.
        /// </summary>
        public const string WINDOW_TITLE = "HamlibStarter";

        public const int WM_COPYDATA = 0x004A;



        /// <summary>
        /// Sequential layout keeps the field order the native WM_COPYDATA receiver reads.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;   // custom data (can be anything)
            public int cbData;      // size of data in bytes
            public IntPtr lpData;   // pointer to data
        }

        public static bool runInWine = false;
        public static bool useVisualStyles = true;
        public static bool BETER_THAN_7 = true;
        public static bool forceBlindMode = false;
        public static bool forceLog = false;
        public static bool forceRig = false;
        public static bool haveAdif = false;
        public static string adifFile = "";
        public static bool DEBUG = false;
        public static bool preventMultiRuns = true;
        internal static bool wineBrowser = false;

        public static string ProgramName;
        public static string parameter;

        public static readonly System.Drawing.Icon Icon = Properties.Resources.satMed ;



        [STAThread]
        static void Main(string[] args)
        {
            
            // Command sent to an already running instance; CONFIG and FAST_INIT replace this
            // default.
            string SimulateStartCommand = "SHOW";

            ProgramName = Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath);

            if (args != null && args.Length>0)
            {
                string par = PROCKI.removeBeginBackslashesAndSlashes(args[0].Trim().ToUpper());
                int setErrorLevel = -1;
                parameter = par;

                // Any argument not matched as CONFIG or FAST_INIT leaves this true, so an unknown
                // word such as HELP also ends the process, with exit code -1.
                bool exitImmediately = true;

                switch (par)
                {
                    case "SET":
                        setErrorLevel = setWindowsRunning();
                        break;
                    case "CLEAR":
                        setErrorLevel = clearWindowsRunning();
                        break;
                    case "CONFIG":
                        SimulateStartCommand = par;//need HamLib silent autoStart program
                        exitImmediately = false;
                        break;
                    case "FAST_INIT":
                        SimulateStartCommand = "NULL";//need HamLib silent autoStart program
                        exitImmediately = false;
                        break;
                }

                if (exitImmediately)
                {
                    Environment.Exit(setErrorLevel);
                    return;
                }
            }

            // initiallyOwned is true, so the first process holds the mutex until the using block
            // ends after the form closes; isNewInstance is false when another process already
            // created it.
            using (var mutex = new Mutex(true, MUTEX_NAME, out bool isNewInstance))
            {
                if (!isNewInstance)
                {
                    // If no window has that title, the command is dropped and this instance still
                    // exits.
                    IntPtr win = FindWindow(null, WINDOW_TITLE); // must match form title
                    if (win != IntPtr.Zero)
                    {
                        SendStringCopyData(win, SimulateStartCommand);
                    }
                    return;
                }

                runInWine = WineHelper.runInWine = WineHelper.CheckIfRunningUnderWine();
                wineBrowser = runInWine;
                if(runInWine)
                    useVisualStyles = false;

                

                System.Windows.Forms.Application.EnableVisualStyles();
                System.Windows.Forms.Application.ThreadException += Application_ThreadException;
                System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
                // Run blocks until the main form closes, which keeps the mutex owned for the whole
                // session.
                System.Windows.Forms.Application.Run(new FormHamLibStarter());

            }



        }



        private static void SendStringCopyData(IntPtr hwnd, string text)
        {
            // Counts the terminating null, two bytes per UTF-16 char: "SHOW" gives (4+1)*2 = 10
            // bytes, matching what StringToHGlobalUni writes.
            int size = (text.Length + 1) * 2; // Unicode chars
            IntPtr ptr = Marshal.StringToHGlobalUni(text);

            try
            {
                COPYDATASTRUCT cds = new COPYDATASTRUCT
                {
                    dwData = IntPtr.Zero,
                    cbData = size,
                    lpData = ptr
                };

                // SendMessage returns only after the receiver has handled the message, so freeing
                // the buffer in finally afterwards cannot pull the data from under it.
                SendMessage(hwnd, WM_COPYDATA, IntPtr.Zero, ref cds);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }


        /// <summary>
        /// Returns 0 when the Run value is removed or was never there, and -1 after logging an
        /// exception; CLEAR uses this as the process exit code.
        /// </summary>
        internal static int clearWindowsRunning()
        {
            try
            {
                // OpenSubKey returns null when the key is missing: nothing to remove is a clear too.
                RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                if (key == null)
                    return 0;


                // DeleteValue throws when the value is missing, hence the check first.
                if (key.GetValue(ProgramName) != null)
                {
                    key.DeleteValue(ProgramName);
                }

                key.Close();
                return 0;
            }
            catch (Exception e)
            {
                Log.AddException(e);
            }
            return -1;
        }



        /// <summary>
        /// CreateSubKey opens or creates the Run key. The value name is the executable name without
        /// extension and its data the full path, so the program starts at the current user's logon.
        /// Returns 0, or -1 after logging.
        /// </summary>
        internal static int setWindowsRunning()
        {
            try
            {
                RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");

                key.SetValue(ProgramName, System.Windows.Forms.Application.ExecutablePath);
                key.Close();

                return 0;
            }
            catch (Exception e)
            {
                Log.AddException(e);
            }

            return -1;
        }


        /// <summary>
        /// Set while a handler is running so that an exception raised during the dialog returns at
        /// once instead of stacking more dialogs.
        /// </summary>
        static bool exceptionMode = false;

        public static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            try
            {
                if (exceptionMode) return;
                exceptionMode = true;

                Log.AddSysExc(e.Exception, false, false);

                CriticalException criticalException = new CriticalException(e.Exception, true);

                bool keepSwitch = true;
                // Every listed result ends the loop; any other result, such as OK, Yes or No,
                // reopens the dialog.
                do
                {

                    DialogResult result = criticalException.ShowDialog();

                    Log.Add("CRITICAL EXCEPTION:");


                    switch (result)
                    {
                        case DialogResult.None:
                        case DialogResult.Cancel:
                        case DialogResult.Retry:
                        case DialogResult.Ignore:
                            Log.Add("\t\t - IGNORED BY USER");
                            keepSwitch = false;
                            break;
                        case DialogResult.Abort:

                            Log.Add("\t\t - PROGRAM CLOSING BY USER");
                            try
                            {
                                // A failure while exiting is swallowed so the loop still ends.
                                INIT.Exit(true);
                            }
                            catch { }
                            keepSwitch = false;
                            break;

                    }

                } while (keepSwitch);
            }
            catch (Exception ex)
            {
                // Fallback when the handler itself fails: log, then show a plain message box,
                // captioned in Polish when the current language is pl-PL. If showing it fails, the
                // program tries INIT.Exit and then Environment.Exit(0).
                try
                {
                    try
                    {
                        Log.AddException(ex);
                    }
                    catch { }

                    try
                    {
                        String mBoxCaption = "Critical Exception !!!";
                        if (LANG.Lang.currentLanguage == "pl-PL")
                        { mBoxCaption = "Błąd Krytyczny !!!"; }

                        Forms.MessageBox.Show(ex.Message, mBoxCaption,
                           Forms.MessageBoxButtons.OKCancel,
                           Forms.MessageBoxIcon.Hand);
                    }
                    catch { try { INIT.Exit(true); } catch { Environment.Exit(0); } }

                }
                catch { }
            }
            // Cleared so the next exception is handled again; the early return on reentry skips
            // this line and leaves the flag to the outer handler.
            exceptionMode = false;
        }

    }
}
