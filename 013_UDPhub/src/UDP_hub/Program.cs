/*
 * Starts the hub application. It sets library flags, log and config paths and font defaults, then
 * calls INIT.INITIALIZE. It stores an optional language argument, loads the language and picks its
 * conversion type, applies message box and visual style settings, and runs FormMain. The class
 * also holds shared helpers: ShowContextSafe keeps a context menu inside the screen's working
 * area, Application_ThreadException shows a critical-exception dialog guarded against re-entry,
 * and ContactForm opens a contact page chosen by language.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using SelvaRa;
using LANG;
using CyneRel;
using System.Drawing;
using UDP_hub.Properties;

namespace UDP_hub
{
    internal static class Program
    {
        public static string appVersion = "";
        /// <summary>
        /// Set on entry to the exception handler and cleared at its end, so an exception raised
        /// while the dialog is open returns at once instead of stacking dialogs.
        /// </summary>
        private static bool exceptionMode = false;
        public static Icon Icon;
               
        [STAThread]
        private static void Main(string[] args)
        {
            // All INIT flags below are assigned before INIT.INITIALIZE runs.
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

            Log.logSubFolder = "LOGS\\LOG_UDP_hub";

            Config.useProfiles = true;
            Config.profilesFileName = "CONFIGS\\Profiles_UDP_hub.ini";
            Config.FileName = "CONFIGS\\Config_UDP_hub.ini";
            Config.ifBadFileName1 = "Config_UDP_hub.ini";
            Config.ifBadFileName2 = "";

            Log.Add("\r\n");
            Log.Add(myLogText.XLine);

            INIT.INITIALIZE();

            // Under Wine a marker line is logged here, and visual styles are switched off further
            // down.
            if (WineHelper.runInWine)
            {
                Log.Add("\r\n");
                Log.Add(myLogText.XLine);
                Log.Add("PROGRAM START IN WINE !!!");
            }

            FontSizes.textFontSize = 9; //def
            FontSizes.gridFontSize = 8; //def
            FontSizes.buttonFontSize = 10; //def
            FontSizes.boxFontSize = 10;//def            
            FontSizes.LOAD_DEFAULTS();
            FontSizes.LOAD();



            // Only args[0] is used. "buildIn" sets publicLanguage to true and leaves
            // currentLanguage as it is, while any other value, such as "de-DE", is stored as
            // currentLanguage with publicLanguage false. Both are written before Lang.LOAD.
            if (args != null && args.Length != 0) //build In
            {
                string secName = Config.machine("LANGUAGE");

                string l = args[0];
                if (l != "buildIn")
                {
                    Config.WriteValue(secName, "currentLanguage", l);
                    Config.WriteValue(secName, "publicLanguage", false);
                }
                else
                {
                    Config.WriteValue(secName, "publicLanguage", true);
                }
            }

            Lang.subFolder = "LANGUAGES\\UDP_HUB\\";
            Lang.LOAD(internalLangConvertType.EN);


            // The conversion type is chosen after LOAD because it depends on the loaded
            // currentLanguage and isBuildInLanguage. An empty language keeps EN.
            if (!Lang.isBuildInLanguage && Lang.currentLanguage.Equals("pl-PL", StringComparison.OrdinalIgnoreCase))
            {
                // The check ignores case, so "PL-pl" also selects this branch.
                Lang.langConvertType = internalLangConvertType.LangTranslateFromPL;
            }
            else
            {
                // A built-in language never takes the PL branch: with isBuildInLanguage true and
                // currentLanguage "pl-PL", this else branch sets LangTranslateFromEN.
                if (string.IsNullOrEmpty(Lang.currentLanguage))
                {
                    Lang.langConvertType = internalLangConvertType.EN;
                }
                else
                {
                    Lang.langConvertType = internalLangConvertType.LangTranslateFromEN;
                }
            }

            MessageBox.AddMessagesToLog = true;
            MessageBox.CustomBoxesEnable = true;
            FastQuestion.HIDE_BUTTONS_IMAGES = true;

            if (WineHelper.runInWine)
            {
                SelvaRa.VisualStyles.useVisualStyles = false;
            }

            VisualStyles.BETER_THAN_7 = VisualStyles.isBetterThanWindows7();

            Log.Add("Prog Version: " + appVersion);
            AppDomain.CurrentDomain.SetData("icon", Icon);
            // Must run before any window is created, so it stays ahead of Application.Run.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }

        public static void ShowContextSafe(ContextMenuStrip context)
        {
            if (context == null) return;

            context.PerformLayout(); // upewnij się, że PreferredSize jest aktualny

            Point cursor = Control.MousePosition;
            Rectangle screen = Screen.FromPoint(cursor).WorkingArea;
            Size pref = context.PreferredSize;

            // The menu is shifted back by its own size: with a work area 1920 wide, a menu 200
            // wide and the cursor at X 1800, 2000 exceeds 1920, so X becomes 1720.
            if (cursor.X + pref.Width > screen.Right) cursor.X = screen.Right - pref.Width;
            if (cursor.Y + pref.Height > screen.Bottom) cursor.Y = screen.Bottom - pref.Height;

            // też zadbaj o lewy/górny margines
            if (cursor.X < screen.Left) cursor.X = screen.Left;
            // The left and top clamps run last, so a menu larger than the work area is pinned to
            // the top-left and overflows right or bottom.
            if (cursor.Y < screen.Top) cursor.Y = screen.Top;

            context.Show(cursor);
        }

        /// <summary>
        /// The dialog loops until a result clears exit. Abort tries INIT.Exit and ignores its
        /// errors. Retry opens the contact page and shows the dialog again. None, Cancel and Ignore
        /// end the loop. Any other result matches no case, so the dialog is shown again.
        /// </summary>
        public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            try
            {
                if (exceptionMode) return;
                exceptionMode = true;
                Log.AddSysExc(e.Exception);
                CriticalException ce = new CriticalException(e.Exception, true);

                bool exit = true;
                do
                {
                    var r = ce.ShowDialog();
                    Log.Add("CRITICAL EXCEPTION:");
                    switch (r)
                    {
                        case DialogResult.Abort:
                            Log.Add("\t\t - PROGRAM CLOSING BY USER");
                            try { INIT.Exit(true); } catch { }
                            exit = false;
                            break;
                        case DialogResult.Retry:
                            try
                            {
                                Log.Add("\t\t - SEND FORM TO ADMIN");
                                ContactForm();
                            }
                            catch (Exception ex)
                            {
                                Log.AddException(ex);
                            }
                            break;
                        case DialogResult.None:
                        case DialogResult.Cancel:
                        case DialogResult.Ignore:
                            Log.Add("\t\t - IGNORED BY USER");
                            exit = false;
                            break;
                    }
                }
                while (exit);
            }
            catch (Exception exc)
            {
                // Fallback for when the handler itself throws: it logs, then shows a plain
                // WinForms box whose title is Polish only for an exact, case-sensitive "pl-PL". If
                // that box fails, it tries INIT.Exit and then Environment.Exit(0).
                try
                {
                    //logging
                    try { Log.AddException(exc); } catch { }
                    //messaging
                    try
                    {
                        string text = "Critical Exception !!!";
                        if (Lang.currentLanguage == "pl-PL")
                        {
                            text = "Błąd Krytyczny !!!";
                        }

                        System.Windows.Forms.MessageBox.Show(exc.Message, text, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                    catch
                    {
                        try
                        {
                            INIT.Exit(true);
                        }
                        catch
                        {
                            Environment.Exit(0);
                        }
                    }
                }
                catch { }
            }

            // Reached after the loop or the catch; only the early return at the guard skips it,
            // leaving the flag for the outer invocation to clear.
            exceptionMode = false;
        }

        /// <summary>
        /// Chooses the page by an exact "pl-PL" match; any failure to open it is logged and not
        /// rethrown.
        /// </summary>
        public static void ContactForm()
        {
            try
            {
                if (Lang.currentLanguage == "pl-PL")
                {
                    WineHelper.showInWebBrowser("https://support.example/index.php/kontakt/");
                }
                else
                {
                    WineHelper.showInWebBrowser("https://support.example/index.php/en/contact/");
                }
            }
            catch (Exception exc)
            {
                Log.AddException(exc);
            }
        }
    }
}
