using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LANG;
using Forms = System.Windows.Forms;

namespace DorneTo
{
    /// <summary>
    /// Start of the rig and log program: the library settings, the config and the log, the
    /// language, then the main window Form1_RIG. Switches: /RESTART (started by the program
    /// itself), /BLIND, /RIG and /LOG (force blind mode, the rig window or the logbook window);
    /// any other argument that names an existing file is an ADIF file to import.
    /// </summary>
    public static class Program
    {
        public static bool runInWine = false;
        public static bool useVisualStyles = true;
        public static bool forceBlindMode = false;
        public static bool forceLog = false;
        public static bool forceRig = false;
        public static bool haveAdif = false;
        public static string adifFile = "";
        public static bool DEBUG = false;
        internal static bool wineBrowser = false;
        internal static bool restart = false;

        public static Icon Icon;
        public static string appVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

        /// <summary>
        /// The ADIF header put before records that are sent without one.
        /// </summary>
        public static string adifHeader
        {
            get
            {
                return "DORRARO Rig and Log ADIF export\r\n" + adifField("ADIF_VER", "3.1.4") + adifField("PROGRAMID", "DORRARO Rig and Log")
                    + adifField("PROGRAMVERSION", appVersion) + "<EOH>\r\n";
            }
        }

        private static string adifField(string name, string value)
        {
            return "<" + name + ":" + value.Length + ">" + value + "\r\n";
        }

        /// <summary>
        /// How ShowForm places a window; any other number only names the window in the log.
        /// </summary>
        public enum showF { center = -1, showBottom = -2 }

        /// <summary>
        /// Numbers of the logbook's side windows for ShowForm and FormLOGS.changeFocus.
        /// </summary>
        public static class formIDX
        {
            public const int mapPropagation = 20;
            public const int bigImage = 21;
            public const int cw = 22;
            public const int FormInfo = 23;
        }

        [STAThread]
        static void Main(string[] args)
        {
            startUp(args);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Form1_RIG hooks Application.ThreadException to Application_ThreadException itself,
            // as its first step, so it is not hooked here a second time.
            Application.Run(new Form1_RIG());
        }

        /// <summary>
        /// Everything before the main window: switches, library settings, config and log, language.
        /// </summary>
        public static void startUp(string[] args)
        {
            readArguments(args);

            // These settings are assigned before the library starts (Splash.fastInit).
            INIT.WIN10_BIG_FONTS_FIX();
            INIT.AllowSaveFormSize = true;
            INIT.USELogs = true;
            INIT.USEConfig = true;
            INIT.IsConfigEncrypted = false;
            INIT.AllowConfigNotEncrypted = true;
            INIT.autoClose = false;
            INIT.autoCloseTime = 4;
            INIT.preventMultiRuns = true;
            INIT.preventMultiRunsFromOnePathOnly = false;
            FenviMex.SMTP.differentConfigsOnDiferentComps = false;

            Log.logSubFolder = "LOGS\\LOG_RigAndLog";
            Config.useProfiles = true;
            Config.profilesFileName = "CONFIGS\\Profiles_RigAndLog.ini";
            Config.FileName = "CONFIGS\\Config_RigAndLog.ini";
            Config.ifBadFileName1 = "Config_RigAndLog.ini";
            Config.ifBadFileName2 = "";

            // A restart is started by the closing copy, which must be gone before this one keeps
            // to a single instance.
            if (restart) waitForPreviousCopy();

            Log.Add("\r\n");
            Log.Add(myLogText.XLine);
            try
            {
                new Splash(false).fastInit();
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }

            runInWine = wineBrowser = WineHelper.runInWine;
            if (runInWine)
            {
                Log.Add("PROGRAM START IN WINE !!!");
                useVisualStyles = false;
                SelvaRa.VisualStyles.useVisualStyles = false;
            }

            FontSizes.LOAD();

            Lang.LOAD(internalLangConvertType.EN);
            // The conversion depends on the language LOAD found: Polish files translate from the
            // Polish texts, other files from the English ones.
            if (!Lang.isBuildInLanguage && Lang.currentLanguage.Equals("pl-PL", StringComparison.OrdinalIgnoreCase))
                Lang.langConvertType = internalLangConvertType.LangTranslateFromPL;
            else if (string.IsNullOrEmpty(Lang.currentLanguage))
                Lang.langConvertType = internalLangConvertType.EN;
            else
                Lang.langConvertType = internalLangConvertType.LangTranslateFromEN;

            MessageBox.AddMessagesToLog = true;
            MessageBox.CustomBoxesEnable = true;
            SelvaRa.VisualStyles.BETER_THAN_7 = SelvaRa.VisualStyles.isBetterThanWindows7();

            Log.Add("Prog Version: " + appVersion);
        }

        /// <summary>
        /// Switches may start with '/', '\' or nothing and are read in any case.
        /// </summary>
        internal static void readArguments(string[] args)
        {
            foreach (string arg in args ?? new string[0])
            {
                switch (PROCKI.removeBeginBackslashesAndSlashes(arg.Trim()).ToUpperInvariant())
                {
                    case "RESTART": restart = true; break;
                    case "BLIND": forceBlindMode = true; break;
                    case "RIG": forceRig = true; break;
                    case "LOG": forceLog = true; break;
                    default:
                        if (File.Exists(arg))
                        {
                            haveAdif = true;
                            adifFile = Path.GetFullPath(arg);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Waits up to 10 s for the other copies of this program to end.
        /// </summary>
        private static void waitForPreviousCopy()
        {
            Process me = Process.GetCurrentProcess();
            for (int i = 0; i < 100; i++)
            {
                bool others = false;
                foreach (Process p in Process.GetProcessesByName(me.ProcessName))
                    if (p.Id != me.Id) others = true;
                if (!others) return;
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Shows the window, or brings it back and to the front when it is open already. idx is a
        /// showF value (where to place it) or the window's number.
        /// </summary>
        public static void ShowForm(Form form, int idx, bool topMost = false, Form owner = null)
        {
            if (form == null || form.IsDisposed) return;
            if (idx == (int)showF.center) PROCKI.CenterMeOnScreen(form);
            if (idx == (int)showF.showBottom)
            {
                Rectangle wa = Screen.FromPoint(Control.MousePosition).WorkingArea;
                form.Location = new Point(wa.Left + (wa.Width - form.Width) / 2, wa.Bottom - form.Height);
            }
            form.TopMost = topMost;
            if (!form.Visible)
            {
                if (owner != null && owner != form) form.Show(owner); else form.Show();
            }
            if (form.WindowState == FormWindowState.Minimized) form.WindowState = FormWindowState.Normal;
            form.BringToFront();
            form.Activate();
        }

        /// <summary>
        /// Shows the menu at the cursor, moved so that it fits the working area of the screen
        /// under it.
        /// </summary>
        public static void ShowContextSafe(ContextMenuStrip context)
        {
            if (context == null) return;
            context.PerformLayout();
            Point cursor = Control.MousePosition;
            Rectangle screen = Screen.FromPoint(cursor).WorkingArea;
            Size pref = context.PreferredSize;
            if (cursor.X + pref.Width > screen.Right) cursor.X = screen.Right - pref.Width;
            if (cursor.Y + pref.Height > screen.Bottom) cursor.Y = screen.Bottom - pref.Height;
            if (cursor.X < screen.Left) cursor.X = screen.Left;
            if (cursor.Y < screen.Top) cursor.Y = screen.Top;
            context.Show(cursor);
        }

        /// <summary>
        /// The About item names the running version, e.g. "About (1.0.0.0 beta)".
        /// </summary>
        public static void CheckAboutText(ToolStripMenuItem about)
        {
            if (about == null) return;
            string version = " (" + appVersion + AboutBox2.betaString + ")";
            if (!about.Text.EndsWith(version)) about.Text += version;
        }

        /// <summary>
        /// Frees the picture box's image and leaves it empty.
        /// </summary>
        public static void DisposePictureBoxImage(PictureBox pb)
        {
            if (pb == null) return;
            Image img = pb.Image;
            pb.Image = null;
            img?.Dispose();
        }

        static bool exceptionMode = false;

        /// <summary>
        /// An exception in a window's handler: logged, then the crash dialog until the user
        /// ignores it (Ignore, Cancel), ends the program (Abort) or sends it (Retry opens the
        /// contact form and shows the dialog again). An exception while the dialog is up is
        /// dropped.
        /// </summary>
        public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            try
            {
                if (exceptionMode) return;
                exceptionMode = true;

                Log.AddSysExc(e.Exception, false, false);
                CriticalException criticalException = new CriticalException(e.Exception, true);
                bool keepSwitch = true;
                do
                {
                    DialogResult result = criticalException.ShowDialog();
                    Log.Add("CRITICAL EXCEPTION:");
                    switch (result)
                    {
                        case DialogResult.None:
                        case DialogResult.Cancel:
                        case DialogResult.Ignore:
                            Log.Add("\t\t - IGNORED BY USER");
                            keepSwitch = false;
                            break;
                        case DialogResult.Abort:
                            Log.Add("\t\t - PROGRAM CLOSING BY USER");
                            try
                            {
                                INIT.Exit(true);
                            }
                            catch { }
                            keepSwitch = false;
                            break;
                        case DialogResult.Retry:
                            try
                            {
                                Log.Add("\t\t - SEND FORM TO ADMIN");
                                LOGBOOK.FormLogsCFG.ContactForm();
                            }
                            catch (Exception ex)
                            {
                                Log.AddException(ex);
                            }
                            break;
                    }
                } while (keepSwitch);
            }
            catch (Exception ex)
            {
                try
                {
                    try { Log.AddException(ex); } catch { }
                    string caption = Lang.currentLanguage == "pl-PL" ? "Błąd Krytyczny !!!" : "Critical Exception !!!";
                    Forms.MessageBox.Show(ex.Message, caption, Forms.MessageBoxButtons.OKCancel, Forms.MessageBoxIcon.Hand);
                }
                catch { try { INIT.Exit(true); } catch { Environment.Exit(0); } }
            }
            exceptionMode = false;
        }
    }
}
