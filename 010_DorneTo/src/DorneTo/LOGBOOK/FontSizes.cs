/*
 * Holds three font sizes for text, grid and button controls, keeps them in the config section
 * "fontsSize", and applies them to a control tree. LOAD_DEFAULTS may lower the defaults on
 * high-DPI screens, LOAD then replaces them with stored values, and setFormFontSize applies the
 * result recursively. A control's Tag string can exclude it or shift its size.
 */
using System;
using ADMIN;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Drawing;

namespace DorneTo.LOGBOOK
{
    class FontSizes
    {
        private static String sect = "fontsSize";
        /// <summary>
        /// Each field's current value is the fallback, so a key missing from the config keeps
        /// whatever the initializer or LOAD_DEFAULTS set.
        /// </summary>
        public static void LOAD()
        {
            textFontSize = Config.ReadDoubleValue(sect, "textFontSize", textFontSize);
            gridFontSize = Config.ReadDoubleValue(sect, "gridFontSize", gridFontSize);
            buttonFontSize = Config.ReadDoubleValue(sect, "buttonFontSize", buttonFontSize);
        }

        public static void SAVE()
        {
            Config.WriteValue(sect, "textFontSize", textFontSize);
            Config.WriteValue(sect, "gridFontSize", gridFontSize);
            Config.WriteValue(sect, "buttonFontSize", buttonFontSize);
        }

        public static double textFontSize = 9;
        public static double gridFontSize = 8;
        public static double buttonFontSize = 10;

        /// <summary>
        /// Picks a size by control type, applies it unless the Tag opts out, then recurses into
        /// every child with the same flags. An ignore flag sets fs to -1, which only skips this
        /// control; its children are still visited.
        /// </summary>
        public static void setFormFontSize(Control c , bool ignoreButtonsSize = false , bool ignoreGridsSize = false)
        {
            double fs = textFontSize;
            if (c is Button || c is XButton)
            {
                if (ignoreButtonsSize) fs = -1;
                else fs = buttonFontSize;
            }
            if (c is DataGrid)
            {
                if (ignoreGridsSize) fs = -1;
                else fs = gridFontSize;
            }
            if (fs > 0 && checkTag(c)) c.Font = new Font(c.Font.FontFamily, checkTagMinus(c , fs), c.Font.Style, GraphicsUnit.Point);
            if (c.HasChildren)
            {
                foreach (Control cc in c.Controls) setFormFontSize(cc, ignoreButtonsSize, ignoreGridsSize);
            }
        }

        /// <summary>
        /// A Tag of "FontSize" followed by a number adds that number to fs: with textFontSize 9 and
        /// Tag "FontSize-1", Substring(8) gives "-1" and the control gets 8. Any other tag, an
        /// empty suffix or an unparseable one returns fs unchanged.
        /// </summary>
        private static float checkTagMinus(Control c, double fs)
        {
            try
            {
                if (c.Tag != null && c.Tag is string)
                {
                    string tag = c.Tag as string;
                    if (tag.StartsWith("FontSize"))
                    {
                        tag = tag.Substring(8);
                        if (!String.IsNullOrEmpty(tag))
                        {
                            double d;
                            if (Double.TryParse(PROCKI.ConvDotToDecimalSep(tag), out d)) return (float)(fs + d);
                        }
                    }
                }
            }
            catch { }
            return (float)fs;
        }

        private static bool checkTag(Control c)
        {
            try
            {
                // Only the exact string "IgnoreFontSize" excludes a control; other tags still
                // allow resizing.
                if (c.Tag != null && c.Tag is string && ((string)c.Tag) == "IgnoreFontSize") return false;
            }
            catch { }
            return true;
        }

        internal static void LOAD_DEFAULTS()//For high resolution monitors
        {
            try
            {
                double dpi = 1;
                using (RegistryKey dpiKey = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop\WindowMetrics"))
                    if (dpiKey != null)
                    {
                        object value = dpiKey.GetValue("AppliedDPI");
                        if (value != null)
                        {
                            // 96 DPI is 100% scaling, so 144 gives 1.5 and all three sizes drop to
                            // 8, while 120 gives exactly 1.25 and changes nothing. A registry
                            // value that is not an int makes the cast throw, and the empty catch
                            // ignores it.
                            int dd = (int)value;
                            dpi = dd / 96.0;
                            if (dpi > 1.25)
                            {
                                textFontSize = 8;
                                gridFontSize = 8;
                                buttonFontSize = 8;
                            }
                        }
                    }
            }
            catch (Exception)
            {
            }
        }
    }
}
