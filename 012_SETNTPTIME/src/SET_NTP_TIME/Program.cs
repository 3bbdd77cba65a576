/*
 * Parses command-line switches into public static flags, then runs the main form on the UI thread.
 * It also supplies a handler for unhandled UI-thread exceptions that logs each one and shows a
 * dialog until the user dismisses it or chooses to close the program. A static flag stops a second
 * exception from being handled while the first is still being handled.
 */
using LANG;
using System;
using System.Threading;
using System.Windows.Forms;

namespace SET_NTP_TIME
{
    static class Program
    {

        public static bool autoSync = false;
        public static bool background = false;
        public static bool autoClick = false;
        /// <summary>
        /// Set while an exception is being handled, so a nested exception is skipped rather than
        /// opening another dialog.
        /// </summary>
        private static bool exceptionMode = false;

        /// <summary>
        /// Punkt wejścia głównego dla aplikacji.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args != null && args.Length > 0)
            {
                // Switches are applied in order, and later ones overwrite earlier ones:
                // "/BACKGROUND /AUTO_SYNC" ends with autoSync true and background false.
                // "/AUTO_CLICK" only sets its own flag.
                foreach (string arg in args)
                {
                    if (arg == "/AUTO_SYNC") { autoSync = true; background = false; }
                    if (arg == "/BACKGROUND") { autoSync = false; background = true; }
                    if (arg == "/AUTO_SYNC_BACKGROUND") { autoSync = true; background = true; }
                    if (arg == "/AUTO_CLICK") { autoClick = true; }
                }
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new Form1());
        }

        static public void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            try
            {
                // A nested call returns here before the reset at the end, so the outer call still
                // owns and later clears the flag.
                if (exceptionMode) { return; } exceptionMode = true;

                #region Zabezpieczenia Przed Zamknięciem

                Log.AddSysExc(e.Exception, false, false);

                CriticalException EXC = new CriticalException(e.Exception, true);
                bool Loop = true; DialogResult result;
                do
                {
                    result = EXC.ShowDialog();
                    Log.Add("CRITICAL EXCEPTION:");

                    // Results not listed here, such as OK, Yes or No, leave Loop true, so the
                    // dialog is shown again.
                    switch (result)
                    {
                        case DialogResult.None:
                        case DialogResult.Cancel:
                        case DialogResult.Retry:
                        case DialogResult.Ignore:
                            {
                                Log.Add("\t\t - IGNORED BY USER"); Loop = false;
                            }; break;

                        case DialogResult.Abort:
                            {
                                Log.Add("\t\t - PROGRAM CLOSING BY USER");
                                try { INIT.Exit(true); } catch { } Loop = false;
                            }; break;
                    }
                } while (Loop);

                #endregion
            }
            catch (Exception Exc)
            {
                try
                {
                    #region Obsługa Błędu Krytycznego

                    try
                    {
                        Log.AddException(Exc);
                    }
                    catch { }

                    // If showing the message box throws, the program tries its own exit routine
                    // and falls back to Environment.Exit.
                    try
                    {
                        string err = "Critical Exception !!!";
                        if (Lang.currentLanguage == "pl-PL") { err = "Błąd Krytyczny !!!"; }
                        MessageBox.Show(Exc.Message, err, MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                    }
                    catch
                    {
                        try { INIT.Exit(true); } catch { System.Environment.Exit(0); }
                    }

                    #endregion
                }
                catch { }
            }

            // Clearing the flag lets later exceptions be handled again.
            exceptionMode = false;
        }

    }
}
