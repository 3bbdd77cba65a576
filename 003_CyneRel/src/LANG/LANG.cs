/*
 * Translates Windows Forms screens from a per-language INI file and can also harvest a form's
 * texts into such a file. InitLang, which LOAD calls with the locale stored in Config, opens one
 * INI_FILES object held in the static ini field. It also fixes langConvertType and
 * isBuildInLanguage and refreshes the shared button words. Every later lookup (ReadValue, getText,
 * globalText, setLanguage, translate) reads that same state, so InitLang has to run first. Lookups
 * fall back to the caller's default when a key is missing or empty, or when isBuildInLanguage is
 * set. controlsToLangIni walks the same control tree as setLanguage, writing texts keyed by
 * control name into the form's section, and WriteLang saves the result.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.IO;
using System.Windows.Forms;
using System.Globalization;

namespace LANG
{
    public class Lang
    {

        /// <summary>
        /// Chooses which default globalText and translate return. Each InitLang call replaces it
        /// with its defaultLang argument, so the initial orginal lasts only until the first
        /// InitLang.
        /// </summary>
        public static internalLangConvertType langConvertType = internalLangConvertType.orginal;
        /// <summary>
        /// The INI_FILES instance that every read and write goes through. It is null before the
        /// first InitLang, and while it is null ReadValue returns "" and WriteValue and WriteLang
        /// do nothing.
        /// </summary>
        private static INI_FILES ini;
        /// <summary>
        /// Full path of the INI file last opened by InitLang or saved by WriteLang; collect passes
        /// it back to WriteLang.
        /// </summary>
        private static string currentFileName = "";
        /// <summary>
        /// Passed unchanged, together with AllowToNotEncrypted, to every INI_FILES constructor
        /// call.
        /// </summary>
        private static Boolean IsEncrypted = false;
        private static Boolean AllowToNotEncrypted = true;
        /// <summary>
        /// When true, the three-argument ReadValue, getText and globalText skip the file and return
        /// the caller's defaults. LOAD first sets it from the configuration, and InitLang sets it
        /// when the requested file does not exist.
        /// </summary>
        public static Boolean isBuildInLanguage = false;

        /// <summary>
        /// Configuration section name, passed through Config.machine in LOAD and SAVE_cfg.
        /// </summary>
        public static string Sect = "LANGUAGE";
        private static string _subFolder = "LANGUAGES\\";
        /// <summary>
        /// The languages folder under the program's folder; '\\' in it stands for the system's separator.
        /// </summary>
        public static string subFolder { get => _subFolder.Replace('\\', Path.DirectorySeparatorChar); set => _subFolder = value; }
        /// <summary>
        /// Locale name that LOAD reads (by default CultureInfo.CurrentCulture.Name, e.g. "en-US")
        /// and SAVE_cfg writes back; InitLang does not change it.
        /// </summary>
        public static string currentLanguage;
        /// <summary>
        /// Shared button and caption words used by the dialog helpers below. These English literals
        /// hold only until InitLang rewrites them through globalText, and the read-only properties
        /// return these fields.
        /// </summary>
        public static string _yes = "Yes";
        public static string _no = "No";
        public static string _cancel = "Cancel";
        public static string _close = "Close";
        public static string _warning = "Warning";
        public static string _attention = "Attention";
        public static string _error = "Error";
        public static string _ok = "OK";
        public static string _ignore = "Ignore";
        public static string _abort = "Abort";
        public static string _retry = "Retry";
        public static string _repeat = "Repeat";
        public static string _go = "Go";
        public static string _start = "Start";
        public static string YES { get => _yes; }
        public static string NO { get => _no; }
        public static string CANCEL { get => _cancel; }
        public static string CLOSE { get => _close; }
        public static string OK { get => _ok; }
        public static string IGNORE { get => _ignore; }
        public static string WARNING { get => _warning; }
        public static string ATTENTION { get => _attention; }
        private static string _info = "Information";
        public static string INFO { get => _info; }
        public static string ERROR { get => _error; }
        /// <summary>
        /// Stays null until InitLang sets it to the word padded on both sides, e.g. " of ", so
        /// callers can build "3 of 10" by plain concatenation.
        /// </summary>
        private static string _of;
        public static string OF { get => _of; }
        public static string GO { get => _go; }
        public static string START { get => _start; }

        /// <summary>
        /// Opens the file for locale and then refreshes the shared words. A missing ".ini" suffix
        /// is added and the name is placed under PROCKI.exePathB + subFolder, so "de" becomes
        /// PROCKI.exePathB + "LANGUAGES\de.ini", with the separator adapted to the system.
        /// </summary>
        public static void InitLang(string locale, internalLangConvertType defaultLang = internalLangConvertType.PL)
        {
            if (!string.IsNullOrEmpty(locale))
            {
                if (!locale.EndsWith(".ini", StringComparison.OrdinalIgnoreCase)) locale += ".ini";
                string lang = PROCKI.exePathB + subFolder + locale;
                // The languages folder is created when absent, so the folder exists before any
                // file in it is opened or written.
                string folder = Path.GetDirectoryName(lang)
;                if(!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);

                // Existing file: the previous INI_FILES is disposed before the new one replaces
                // it, and isBuildInLanguage is cleared so lookups read the file.
                if (File.Exists(lang))
                {
                    if (ini != null) ini.Dispose();
                    ini = new INI_FILES(lang, IsEncrypted, AllowToNotEncrypted);
                    currentFileName = lang;
                    isBuildInLanguage = false;
                    langConvertType = defaultLang;
                }
                else
                {
                    // Missing file: an INI_FILES is still built over the same path and
                    // currentFileName points to it. isBuildInLanguage is set, however, so the
                    // three-argument reads return the callers' defaults instead of file content.
                    currentFileName = lang;
                    ini = new INI_FILES(lang, IsEncrypted, AllowToNotEncrypted);
                    isBuildInLanguage = true;
                    langConvertType = defaultLang;
                }
            }
            else
            {
                // Empty or null locale: an INI_FILES is built over an empty path, and
                // currentFileName and isBuildInLanguage keep their previous values. LOAD takes
                // this branch only when the flag is already true.
                if (ini != null) ini.Dispose();
                ini = new INI_FILES("", IsEncrypted, AllowToNotEncrypted);
                langConvertType = defaultLang;
            }
            // These calls must come after ini and langConvertType are set, because globalText
            // reads both. Each word comes from the GLOBAL section, otherwise from the first
            // argument (EN modes) or the second (PL modes). For example, with no file and PL, _yes
            // becomes "Tak".
            _yes = globalText("Yes", "Tak");
            _no = globalText("No", "Nie");
            _cancel = globalText("Cancel", "Anuluj");
            _close = globalText("Close", "Zamknij");
            _ok = globalText("OK", "OK");
            _go = globalText("Go", "Start");
            _start = globalText("Start", "Start");
            _warning = globalText("Warning", "Uwaga");
            _attention = globalText("Attention", "Uwaga");
            // The key here is "ERROR", so the EN fallback is upper case, while the field's initial
            // value is "Error".
            _error = globalText("ERROR", "BŁĄD");
            _ignore = globalText("Ignore", "Ignoruj");
            _abort = globalText("Abort", "Przerwij");
            _retry = globalText("Retry", "Ponów");
            _repeat = globalText("Repeat", "Powtórz");
            _info = globalText("Information", "Informacja");
            _of = " " + globalText("of", "z") + " ";

        }
        /// <summary>
        /// Saves the current ini under a path derived from locale; any exception goes to Log
        /// instead of being thrown. After a successful save, currentFileName follows the saved
        /// path.
        /// </summary>
        public static void WriteLang(string locale, Boolean withPath = false)
        {
            try
            {
                if (ini != null)
                {
                    // Unless withPath is true and locale contains a backslash, only the file name
                    // is kept: ".ini" is added if missing and the file goes into the languages
                    // folder. For example, "en" becomes PROCKI.exePathB + subFolder + "en.ini".
                    if (withPath==false||locale.IndexOf("\\") < 0)
                    {
                        if (!locale.EndsWith(".ini", StringComparison.OrdinalIgnoreCase)) locale += ".ini";
                        locale = PROCKI.exePathB + subFolder + Path.GetFileName(locale);
                    }
                    ini.WriteIni(locale);
                    currentFileName = locale;
                }
            }
            catch(Exception e)
            {
                Log.AddException(e);
            }
        }
        /// <summary>
        /// Raw lookup that returns "" when ini is null, when the key is missing, or when the read
        /// throws, in which case the exception is logged. isBuildInLanguage is not checked here, so
        /// ReadMultiLineValue reads the file even in built-in mode.
        /// </summary>
        public static string ReadValue(string Section, string Key)
        {
            if (ini == null) return "";
            try
            {
                return ini.ReadValue(Section, Key, "");
            }
            catch(Exception e)
            {
                Log.AddException(e);
            }

            return "";
        }
        /// <summary>
        /// Returns valueIfNull, with null turned into "", when isBuildInLanguage is set, when Key
        /// is null, or when the stored value is empty. This way an empty entry in the file never
        /// blanks a text.
        /// </summary>
        public static string ReadValue(string Section, string Key, string valueIfNull)
        {
            if (valueIfNull == null) valueIfNull="";
            if (isBuildInLanguage) return valueIfNull;
            if (Key == null ) return valueIfNull;
            string ret = ReadValue(Section, Key);
            if (string.IsNullOrEmpty(ret)) ret = valueIfNull;
            return ret;
        }
        /// <summary>
        /// Uses the two-argument read, so it bypasses the built-in check, and the chosen text is
        /// passed through PROCKI.StringToNonPrintingChars before it is returned.
        /// </summary>
        public static string ReadMultiLineValue(string Section, string Key, string valueIfNull)
        {
            string ret = ReadValue(Section, Key);
            if (string.IsNullOrEmpty(ret)) ret = valueIfNull;
            return PROCKI.StringToNonPrintingChars(ret);
        }
        /// <summary>
        /// Writes Value only when the key is not yet in the section or overvrite is true; nothing
        /// happens while ini is null. Exceptions from the inner isKeyExists/WriteValue calls are
        /// swallowed, while a null Value throws at ToString and ends up in the log.
        /// </summary>
        public static void WriteValue(string Section, string Key, Object  Value, Boolean overvrite)
        {
            if (ini == null) return;
            try
            {
                Value.ToString().Replace("\r", "").Replace("\n", "\\n").Replace("\t", "\\t");
                try
                {
                    if (!ini.isKeyExists(Section, Key) | overvrite)
                        ini.WriteValue(Section, Key, Value);
                }
                catch
                {
                }
            }
            catch(Exception e)
            {
                Log.AddException(e);
            }
        }
        /// <summary>
        /// Harvests the texts of f into the section named f.Name. The form's own text goes under
        /// key f.Name, child controls go through enumChildrenToLangIni, and items of
        /// ContextMenuStrip and MenuStrip components come from components. Items with empty Text
        /// are not written, but their sub-items are still visited.
        /// </summary>
        public static void controlsToLangIni(Control f, IContainer components, Boolean overwrite)
        {
            string fSect = f.Name;
            WriteValue(fSect, f.Name, cleanValue(f.Text), overwrite);
            enumChildrenToLangIni(fSect, f.Controls, overwrite);
            if (components != null)
                for (int i = 0; i < components.Components.Count; i++)
                {
                    if (components.Components[i] != null)
                    {
                        System.ComponentModel.IComponent comp = components.Components[i];
                        // Top-level menu items are written without passing through cleanValue;
                        // only the Text check decides whether they are stored, and deeper levels
                        // go through enumMenuChildrensToLang.
                        if (comp is ContextMenuStrip)
                        {
                            foreach (ToolStripItem tt in ((ContextMenuStrip)comp).Items)
                            {
                                if (!string.IsNullOrEmpty(tt.Text)) WriteValue(fSect, tt.Name, tt.Text, overwrite);
                                if (tt is ToolStripMenuItem)
                                {
                                    ToolStripMenuItem subtt = (ToolStripMenuItem)tt;
                                    if (subtt.DropDownItems != null)
                                        foreach (ToolStripItem sub in subtt.DropDownItems)
                                        {
                                            enumMenuChildrensToLang(fSect, sub, overwrite);
                                        }

                                }
                            }
                        }
                       else if (comp is MenuStrip)
                        {
                            foreach (ToolStripItem tt in ((MenuStrip)comp).Items)
                            {
                                if (!string.IsNullOrEmpty(tt.Text)) WriteValue(fSect, tt.Name, tt.Text, overwrite);
                                if (tt is ToolStripMenuItem)
                                {
                                    ToolStripMenuItem subtt = (ToolStripMenuItem)tt;
                                    if (subtt.DropDownItems != null)
                                        foreach (ToolStripItem sub in subtt.DropDownItems)
                                        {
                                            enumMenuChildrensToLang(fSect, sub, overwrite);
                                        }

                                }
                            }
                        }
                    }
                }
        }
        /// <summary>
        /// Depth-first walk of one menu item: each non-empty Text is written under the item's Name
        /// in sect. Only ToolStripMenuItem entries are descended into, so other item kinds are
        /// written but never expanded.
        /// </summary>
        private static void enumMenuChildrensToLang(string sect, ToolStripItem tt, Boolean overwrite)
        {
            if (!string.IsNullOrEmpty(tt.Text)) WriteValue(sect, tt.Name, tt.Text, overwrite);
            if (tt is ToolStripMenuItem)
            {
                ToolStripMenuItem subtt = (ToolStripMenuItem)tt;
                if (subtt.DropDownItems != null)
                    foreach (ToolStripItem sub in subtt.DropDownItems)
                    {
                        enumMenuChildrensToLang(sect, sub, overwrite);
                    }

            }
        }
        /// <summary>
        /// Turns a text into one INI line: CR is removed, LF becomes the two characters \n and tab
        /// becomes \t, so "A\r\nB" is stored as A\nB with a literal backslash, and null gives "".
        /// enumChildrenSetLangIni turns \n back into CR LF.
        /// </summary>
        private static string cleanValue(string value)
        {
            if (value == null) return "";
            return value.Replace("\r", "").Replace("\n", "\\n").Replace("\t", "\\t");
        }

        /// <summary>
        /// Recursive harvest of a control collection into sect. A control whose Tag text equals
        /// "Ignore" in any letter case is skipped together with all its children, which matches the
        /// controls setLanguage skips.
        /// </summary>
        private static void enumChildrenToLangIni(string sect, Control.ControlCollection controls, Boolean overwrite)
        {
            foreach (Control cc in controls)
            {
                if (cc != null)
                {
                    if (cc.Tag==null || (cc.Tag != null && (cc.Tag.ToString().Equals("Ignore", StringComparison.OrdinalIgnoreCase) == false)))
                    {
                        // ComboBox items are joined with a trailing ';', so items A and B become
                        // "A;B;", which enumChildrenSetLangIni splits back; the box's children are
                        // not visited.
                        if (cc is ComboBox)
                        {
                            ComboBox box = (ComboBox)cc;
                            string val = "";
                            foreach (object item in box.Items) val += item + ";";
                            WriteValue(sect, cc.Name, cleanValue(val), overwrite);
                        }
                        else if (cc is MenuStrip)
                        {
                            foreach (ToolStripItem tt in ((MenuStrip)cc).Items)
                            {
                                if (!string.IsNullOrEmpty(tt.Text)) WriteValue(sect, tt.Name, tt.Text, overwrite);
                                if (tt is ToolStripMenuItem)
                                {
                                    ToolStripMenuItem subtt = (ToolStripMenuItem)tt;
                                    if (subtt.DropDownItems != null)
                                        foreach (ToolStripItem sub in subtt.DropDownItems)
                                        {
                                            enumMenuChildrensToLang(sect, sub, overwrite);
                                        }

                                }
                            }
                        }
                        else
                        {
                            // Only controls with non-empty text are written, but their children
                            // are visited either way, so a text-less panel still yields its
                            // buttons.
                            if (!string.IsNullOrEmpty(cc.Text)) WriteValue(sect, cc.Name, cleanValue(cc.Text), overwrite);

                            if (cc.HasChildren && cc.Controls != null)
                                enumChildrenToLangIni(sect, cc.Controls, overwrite);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Applies the file's texts to f, using section f.Name or sectOverride, with each control's
        /// current text as the fallback, so missing keys leave the screen unchanged. In the title
        /// the \n and \t escapes are deleted rather than expanded. Among components only
        /// ContextMenuStrip items are translated; MenuStrip controls on the form go through
        /// enumChildrenSetLangIni.
        /// </summary>
        public static void setLanguage(Form f, IContainer components, string sectOverride = null)
        {
            string fSect = f.Name;
            if (sectOverride != null) fSect = sectOverride;
            f.Text = ReadValue(fSect, f.Name, f.Text).Replace("\\n", "").Replace("\\t", "");
            enumChildrenSetLangIni(fSect, f.Controls);
            if (components != null)
                for (int i = 0; i < components.Components.Count; i++)
                {
                    System.ComponentModel.IComponent comp = components.Components[i];
                    if (comp is ContextMenuStrip)
                    {
                        foreach (ToolStripItem tt in ((ContextMenuStrip)comp).Items)
                        {
                            tt.Text = ReadValue(fSect, tt.Name, tt.Text);
                            if (tt is ToolStripMenuItem)
                            {
                                ToolStripMenuItem subtt = (ToolStripMenuItem)tt;
                                if (subtt.DropDownItems != null)
                                    foreach (ToolStripItem sub in subtt.DropDownItems)
                                    {
                                        enumMenuChildrens(fSect, sub);
                                    }

                            }
                        }
                    }
                }
        }
        /// <summary>
        /// Reverse of enumMenuChildrensToLang: each item's Text is read by its Name from sect, and
        /// the current text is kept when the key is absent or empty.
        /// </summary>
        private static void enumMenuChildrens(string sect, ToolStripItem tt)
        {
            tt.Text = ReadValue(sect, tt.Name, tt.Text);
            if (tt is ToolStripMenuItem)
            {
                ToolStripMenuItem subtt = (ToolStripMenuItem)tt;
                if (subtt.DropDownItems != null)
                    foreach (ToolStripItem sub in subtt.DropDownItems)
                    {
                        enumMenuChildrens(sect, sub);
                    }

            }
        }

        /// <summary>
        /// Applies texts to a control tree, with the same "Ignore" Tag rule as the harvest.
        /// Ordinary controls get \n expanded to CR LF and \t to tab, and an exception while setting
        /// Text is ignored.
        /// </summary>
        private static void enumChildrenSetLangIni(string sect, Control.ControlCollection controls)
        {
            foreach (Control cc in controls)
            {
                if (cc.Tag == null || (cc.Tag != null && (cc.Tag.ToString().Equals("Ignore", StringComparison.OrdinalIgnoreCase) == false)))
                {
                    if (cc is ComboBox)
                    {
                        ComboBox box = (ComboBox)cc;
                        string val = ReadValue(sect, cc.Name, "");
                        if ((cc.Tag== null || (cc.Tag!=null && cc.Tag.ToString().ToUpper()!="IGNORE")) && string.IsNullOrWhiteSpace(val) == false)
                        {
                            // One trailing ';' is removed before splitting, so "A;B;" gives
                            // ["A","B"]. A value of ";" gives [""], which the next check rejects,
                            // so the box keeps its items.
                            string[] vv = (val.EndsWith(";") ? val.Substring(0, val.Length - 1) : val).Split(';');
                            if (vv.Length > 0 && (vv.Length > 1 || string.IsNullOrEmpty(vv[0]) == false))
                            {
                                for (int i = 0; i < vv.Length; i++)
                                {
                                    // Stored entries overwrite existing items by index and extra
                                    // entries are appended. Items beyond the stored count stay as
                                    // they are: "A;B" on a box with three items replaces the first
                                    // two and keeps the third.
                                    if (box.Items.Count > i)
                                    {
                                        box.Items[i] = vv[i];
                                    }
                                    else
                                    {
                                        box.Items.Add(vv[i]);
                                    }
                                }
                            }
                        }
                    }
                    else if (cc is MenuStrip)
                    {
                        foreach (ToolStripItem tt in ((MenuStrip)cc).Items)
                        {
                            tt.Text = ReadValue(sect, tt.Name, tt.Text);
                            if (tt is ToolStripMenuItem)
                            {
                                ToolStripMenuItem subtt = (ToolStripMenuItem)tt;
                                if (subtt.DropDownItems != null)
                                    foreach (ToolStripItem sub in subtt.DropDownItems)
                                    {
                                        enumMenuChildrens(sect, sub);
                                    }

                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            cc.Text = ReadValue(sect, cc.Name, cc.Text).Replace("\\n", "\r\n").Replace("\\t", "\t");
                        }
                        catch { }
                    }

                    // Children are visited after the control's own text for every control type,
                    // including ComboBox and MenuStrip.
                    if (cc.HasChildren) enumChildrenSetLangIni(sect, cc.Controls);
                }
            }
        }

        /// <summary>
        /// Text from the latest getText call, without the addedtxt suffix.
        /// </summary>
        public static string lastGet = "";
        /// <summary>
        /// Looks up key in section f.Name after removing spaces, CR, LF and '/' and trimming, so
        /// "Save as/Export" becomes "SaveasExport". An empty defVal becomes key, built-in mode
        /// returns the default directly, and escapes are expanded. A non-empty addedtxt is appended
        /// after one space.
        /// </summary>
        public static string getText(Form f, string key, string defVal = "", string addedtxt = "")
        {
            if (string.IsNullOrEmpty(addedtxt) == false) addedtxt = " " + addedtxt; else addedtxt = "";
            if (string.IsNullOrEmpty(defVal)) defVal = key;
            if (isBuildInLanguage)
            {
                lastGet = defVal;
                return defVal + addedtxt;
            }
            lastGet = ReadValue(f.Name, key.Replace(" ", "").Replace("\r", "").Replace("\n", "").Replace("/", "").Trim(), defVal).Replace("\\n", "\r\n").Replace("\\t", "\t");
            return lastGet + addedtxt;

        }
        /// <summary>
        /// Same lookup as the form overload but with an explicit section and no suffix.
        /// </summary>
        public static string getText(string sect, string key, string defVal = "")
        {
            if (string.IsNullOrEmpty(defVal)) defVal = key;
            if (isBuildInLanguage)
            {
                lastGet = defVal;
                return defVal;
            }
            lastGet = ReadValue(sect, key.Replace(" ", "").Replace("\r", "").Replace("\n", "").Replace("/", "").Trim(), defVal).Replace("\\n", "\r\n").Replace("\\t", "\t");
            return lastGet;
        }
        /// <summary>
        /// Looks up text in section f.Name with spaces and line breaks removed but '/' kept (unlike
        /// getText), with def as the fallback. The result is then formatted with up to four
        /// parameters, {0} to {3}, before the escapes are expanded; unused parameters are "". A
        /// stored value whose braces don't fit string.Format throws FormatException.
        /// </summary>
        public static string formatText(Form f, string text, string def, string param1, string param2 = "", string param3 = "", string param4 = "")
        {
            return string.Format(ReadValue(f.Name, text.Replace(" ", "").Replace("\r", "").Replace("\n", "").Trim(), def), param1, param2, param3, param4).Replace("\\n", "\r\n").Replace("\\t", "\t");
        }

        /// <summary>
        /// Same as the form overload, with an explicit section name.
        /// </summary>
        public static string formatText(string sect, string text, string def, string param1, string param2 = "", string param3 = "", string param4 = "")
        {
            return string.Format(ReadValue(sect, text.Replace(" ", "").Replace("\r", "").Replace("\n", "").Trim(), def), param1, param2, param3, param4).Replace("\\n", "\r\n").Replace("\\t", "\t");
        }

        /// <summary>
        /// Looks up key in the GLOBAL section with spaces and line breaks removed, and a non-empty
        /// entry wins. Otherwise the key itself is the EN default and defValPL the PL default,
        /// chosen by langConvertType; PL modes fall back to the key when defValPL is empty, and an
        /// empty key returns defValPL. Example: globalText("Cancel","Anuluj") with no entry gives
        /// "Anuluj" in PL and "Cancel" in EN or orginal.
        /// </summary>
        public static string globalText(string key, string defValPL = "")
        {
            if (string.IsNullOrEmpty(key)) return defValPL;
            string defValEN = key;

            // Built-in mode skips the file but makes the same default choice as below.
            if (isBuildInLanguage)
            {
                switch (langConvertType)
                {
                    case internalLangConvertType.orginal:
                    case internalLangConvertType.EN:
                    case internalLangConvertType.LangTranslateFromEN:
                        return defValEN;
                    case internalLangConvertType.PL:
                    case internalLangConvertType.LangTranslateFromPL:
                        if (string.IsNullOrEmpty(defValPL) == false) return defValPL;
                        return defValEN;
                    default:
                        return defValEN;

                }
            }
            string zw = ReadValue("GLOBAL", key.Replace(" ", "").Replace("\r", "").Replace("\n", "").Trim(), "").Replace("\\n", "\r\n").Replace("\\t", "\t");
            if (string.IsNullOrEmpty(zw) == false) return zw;

            switch (langConvertType)
            {
                case internalLangConvertType.orginal:
                case internalLangConvertType.EN:
                case internalLangConvertType.LangTranslateFromEN:
                    return defValEN;
                case internalLangConvertType.PL:
                case internalLangConvertType.LangTranslateFromPL:
                    if (string.IsNullOrEmpty(defValPL) == false) return defValPL;
                    return defValEN;
                default:
                    return defValEN;

            }

        }
        /// <summary>
        /// Formats the global text with two parameters and expands escapes; defVal serves only as
        /// the PL default.
        /// </summary>
        public static string globalTextFormated(string key, string defVal = "", string param = "", string param2 = "")
        {
            return string.Format(globalText(key, defVal), param, param2).Replace("\\n", "\r\n").Replace("\\t", "\t");
        }

        /// <summary>
        /// Builds a template file from a live form. InitLang opens "controlsGrabber.ini" in the
        /// languages folder, the harvest runs with overwrite true so existing entries are replaced,
        /// and WriteLang saves to currentFileName. Afterwards langConvertType stays orginal.
        /// </summary>
        public static void collect(Control f, IContainer components)
        {
            InitLang("controlsGrabber", internalLangConvertType.orginal);
            controlsToLangIni(f, components, true);
            WriteLang(currentFileName, true);
        }
        /// <summary>
        /// Startup entry: reads publicLanguage and currentLanguage from the machine section of
        /// Config, with currentLanguage defaulting to the culture name, e.g. "en-US" leading to
        /// "en-US.ini". With the flag set, InitLang("") keeps built-in mode; otherwise the named
        /// file is opened, and a missing file turns built-in mode on.
        /// </summary>
        public static void LOAD(internalLangConvertType defaultLang)
        {
            string lc = CultureInfo.CurrentCulture.Name;
            string sect = Config.machine(Sect);
            isBuildInLanguage = Config.ReadBoolValue(sect, "publicLanguage", false);
            currentLanguage = Config.ReadValue(sect, "currentLanguage", lc);
            if (isBuildInLanguage == false)
            {
                InitLang(currentLanguage, defaultLang);
            } else
            {
                InitLang("", defaultLang);
            }

        }
        /// <summary>
        /// Stores both values for the next LOAD. Because InitLang sets the flag when a file is
        /// missing, that built-in state is saved too.
        /// </summary>
        public static void SAVE_cfg()
        {
            string sect = Config.machine(Sect);
            Config.WriteValue(sect, "publicLanguage", isBuildInLanguage);
            Config.WriteValue(sect, "currentLanguage", currentLanguage);

        }

        /// <summary>
        /// EN and PL return the fixed defaults as they are, and the two LangTranslateFrom modes
        /// look key up in sect through getText with the matching default. orginal hits the default
        /// branch and returns defValPL at once, without escape expansion.
        /// </summary>
        public static string translate(string sect, string key, string defValEN, string defValPL)
        {
            string ret = "";
            switch (langConvertType)
            {
                case internalLangConvertType.EN:
                    ret = defValEN;
                    break;
                case internalLangConvertType.PL:
                    ret = defValPL;
                    break;
                case internalLangConvertType.LangTranslateFromEN:
                    ret = getText(sect, key, defValEN);
                    break;
                case internalLangConvertType.LangTranslateFromPL:
                    ret = getText(sect, key, defValPL);
                    break;
                default:
                    return defValPL;
            }
            return ret.Replace("\\n", "\r\n").Replace("\\t", "\t");
        }
        /// <summary>
        /// Same choice as the string overload, written to c.Text with c.Name as the key. Literal \r
        /// escapes are also removed here, and orginal leaves c.Text unchanged.
        /// </summary>
        public static void translate(string sect, Control c, string defValEN, string defValPL)
        {
            string key = c.Name;
            string txt = "";
            switch (langConvertType)
            {
                case internalLangConvertType.EN:
                    txt = defValEN;
                    break;
                case internalLangConvertType.PL:
                    txt = defValPL;
                    break;
                case internalLangConvertType.LangTranslateFromEN:
                    txt = getText(sect, key, defValEN);
                    break;
                case internalLangConvertType.LangTranslateFromPL:
                    txt = getText(sect, key, defValPL);
                    break;
                default:
                    return;
            }
            c.Text = txt.Replace("\\r", "").Replace("\\n", "\r\n").Replace("\\t", "\t");
        }
        /// <summary>
        /// Formatted variant of the Control overload, using c.Name as the key. Here orginal also
        /// uses defValPL, and the text is formatted before escapes are expanded.
        /// </summary>
        public static void translateFormated(string sect, Control c, string defValEN, string defValPL, string param1, string param2 = "", string param3 = "", string param4 = "")
        {
            string key = c.Name;
            string txt = "";
            switch (langConvertType)
            {
                case internalLangConvertType.EN:
                    txt = defValEN;
                    break;
                case internalLangConvertType.PL:
                    txt = defValPL;
                    break;
                case internalLangConvertType.LangTranslateFromEN:
                    txt = getText(sect, key, defValEN);
                    break;
                case internalLangConvertType.LangTranslateFromPL:
                    txt = getText(sect, key, defValPL);
                    break;
                default:
                    txt = defValPL;
                    break;
            }
            c.Text = string.Format(txt, param1, param2, param3, param4).Replace("\\n", "\r\n").Replace("\\t", "\t");
        }

        /// <summary>
        /// Same as the Control variant, but the formatted text is returned and the key is given
        /// explicitly.
        /// </summary>
        public static string translateFormated(string sect, string key, string defValEN, string defValPL, string param1, string param2 = "", string param3 = "", string param4 = "")
        {
            string txt = "";
            switch (langConvertType)
            {
                case internalLangConvertType.EN:
                    txt = defValEN;
                    break;
                case internalLangConvertType.PL:
                    txt = defValPL;
                    break;
                case internalLangConvertType.LangTranslateFromEN:
                    txt = getText(sect, key, defValEN);
                    break;
                case internalLangConvertType.LangTranslateFromPL:
                    txt = getText(sect, key, defValPL);
                    break;
                default:
                    txt = defValPL;
                    break;
            }
            return string.Format(txt, param1, param2, param3, param4).Replace("\\n", "\r\n").Replace("\\t", "\t");
        }

        // Questions in a FastQuestion box with the translated words on its buttons.

        /// <summary>
        /// With a non-empty param the text is formatted with {0}; otherwise it is a plain lookup
        /// with question as the default.
        /// </summary>
        public static FastQuestionResult ShowQuestionWarning(Form f, string key, string question, string param = "")
        {
            return AskWarning(f, key, question, param, _warning, IloscPrzyciskow.dwa);
        }

        /// <summary>
        /// Same as ShowQuestionWarning but passes IloscPrzyciskow.TRZY instead of dwa.
        /// </summary>
        public static FastQuestionResult ShowQuestionWarning3(Form f, string key, string question, string param = "")
        {
            return AskWarning(f, key, question, param, _warning, IloscPrzyciskow.TRZY);
        }

        /// <summary>
        /// addString is appended with no separator after the looked-up text, and the title is
        /// _attention instead of _warning.
        /// </summary>
        public static FastQuestionResult ShowQuestionWarningAdds(Form f, string key, string question, string addString)
        {
            return FastQuestion.ShowQuestion(getText(f, key, question) + addString, _attention, ImageType.Warning, IloscPrzyciskow.dwa, _yes, _no, _cancel);
        }

        /// <summary>
        /// Same as ShowQuestionWarning3 with _attention as the title.
        /// </summary>
        public static FastQuestionResult ShowQuestionAttention3(Form f, string key, string question, string param = "")
        {
            return AskWarning(f, key, question, param, _attention, IloscPrzyciskow.TRZY);
        }

        /// <summary>
        /// With a non-empty param the key goes through formatText, which keeps '/' in the key,
        /// otherwise through getText; both use section f.Name. The dialog shows the warning image
        /// and the current _yes, _no and _cancel words, which hold the English literals until
        /// InitLang has run.
        /// </summary>
        private static FastQuestionResult AskWarning(Form f, string key, string question, string param, string title, IloscPrzyciskow buttons)
        {
            string text = !string.IsNullOrEmpty(param) ? formatText(f, key, question, param) : getText(f, key, question);
            return FastQuestion.ShowQuestion(text, title, ImageType.Warning, buttons, _yes, _no, _cancel);
        }

    }
    /// <summary>
    /// EN and PL make translate return the fixed defaults, and LangTranslateFromEN/PL look up the
    /// file with that default. orginal acts like EN in globalText but falls to the default branch
    /// in the translate methods.
    /// </summary>
    public enum internalLangConvertType
    {
        orginal,
        EN, PL,
        LangTranslateFromEN, LangTranslateFromPL
    }
}
