/*
 * Applies dark or light color themes to Windows Forms windows and their controls. Title-bar colors
 * go through the DWM attribute call and are guarded by the BETER_THAN_7 flag. Control colors are
 * set directly by setTexts, which walks a form's control tree and hands each control to a small
 * per-type setter. DARK_MODE is shared state: the overloads without a dark argument and the
 * BackColor, ForeColor, cellInRed, text and ControlsColor members read it on each call, so
 * changing it affects only styling applied afterwards. The palette fields are public and mutable,
 * so any later styling call uses the edited values.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SelvaRa
{
    public static class VisualStyles
    {
        public static Boolean useVisualStyles = true;
        /// <summary>
        /// When false, setDefaultDarkScheme, setGreenScheme and setRedScheme skip every title-bar
        /// DWM call and change only control colors. It starts true, and isBetterThanWindows7 does
        /// not update it in this class.
        /// </summary>
        public static Boolean BETER_THAN_7 = true;

        /// <summary>
        /// Attribute ids passed to DwmSetWindowAttribute for the window border, caption background
        /// and caption text colors; each takes a 4-byte COLORREF.
        /// </summary>
        private const int DWMWA_BORDER_COLOR = 34;
        private const int DWMWA_CAPTION_COLOR = 35;
        private const int DWMWA_TEXT_COLOR = 36;
        /// <summary>
        /// All-ones value passed in place of a COLORREF to return an attribute to the system's own
        /// color, used by setLightHeaderBack.
        /// </summary>
        private const uint DWMWA_COLOR_DEFAULT = 0xFFFFFFFF;
        /// <summary>
        /// Returns an HRESULT, so the Try methods treat only 0 (S_OK) as success; a failure code
        /// comes back as false rather than as an exception.
        /// </summary>
        [DllImport("dwmapi.dll")]
        private static extern int DwmSetWindowAttribute(IntPtr hwnd, int attr, ref uint pvAttribute, int cbAttribute);

        /// <summary>
        /// Dark grid palette read by SetDarkDataGridMode when dark is true; backGround colors the
        /// empty area outside the cells, and backAlt colors the alternating rows.
        /// </summary>
        public static Color backGroundGridDark = Color.FromArgb(40, 40, 40);
        public static Color backGridDark = Color.FromArgb(52, 52, 52);
        public static Color backAltGridDark = Color.FromArgb(70, 70, 70);
        public static Color gridGridDark = Color.FromArgb(64, 64, 64);
        public static Color textGridDark = Color.FromArgb(244, 244, 244);
        public static Color headerGridDark = Color.FromArgb(50, 50, 50);
        public static Color selBackGridDark = Color.FromArgb(0, 122, 204);
        public static Color selTextGridDark = Color.FromArgb(244, 244, 244);
        public static Color cellInRedGridDark = Color.FromArgb(255, 172, 172);

        /// <summary>
        /// Light counterparts used when dark is false, each in the same role as its dark field.
        /// </summary>
        public static Color backGroundGridLight = Color.FromArgb(64, 64, 64);
        public static Color backGridLight = Color.FromArgb(245, 245, 245);
        public static Color backAltGridLight = Color.FromArgb(222, 222, 222);
        public static Color gridGridLight = Color.FromArgb(200, 200, 200);
        public static Color textGridLight = Color.FromArgb(12, 12, 12);
        public static Color headerGridLight = Color.FromArgb(224, 224, 224);
        public static Color selBackGridLight = Color.FromArgb(0, 120, 215);
        public static Color selTextGridLight = Color.FromArgb(255, 255, 255);
        public static Color cellInRedGridLight = Color.FromArgb(124, 0, 0);


        /// <summary>
        /// Form-level colors returned by the BackColor and ForeColor properties according to
        /// DARK_MODE.
        /// </summary>
        public static Color ForeColorDark = Color.FromArgb(224, 224, 224);
        public static Color BackColorDark = Color.FromArgb(32, 32, 32);
        public static Color ForeColorLight = Color.FromArgb(32, 32, 32);
        public static Color BackColorLight = Color.White;

        /// <summary>
        /// Global theme switch read at call time by the overloads without a dark argument and by
        /// the color properties; it defaults to dark.
        /// </summary>
        public static Boolean DARK_MODE = true;

        /// <summary>
        /// Returns false only when the reported name contains WINDOWS7 after spaces are removed and
        /// letters uppercased. For example, "Windows 7 Ultimate" becomes "WINDOWS7ULTIMATE" and
        /// yields false, while "Windows 10" becomes "WINDOWS10" and yields true. A null or empty
        /// name, or any exception from the lookup, falls through to true.
        /// </summary>
        public static Boolean isBetterThanWindows7()
        {
            try
            {
                String s = win_version.WinVersion.windowsName();
                if (!String.IsNullOrEmpty(s))
                {
                    return s.Replace(" ", "").ToUpper().IndexOf("WINDOWS7") < 0;
                }
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// Packs a color into the Win32 COLORREF layout 0x00BBGGRR, with red in the low byte and
        /// alpha dropped. Example: (160, 0, 0) gives 0x000000A0 and (64, 64, 64) gives 0x00404040.
        /// </summary>
        private static uint ColorToColorRef(Color c)
        {
            return (uint)(c.R | (c.G << 8) | (c.B << 16));
        }

        /// <summary>تغيير خلفية حدود النوافذ</summary>
        public static Boolean TrySetBorderColor(Form form, Color color)
        {
            uint c = ColorToColorRef(color);
            // Reading form.Handle forces the window handle to be created if it does not exist yet,
            // so this can be called before the form is shown.
            return DwmSetWindowAttribute(form.Handle, DWMWA_BORDER_COLOR, ref c, 4) == 0;
        }

        /// <summary>تغيير خلفية الشريط العلوي في النوافذ</summary>
        public static Boolean TrySetCaptionColor(Form form, Color color)
        {
            uint c = ColorToColorRef(color);
            return DwmSetWindowAttribute(form.Handle, DWMWA_CAPTION_COLOR, ref c, 4) == 0;
        }

        /// <summary>تغيير لون الكتابة الرئيسية في الشريط العلوي للنوافذ</summary>
        public static Boolean TrySetHeaderTextColor(Form form, Color color)
        {
            uint c = ColorToColorRef(color);
            return DwmSetWindowAttribute(form.Handle, DWMWA_TEXT_COLOR, ref c, 4) == 0;
        }

        /// <summary>
        /// Passes the default value for each attribute to reset the border, caption and caption
        /// text to the system colors. The non-short-circuit &amp; makes all three calls run even
        /// after one fails, and the result is true only if all three succeed; the caller here
        /// ignores it.
        /// </summary>
        private static Boolean setLightHeaderBack(Form form)
        {
            try
            {
                uint c = DWMWA_COLOR_DEFAULT;
                Boolean bo = DwmSetWindowAttribute(form.Handle, DWMWA_BORDER_COLOR, ref c, 4) == 0;
                Boolean ca = DwmSetWindowAttribute(form.Handle, DWMWA_CAPTION_COLOR, ref c, 4) == 0;
                Boolean to = DwmSetWindowAttribute(form.Handle, DWMWA_TEXT_COLOR, ref c, 4) == 0;
                return bo & ca & to;
            }
            catch
            {
                return false;
            }
        }

        public static void setDefaultDarkScheme(Form f)
        {
            setDefaultDarkScheme(f, VisualStyles.DARK_MODE);
        }



        /// <summary>
        /// Title-bar work happens only when BETER_THAN_7 is set. The control colors from setTexts
        /// are applied in every case, and noTextBoxes and noButtons skip those groups of controls.
        /// </summary>
        public static void setDefaultDarkScheme(Form f, Boolean dark, Boolean noTextBoxes = false, Boolean noButtons = false)
        {
            if (BETER_THAN_7)
            {
                if (dark)
                {
                    setDarkHeader(f);
                    // Padding is zeroed only in the dark branch; the light branch leaves whatever
                    // padding the form already has.
                    f.Padding = new Padding(0);
                }
                else
                {
                    setLightHeaderBack(f);
                }
            }
            setTexts(f, dark, noTextBoxes, noButtons);
        }

        /// <summary>
        /// Each Try call reports failure by returning false, and those results are ignored. The
        /// catch swallows exceptions such as a failed native call, so the form simply keeps its
        /// default caption.
        /// </summary>
        private static void setDarkHeader(Form f)
        {
            try
            {
                TrySetBorderColor(f, Color.FromArgb(160, 160, 160));
                TrySetCaptionColor(f, Color.FromArgb(64, 64, 64));
                TrySetHeaderTextColor(f, Color.FromArgb(224, 224, 224));  // not full white
            }
            catch
            {
            }
        }

        /// <summary>
        /// Evaluated on each read, so it follows any change to DARK_MODE made after startup.
        /// </summary>
        public static Color BackColor
        {
            get
            {
                if (DARK_MODE)
                    return VisualStyles.BackColorDark;
                return VisualStyles.BackColorLight;
            }
        }
        public static Color ForeColor
        {
            get
            {
                if (DARK_MODE)
                    return VisualStyles.ForeColorDark;
                return VisualStyles.ForeColorLight;
            }
        }

        /// <summary>إعطاء اللون المعاكس</summary>
        public static Color Negative(Color c)
        {
            // Inverts each RGB channel and keeps alpha; for example, (200, 100, 0) becomes (55,
            // 155, 255).
            return Color.FromArgb(c.A, 255 - c.R, 255 - c.G, 255 - c.B);
        }

        /// <summary>
        /// Changes only the title bar and border and never touches child controls, unlike
        /// setDefaultDarkScheme; it does nothing unless BETER_THAN_7 is set.
        /// </summary>
        public static void setGreenScheme(Form f)
        {
            if (BETER_THAN_7)
            {
                try
                {
                    TrySetBorderColor(f, Color.FromArgb(0, 100, 0));
                    TrySetCaptionColor(f, Color.FromArgb(0, 64, 0));
                    TrySetHeaderTextColor(f, Color.Lime);
                    f.Padding = new Padding(0);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Same pattern as setGreenScheme, with a red border, pink caption and dark red caption
        /// text.
        /// </summary>
        public static void setRedScheme(Form f)
        {
            if (BETER_THAN_7)
            {
                try
                {
                    TrySetBorderColor(f, Color.FromArgb(160, 0, 0));
                    TrySetCaptionColor(f, Color.FromArgb(230, 100, 100));
                    TrySetHeaderTextColor(f, Color.FromArgb(64, 0, 0));
                    f.Padding = new Padding(0);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Returns the current color for red cells in data grid.
        /// Contains the dark/light mode logic.
        /// </summary>
        public static Color cellInRed
        {
            get
            {
                if (DARK_MODE) return cellInRedGridDark;
                return cellInRedGridLight;
            }
        }
        /// <summary>
        /// Grid text color for the current mode, the same choice SetDarkDataGridMode makes for
        /// DefaultCellStyle.ForeColor.
        /// </summary>
        public static Color text
        {
            get
            {
                if (DARK_MODE) return textGridDark;
                return textGridLight;
            }
        }


        public static void SetDarkDataGridMode(DataGridView dgv)
        {
            VisualStyles.SetDarkDataGridMode(dgv, VisualStyles.DARK_MODE);

        }

        /// <summary>
        /// Picks one of the two palettes, then writes it into the grid's default, alternating-row,
        /// column-header and row-header styles. Styles set directly on columns, rows or cells still
        /// take precedence over these defaults.
        /// </summary>
        public static void SetDarkDataGridMode(DataGridView dgv, Boolean dark)
        {
            Color back;
            Color backGrid;
            Color backAltGrid;
            Color gridGrid;
            Color textGrid;
            Color headerGrid;
            Color selBack;
            Color selText;
            if (dark)
            {
                back = VisualStyles.backGroundGridDark;
                backGrid = VisualStyles.backGridDark;
                backAltGrid = VisualStyles.backAltGridDark;
                gridGrid = VisualStyles.gridGridDark;
                textGrid = VisualStyles.textGridDark;
                headerGrid = VisualStyles.headerGridDark;
                selBack = VisualStyles.selBackGridDark;
                selText = VisualStyles.selTextGridDark;
            }
            else
            {
                back = VisualStyles.backGroundGridLight;
                backGrid = VisualStyles.backGridLight;
                backAltGrid = VisualStyles.backAltGridLight;
                gridGrid = VisualStyles.gridGridLight;
                textGrid = VisualStyles.textGridLight;
                headerGrid = VisualStyles.headerGridLight;
                selBack = VisualStyles.selBackGridLight;
                selText = VisualStyles.selTextGridLight;
            }

            // Without this, the headers are drawn with the system visual style and the header
            // colors below are ignored.
            dgv.EnableHeadersVisualStyles = false;
            dgv.BackgroundColor = back;
            dgv.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            dgv.GridColor = gridGrid;

            dgv.DefaultCellStyle.BackColor = backGrid;
            dgv.DefaultCellStyle.ForeColor = textGrid;
            dgv.DefaultCellStyle.SelectionBackColor = selBack;
            dgv.DefaultCellStyle.SelectionForeColor = selText;

            dgv.AlternatingRowsDefaultCellStyle.BackColor = backAltGrid;
            dgv.AlternatingRowsDefaultCellStyle.ForeColor = textGrid;
            dgv.AlternatingRowsDefaultCellStyle.SelectionBackColor = selBack;
            dgv.AlternatingRowsDefaultCellStyle.SelectionForeColor = selText;

            dgv.ColumnHeadersDefaultCellStyle.BackColor = headerGrid;
            dgv.ColumnHeadersDefaultCellStyle.ForeColor = textGrid;
            // Header selection colors equal the normal ones, so a header does not change color
            // when its column or row is selected.
            dgv.ColumnHeadersDefaultCellStyle.SelectionBackColor = headerGrid;
            dgv.ColumnHeadersDefaultCellStyle.SelectionForeColor = textGrid;

            dgv.RowHeadersDefaultCellStyle.BackColor = headerGrid;
            dgv.RowHeadersDefaultCellStyle.ForeColor = textGrid;
            dgv.RowHeadersDefaultCellStyle.SelectionBackColor = headerGrid;
            dgv.RowHeadersDefaultCellStyle.SelectionForeColor = textGrid;

            // Replaces the default raised header borders with flat single lines to match the cell
            // borders set above.
            dgv.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dgv.AdvancedColumnHeadersBorderStyle.All = DataGridViewAdvancedCellBorderStyle.Single;
            dgv.AdvancedRowHeadersBorderStyle.All = DataGridViewAdvancedCellBorderStyle.Single;
        }

        /// <summary>
        /// Walks the control tree depth first. The type tests run top to bottom and the first match
        /// wins, so CheckedListBox must stay ahead of ListBox, which it derives from. Only controls
        /// that match no test are recursed into, so the children of a matched control are never
        /// visited, and neither are those of the skipped ComboBox, Button, CheckBox and
        /// RadioButton.
        /// </summary>
        public static void setTexts(Control c, Boolean dark, Boolean noTextBoxes, Boolean noButtons)
        {
            XText xtext = c as XText;
            if (xtext != null)
            {
                if (!noTextBoxes)
                    setXText(xtext, dark);
            }
            else if (c is myLogText)
            {
                if (!noTextBoxes)
                    setMyLogText((myLogText)c, dark);
            }
            else if (c is TextBox)
            {
                if (!noTextBoxes)
                    setControl((TextBox)c, dark);
            }
            else if (c is NumericUpDown)
            {
                ((NumericUpDown)c).BorderStyle = BorderStyle.FixedSingle;
                // Styled whether or not noTextBoxes is set, as is DarkComboBox below.
                setControl((NumericUpDown)c, dark);
            }
            else if (c is DarkComboBox)
            {
                setControl((DarkComboBox)c, dark);
            }
            else if (c is CheckedListBox)
            {
                if (!noTextBoxes)
                {
                    ((CheckedListBox)c).BorderStyle = BorderStyle.FixedSingle;
                    setControl((CheckedListBox)c, dark);
                }
            }
            else if (c is ListBox)
            {
                if (!noTextBoxes)
                {
                    ((ListBox)c).BorderStyle = BorderStyle.FixedSingle;
                    setControl((ListBox)c, dark);
                }
            }
            else if (c is XButton)
            {
                if (!noButtons)
                {
                    XButton xb = (XButton)c;
                    // IgnoreForeColorChange lets a button keep its own text color while its
                    // outline still follows the theme; updateColors runs only after the properties
                    // are changed.
                    if (dark)
                    {
                        if (!xb.IgnoreForeColorChange)
                            xb.ForeColor = Color.FromArgb(224, 224, 224);
                        xb.outlineColor = Color.Gray;
                        xb.updateColors();
                    }
                    else
                    {
                        if (!xb.IgnoreForeColorChange)
                            xb.ForeColor = Color.FromArgb(244, 244, 244);
                        xb.outlineColor = Color.FromArgb(218, 218, 218);
                        xb.updateColors();
                    }

                }
            }
            else if (c is ComboBox || c is Button || c is CheckBox || c is RadioButton)
            {
            }
            else
                foreach (Control c1 in c.Controls)
                {
                    // Reached for containers such as the form itself, panels and group boxes, and
                    // for any control type not listed above.
                    setTexts(c1, dark, noTextBoxes, noButtons);
                }
        }

        /// <summary>
        /// Ignores the dark flag and always sets lime text on a dark green background, both on the
        /// control and on its textLog child.
        /// </summary>
        private static void setMyLogText(myLogText c, Boolean dark)
        {
            c.textLog.ForeColor = c.ForeColor = Color.Lime;
            c.textLog.BackColor = c.BackColor = Color.FromArgb(0, 32, 0);
        }

        /// <summary>
        /// In dark mode halves each channel with truncation, so (255, 192, 192) becomes (127, 96,
        /// 96); in light mode it returns the input unchanged. The dark result is always opaque
        /// because alpha is not copied.
        /// </summary>
        public static Color ControlsColor(Color light)
        {
            if (!DARK_MODE) return light;
            int R = (int)(light.R * 0.5);
            int G = (int)(light.G * 0.5);
            int B = (int)(light.B * 0.5);
            return Color.FromArgb(R, G, B);
        }
        /// <summary>
        /// Same halving as ControlsColor, but applied regardless of DARK_MODE.
        /// </summary>
        public static Color makeDarkColor(Color light)
        {
            int R = (int)(light.R * 0.5);
            int G = (int)(light.G * 0.5);
            int B = (int)(light.B * 0.5);
            return Color.FromArgb(R, G, B);
        }

        /// <summary>
        /// Shared by TextBox, NumericUpDown, DarkComboBox, CheckedListBox and ListBox: mid-dark
        /// gray with near-white text, or light gray with dark text.
        /// </summary>
        private static void setControl(Control c, Boolean dark)
        {
            if (dark)
            {
                c.BackColor = Color.FromArgb(58, 58, 58);
                c.ForeColor = Color.FromArgb(244, 244, 244);
            }
            else
            {
                c.BackColor = Color.FromArgb(224, 224, 224);
                c.ForeColor = Color.FromArgb(32, 32, 32);
            }
        }

        /// <summary>
        /// Returns early for boxes marked IgnoreColorChange and leaves even their border style
        /// alone. In dark mode the error and required backgrounds are the light ones halved, so
        /// (200, 222, 255) becomes (100, 111, 127). The active backgrounds stay bright, and
        /// foreColorActive is dark in both modes so the text reads against them.
        /// </summary>
        private static void setXText(XText c, Boolean dark)
        {
            if (c.IgnoreColorChange)
                return;
            if (dark)
            {
                c.BackColorActivate = Color.FromArgb(192, 255, 192);
                c.BackColorError = makeDarkColor(Color.FromArgb(255, 192, 192));
                c.BackColorErrorActivate = Color.FromArgb(255, 255, 128);
                c.BackColorNormal = Color.FromArgb(58, 58, 58);
                c.BackColorRequired = makeDarkColor(Color.FromArgb(200, 222, 255));
                // isRequired is read once here, so changing it later does not select a new text
                // color until this method runs again.
                if (!c.isRequired)
                {
                    c.foreColor = Color.FromArgb(244, 244, 244);
                }
                else
                {
                    c.foreColor = Color.FromArgb(255, 224, 192);
                }
                c.foreColorActive = Color.FromArgb(32, 32, 32);
            }
            else
            {
                c.BackColorActivate = Color.FromArgb(192, 255, 192);
                c.BackColorError = Color.FromArgb(255, 192, 192);
                c.BackColorErrorActivate = Color.FromArgb(255, 255, 128);
                c.BackColorNormal = Color.FromArgb(234, 234, 234);
                c.BackColorRequired = Color.FromArgb(200, 222, 255);
                c.foreColor = Color.FromArgb(32, 32, 32);
                c.foreColorActive = Color.FromArgb(32, 32, 32);
            }
            c.BorderStyle = BorderStyle.FixedSingle;
            // Runs only after every color above has been assigned.
            c.setBColor();
        }



        /// <summary>
        /// Classic has no case in setXButtonGradients, so passing it changes no colors and only
        /// calls updateColors.
        /// </summary>
        public enum ColorScheme
        {
            black,
            red,
            green,
            yellow,
            Classic,
            dark_red
        }
        /// <summary>
        /// Writes one preset of gradient, outline, selection outline and disabled colors, then
        /// calls updateColors once at the end whatever the scheme.
        /// </summary>
        public static void setXButtonGradients(XButton x, VisualStyles.ColorScheme colorScheme)
        {
            switch (colorScheme)
            {
                case VisualStyles.ColorScheme.black:
                    {
                        x.gradientBottom = Color.FromArgb(8, 8, 8);
                        x.gradientHighLight = Color.FromArgb(92, 92, 92);
                        x.gradientTop = Color.FromArgb(32, 32, 32);
                        if (!x.IgnoreForeColorChange)
                            x.ForeColor = Color.FromArgb(224, 224, 224);
                        x.alwaysOutlineColor = Color.FromArgb(202, 202, 255);
                        x.outlineColor = Color.FromArgb(224, 224, 224);
                        // Only the black scheme gives the selection outline its own color. The
                        // other schemes copy outlineColor by value, since Color is a struct, so
                        // later changes to outlineColor do not carry over.
                        x.colorOutlineSelection = Color.DodgerBlue;
                        x.disabledColor = Color.FromArgb(120, 120, 120);
                    }
                    break;
                case VisualStyles.ColorScheme.red:
                    {
                        x.gradientBottom = Color.FromArgb(64, 0, 0);
                        x.gradientHighLight = Color.FromArgb(255, 128, 128);
                        x.gradientTop = Color.FromArgb(192, 0, 0);
                        if (!x.IgnoreForeColorChange)
                            x.ForeColor = Color.FromArgb(255, 255, 192);
                        x.alwaysOutlineColor = Color.FromArgb(255, 192, 192);
                        x.outlineColor = Color.FromArgb(255, 192, 192);
                        x.colorOutlineSelection = x.outlineColor;
                        x.disabledColor = Color.FromArgb(180, 90, 90);
                    }
                    break;
                case VisualStyles.ColorScheme.dark_red:
                    {
                        x.gradientBottom = Color.FromArgb(32, 0, 0);
                        x.gradientHighLight = Color.FromArgb(160, 64, 64);
                        x.gradientTop = Color.FromArgb(96, 0, 0);
                        if (!x.IgnoreForeColorChange)
                            x.ForeColor = Color.FromArgb(255, 224, 192);
                        x.alwaysOutlineColor = Color.FromArgb(192, 128, 128);
                        x.outlineColor = Color.FromArgb(192, 128, 128);
                        x.colorOutlineSelection = x.outlineColor;
                        x.disabledColor = Color.FromArgb(120, 60, 60);
                    }
                    break;
                case VisualStyles.ColorScheme.green:
                    {
                        x.gradientBottom = Color.FromArgb(0, 40, 0);
                        x.gradientHighLight = Color.LimeGreen;
                        x.gradientTop = Color.DarkGreen;
                        if (!x.IgnoreForeColorChange)
                            x.ForeColor = Color.White;
                        x.alwaysOutlineColor = Color.Lime;
                        x.outlineColor = Color.FromArgb(0, 192, 0);
                        x.colorOutlineSelection = x.outlineColor;
                        x.disabledColor = Color.FromArgb(90, 180, 90);
                    }
                    break;
                case VisualStyles.ColorScheme.yellow:
                    {
                        x.gradientBottom = Color.FromArgb(64, 64, 0);
                        x.gradientHighLight = Color.FromArgb(255, 255, 192);
                        x.gradientTop = Color.Olive;
                        if (!x.IgnoreForeColorChange)
                            x.ForeColor = Color.Black;
                        x.alwaysOutlineColor = Color.Goldenrod;
                        x.outlineColor = Color.FromArgb(192, 192, 0);
                        x.colorOutlineSelection = x.outlineColor;
                        x.disabledColor = Color.FromArgb(180, 180, 90);
                    }
                    break;
            }
            x.updateColors();
        }

    }
}
