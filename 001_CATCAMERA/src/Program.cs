/*
 * Starts the Windows Forms application by setting the log folder, optionally turning on UDP from a
 * first argument of the form "/UDP:<port>", and then running the Camera form. It also provides a
 * handler for thread exceptions. That handler logs the exception and shows a critical-exception
 * dialog until the user either closes the program or ignores the error. A flag makes an exception
 * raised during this handling return at once instead of opening a second dialog.
 */
using LANG;
using System;
using System.Threading;
using System.Windows.Forms;

namespace CAT_CAMERA
{
    internal static class Program
    {
        /// <summary>
        /// True while the exception handler is running, so a nested exception returns immediately;
        /// it is cleared again at the end of the handler.
        /// </summary>
        private static bool exceptionMode = false;

        /// <summary>
        ///  The main entry point for the application.
        /// </summary>

        [STAThread]
        static void Main(string[] args)
        {
            Log.logSubFolder = "LOGS\\LOG_CAT_CAMERA";

            // UDP stays off unless the first argument parses: "/UDP:5000" sets port 5000 and
            // enables UDP, while "/UDP:abc" leaves it disabled.
            UDPClient.UDP_ENABLED = false;

            if(args != null && args.Length > 0 && args[0].StartsWith("/UDP:"))
            {
                string udp = args[0].Replace("/UDP:", "").Trim();
                int udpp = -1;
                if(int.TryParse(udp, out udpp))
                {
                    UDPClient.UDP_PORT = udpp;
                    UDPClient.UDP_ENABLED = true;
                }
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Camera());
        }

        public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            try
            {
                if (exceptionMode)
                    return;

                exceptionMode = true;

                Log.AddSysExc(e.Exception, false, false);

                CriticalException crit = new CriticalException(e.Exception, true);

                bool run = true;
                // Every listed dialog result ends the loop, so the dialog is shown again only for
                // other results, such as OK, Yes or No.
                do
                {
                    var result = crit.ShowDialog();
                    Log.Add("CRITICAL EXCEPTION:");
                    switch (result)
                    {
                        case DialogResult.Abort:
                            Log.Add("\t\t - PROGRAM CLOSING BY USER");
                            try
                            {
                                INIT.Exit(true);
                            }
                            catch { }
                            run = false;
                            break;
                        case DialogResult.None:
                        case DialogResult.Cancel:
                        case DialogResult.Retry:
                        case DialogResult.Ignore:
                            Log.Add("\t\t - IGNORED BY USER");
                            run = false;
                            break;
                    }

                } while (run);
            }
            catch (Exception exx)
            {
                // If the handling itself throws, this logs the failure and shows a plain message
                // box, titled in Polish when the language is pl-PL. If even that fails, it exits
                // through INIT.Exit and falls back to Environment.Exit.
                try
                {
                    try { Log.AddException(exx); } catch { }
                    try
                    {
                        string title = "Critical Exception !!!";
                        if (Lang.currentLanguage == "pl-PL")
                            title = "Błąd Krytyczny !!!";

                        MessageBox.Show(exx.Message, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                    }
                    catch
                    {
                        try { INIT.Exit(true); }
                        catch { Environment.Exit(0); }
                    }

                }
                catch { }
            }
            // Cleared after both the dialog path and the fallback path, so a later exception is
            // handled again.
            exceptionMode = false;
        }
    }

}
