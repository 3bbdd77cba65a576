/*
 * Keeps process-wide font sizes and family names in static fields and applies them to Windows
 * Forms controls. LOAD and SAVE move the values to and from the Config section given by
 * Config.machine, and LOAD_DEFAULTS lowers three sizes on high-DPI desktops. setFontSizes sets the
 * sizes directly. None of these touch any control, so a form changes only when setFormFontSize
 * walks it again. That walk sizes the control tree and then the ContextMenuStrips held in the
 * form's component container. It picks a size by control kind and a family through GetFamily, and
 * a string Tag can skip a control or offset its size.
 */
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Windows.Forms;

public static class FontSizes
{
    /// <summary>
    /// Builds a point-sized font and raises any size under 6 to 6, so the two-point XButton
    /// reduction cannot produce an unusable font; for example, a 7-point button gets a 5-point
    /// small font, raised here to 6.
    /// </summary>
    private static Font GetFont(string family, float size, FontStyle style)
    {
        if (size < 6f)
        {
            size = 6f;
        }

        return new Font(family, size, style, GraphicsUnit.Point);
    }

    public static double textFontSize = 10;
    public static double gridFontSize = 10;
    public static double buttonFontSize = 10;
    public static double smallButtonFontSize = 8;
    public static double boxFontSize = 10;

    private static string Sect = "fontsSize";

    /// <summary>
    /// When true, each control keeps its current family and only its size changes; when false, the
    /// three names below are applied by control kind.
    /// </summary>
    public static bool defaultFonts = true;
    public static string baseFontName = "Microsoft Sans Serif";
    public static string gridFontName = "Microsoft Sans Serif";
    public static string menuFontName = "Segoe UI";

    public static void setFontSizes(double _text, double _grid, double _button, double _box)
    {
        textFontSize = _text;
        gridFontSize = _grid;
        buttonFontSize = _button;
        smallButtonFontSize = _button - 2.0;
        boxFontSize = _box;
    }

    public static void LOAD()
    {
        // Every read passes the current field as its fallback, so a missing key keeps the
        // in-memory value. smallButtonFontSize is rebuilt from the loaded button size (12 gives
        // 10), which is why SAVE does not store it.
        string sect = Config.machine(Sect);
        textFontSize = Config.ReadDoubleValue(sect, "textFontSize", textFontSize);
        gridFontSize = Config.ReadDoubleValue(sect, "gridFontSize", gridFontSize);
        buttonFontSize = Config.ReadDoubleValue(sect, "buttonFontSize", buttonFontSize);
        smallButtonFontSize = buttonFontSize - 2.0;
        boxFontSize = Config.ReadDoubleValue(sect, "boxFontSize", boxFontSize);

        defaultFonts = Config.ReadBoolValue(sect, "defaultFonts", defaultFonts);
        baseFontName = Config.ReadValue(sect, "textFontName", baseFontName);
        gridFontName = Config.ReadValue(sect, "gridFontName", gridFontName);
        menuFontName = Config.ReadValue(sect, "menuFontName", menuFontName);
    }

    public static void SAVE()
    {
        string sect = Config.machine(Sect);
        Config.WriteValue(sect, "textFontSize", textFontSize);
        Config.WriteValue(sect, "gridFontSize", gridFontSize);
        Config.WriteValue(sect, "buttonFontSize", buttonFontSize);
        Config.WriteValue(sect, "boxFontSize", boxFontSize);
        Config.WriteValue(sect, "defaultFonts", defaultFonts);
        Config.WriteValue(sect, "textFontName", baseFontName);
        Config.WriteValue(sect, "gridFontName", gridFontName);
        Config.WriteValue(sect, "menuFontName", menuFontName);
    }

    private static string GetFamily(Control c)
    {
        if (defaultFonts)
            return c.Font.FontFamily.Name;
        if (c is DataGridView || c is DataGrid)
            return gridFontName;
        if (c is MenuStrip || c is ToolStrip || c is ContextMenuStrip)
            return menuFontName;
        return baseFontName;
    }

    private static string GetFamily(ToolStripItem c)
    {
        if (defaultFonts == false)
            return menuFontName;
        return c.Font.FontFamily.Name;
    }

    /// <summary>
    /// The control walk covers only what is in Controls, and ContextMenuStrips exist only in the
    /// component container, so both passes are needed. Exceptions are logged rather than thrown, so
    /// a font failure does not stop the form from opening.
    /// </summary>
    public static void setFormFontSize(Control root, System.ComponentModel.IContainer components, bool ignoreButtons = false, bool ignoreGrids = false, bool ignoreBoxes = false)
    {
        try
        {
            ApplyToControl(root, ignoreButtons, ignoreGrids, ignoreBoxes);
            ApplyToMenuComponents(components, ignoreButtons, ignoreGrids, ignoreBoxes);
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
        }
    }

    private static void ApplyToControl(Control c, bool ignoreButtons, bool ignoreGrids, bool ignoreBoxes)
    {
        try
        {
            double size = SelectFontSize(c, ignoreButtons, ignoreGrids, ignoreBoxes);
            // A size of -1 from SelectFontSize marks an ignored category. A Tag starting with
            // IgnoreFontSize skips only this control, and its children are still visited below.
            if (size > 0.0 && checkTag(c.Tag))
            {
                float fsMinus = checkTagMinus(c.Tag, size);
                string fam = GetFamily(c);

                c.Font = GetFont(fam, fsMinus, c.Font.Style);

                if (c is XButton)
                {
                    XButton btn = (XButton)c;
                    btn.SmallFont = GetFont(fam, fsMinus - 2f, btn.SmallFont.Style);
                }
            }

            // A MenuStrip always uses textFontSize, and its items are walked separately because
            // they are not in Controls. Passing ms selects the ToolStrip overload of GetFamily,
            // which is more specific than the Control overload.
            if (c is MenuStrip ms)
            {
                double size2 = textFontSize;
                if (size2 > 0.0 && checkTag(ms.Tag))
                {
                    float fsMinus2 = checkTagMinus(ms.Tag, size2);
                    string fam2 = GetFamily(ms);
                    ms.Font = GetFont(fam2, fsMinus2, ms.Font.Style);
                }

                foreach (object it in ms.Items)
                    ApplyToolStripRecursive((ToolStripItem)it);
            }

            // Each child call has its own try, so a failure in one subtree is logged and its
            // siblings are still sized. A failure earlier in this method skips all of this
            // control's children.
            foreach (object child in c.Controls)
                ApplyToControl((Control)child, ignoreButtons, ignoreGrids, ignoreBoxes);
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
        }
    }

    /// <summary>
    /// Tests run in order and return -1 for an ignored category. Anything unmatched, such as labels
    /// and panels, falls back to textFontSize.
    /// </summary>
    private static double SelectFontSize(Control c, bool ignoreButtons, bool ignoreGrids, bool ignoreBoxes)
    {
        try
        {
            if (c is Button)
                return ignoreButtons ? -1.0 : buttonFontSize;

            if (c is DataGridView || c is DataGrid)
                return ignoreGrids ? -1.0 : gridFontSize;

            if (c is ComboBox || c is TextBox || c is NumericUpDown || c is ListBox || c is TabControl || c is TabPage || c is ListView)
                return ignoreBoxes ? -1.0 : boxFontSize;
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
        }

        return textFontSize;
    }

    private static void ApplyToMenuComponents(System.ComponentModel.IContainer components, bool ignoreButtons, bool ignoreGrids, bool ignoreBoxes)
    {
        if (components == null)
            return;

        foreach (System.ComponentModel.IComponent comp in components.Components)
        {
            try
            {
                ContextMenuStrip cms = comp as ContextMenuStrip;
                if (cms != null)
                {
                    double size = textFontSize;
                    if (size > 0.0 && checkTag(cms.Tag))
                    {
                        float fsMinus = checkTagMinus(cms.Tag, size);
                        string fam = GetFamily(cms);
                        cms.Font = GetFont(fam, fsMinus, cms.Font.Style);
                    }

                    foreach (object it in cms.Items)
                        ApplyToolStripRecursive((ToolStripItem)it);
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }
    }

    /// <summary>
    /// If defaultFonts is on but reading the strip's font throws, the empty catch falls through to
    /// menuFontName.
    /// </summary>
    private static string GetFamily(ToolStrip ts)
    {
        try
        {
            if (defaultFonts)
                return ts.Font.FontFamily.Name;
        }
        catch
        {
        }
        return menuFontName;
    }

    private static void ApplyToolStripRecursive(ToolStripItem item)
    {
        try
        {
            ApplyFontToToolStripItem(item);

            ToolStripDropDownItem ddi = item as ToolStripDropDownItem;
            if (ddi != null && ddi.HasDropDownItems)
                foreach (object sub in ddi.DropDownItems)
                    ApplyToolStripRecursive((ToolStripItem)sub);
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
        }
    }

    private static void ApplyFontToToolStripItem(ToolStripItem item)
    {
        try
        {
            double size = textFontSize;
            if (size > 0.0 && checkTag(item.Tag))
            {
                float fsMinus = checkTagMinus(item.Tag, size);
                string fam = GetFamily(item);
                item.Font = GetFont(fam, fsMinus, item.Font.Style);
            }
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
        }
    }

    /// <summary>
    /// Treats a Tag of the form FontSize&lt;number&gt; as an offset to the base size, with a floor
    /// of 8 on the result. With base 10, FontSize-3 gives 7, which is raised to 8, and FontSize+2
    /// gives 12. The eight prefix characters are cut off, and the rest goes through
    /// PROCKI.ConvDotToDecimalSep before a current-culture TryParse. A null, non-string or
    /// unparsable Tag returns the base size, and that path has no floor of 8.
    /// </summary>
    private static float checkTagMinus(object tag, double fs)
    {
        string str = tag as string;
        if (str != null
         && str.StartsWith("FontSize")
         && double.TryParse(PROCKI.ConvDotToDecimalSep(str.Substring(8)), out double v))
        {
            v = fs + v;
            if (v < 8.0)
                v = 8.0;
            return (float)v;
        }

        return (float)fs;
    }

    private static bool checkTag(object tag)
    {
        string str = tag as string;
        if (str != null && str.StartsWith("IgnoreFontSize"))
            return false;
        return true;
    }

    /// <summary>
    /// Reads the per-user AppliedDPI value and counts a missing key or value as 96. Only a scale
    /// above 1.25 sets the text, grid and button sizes to 8: 144 DPI gives 1.5 and applies, while
    /// 120 DPI gives exactly 1.25 and does not. A value that is not a boxed int fails the cast, and
    /// the exception is logged.
    /// </summary>
    public static void LOAD_DEFAULTS()
    {
        try
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Control Panel\\Desktop\\WindowMetrics"))
            {
                object val = key?.GetValue("AppliedDPI");
                int res = (int)(val ?? 96);

                if (res / 96.0 > 1.25)
                {
                    FontSizes.textFontSize = 8.0;
                    FontSizes.gridFontSize = 8.0;
                    FontSizes.buttonFontSize = 8.0;
                }
            }
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
        }
    }
}
