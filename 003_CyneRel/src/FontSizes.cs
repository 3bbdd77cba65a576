/*
 * Holds process-wide font sizes and family names, stores them under the "fontsSize" section
 * through Config, and applies them to a form. setFormFontSize walks the control tree recursively,
 * then the ContextMenuStrip and MenuStrip components in the given container and their nested menu
 * items. For each one it picks a size by control kind, applies an offset or skip from a string
 * Tag, picks a family, and assigns a cached Font that keeps the control's current style. Sizes
 * should be set by LOAD, LOAD_DEFAULTS or setFontSizes before they are applied, and exceptions are
 * swallowed for each control so one failure does not abort the pass.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

public static class FontSizes
{
    public static double textFontSize = 10;
    public static double gridFontSize = 10;
    public static double buttonFontSize = 10;
    public static double boxFontSize = 10;

    private static string Sect = "fontsSize";
    public static bool defaultFonts = true;
    public static string baseFontName = "Microsoft Sans Serif";
    public static string gridFontName = "Microsoft Sans Serif";
    public static string menuFontName = "Segoe UI";

    /// <summary>
    /// One Font instance exists per (family, size, style) and is assigned to every control that
    /// asks for that combination, so the controls share it.
    /// </summary>
    private static readonly Dictionary<(string, float, System.Drawing.FontStyle), System.Drawing.Font> fontCache = new Dictionary<(string, float, System.Drawing.FontStyle), System.Drawing.Font>();

    private static System.Drawing.Font GetFont(string family, float size, System.Drawing.FontStyle style)
    {
        var key = (family, size, style);
        if (!fontCache.TryGetValue(key, out System.Drawing.Font f))
        {
            f = new System.Drawing.Font(family, size, style, System.Drawing.GraphicsUnit.Point);
            fontCache[key] = f;
        }
        return f;
    }

    /// <summary>
    /// Sets the four sizes without saving them; a value of zero or less makes that category
    /// skipped, because every apply path requires fs &gt; 0.
    /// </summary>
    public static void setFontSizes(double _text, double _grid, double _button, double _box)
    {
        textFontSize = _text;
        gridFontSize = _grid;
        buttonFontSize = _button;
        boxFontSize = _box;
    }

    /// <summary>
    /// Each read passes the current field value as the third argument, so the built-in defaults or
    /// earlier values are what the read starts from.
    /// </summary>
    public static void LOAD()
    {
        string s = Config.machine(Sect);
        textFontSize = Config.ReadDoubleValue(s, "textFontSize", textFontSize);
        gridFontSize = Config.ReadDoubleValue(s, "gridFontSize", gridFontSize);
        buttonFontSize = Config.ReadDoubleValue(s, "buttonFontSize", buttonFontSize);
        boxFontSize = Config.ReadDoubleValue(s, "boxFontSize", boxFontSize);

        defaultFonts = Config.ReadBoolValue(s, "defaultFonts", defaultFonts);
        // baseFontName is stored under the key "textFontName", matching SAVE.
        baseFontName = Config.ReadValue(s, "textFontName", baseFontName);
        gridFontName = Config.ReadValue(s, "gridFontName", gridFontName);
        menuFontName = Config.ReadValue(s, "menuFontName", menuFontName);
    }

    public static void SAVE()
    {
        string s = Config.machine(Sect);
        Config.WriteValue(s, "textFontSize", textFontSize);
        Config.WriteValue(s, "gridFontSize", gridFontSize);
        Config.WriteValue(s, "buttonFontSize", buttonFontSize);
        Config.WriteValue(s, "boxFontSize", boxFontSize);

        Config.WriteValue(s, "defaultFonts", defaultFonts);
        Config.WriteValue(s, "textFontName", baseFontName);
        Config.WriteValue(s, "gridFontName", gridFontName);
        Config.WriteValue(s, "menuFontName", menuFontName);
    }

    /// <summary>
    /// When defaultFonts is true the control keeps its own family and only the size changes;
    /// otherwise grids, menu or tool strips, and everything else each take their configured family.
    /// </summary>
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

    /// <summary>
    /// Same rule for menu items: the control's own family by default, otherwise menuFontName for
    /// every item.
    /// </summary>
    private static string GetFamily(ToolStripItem a)
    {
        if (!defaultFonts)
            return menuFontName;

        return a.Font.FontFamily.Name;
    }

    // --------------------------------------------------------------------
    // Glavni API
    // --------------------------------------------------------------------

    public static void setFormFontSize(Control root, System.ComponentModel.IContainer components, bool ignoreButtons = false, bool ignoreGrids = false, bool ignoreBoxes = false)
    {
        try
        {
            ApplyToControl(root, ignoreButtons, ignoreGrids, ignoreBoxes);
            ApplyToMenuComponents(components, ignoreButtons, ignoreGrids, ignoreBoxes);
        }
        catch { }
    }

    /// <summary>
    /// The try covers the recursion too, so an exception on this control skips its remaining
    /// descendants, while a failure inside a child is caught in that child's own call.
    /// </summary>
    private static void ApplyToControl(Control c, bool ignoreButtons, bool ignoreGrids, bool ignoreBoxes)
    {
        try
        {
            double fs = SelectFontSize(c, ignoreButtons, ignoreGrids, ignoreBoxes);
            if (fs > 0 && checkTag(c.Tag))
            {
                float newSize = checkTagMinus(c.Tag, fs);
                string family = GetFamily(c);
                c.Font = GetFont(family, newSize, c.Font.Style);
            }

            // Children are visited even when this control was skipped by an ignore flag or an
            // IgnoreFontSize tag, so those settings do not carry down to descendants.
            foreach (Control child in c.Controls)
                ApplyToControl(child, ignoreButtons, ignoreGrids, ignoreBoxes);
        }
        catch { }
    }

    /// <summary>
    /// Returns -1 as the "leave alone" sentinel for an ignored category. Button is tested first,
    /// TabControl and TabPage count as boxes, and any other control gets textFontSize.
    /// </summary>
    private static double SelectFontSize(Control c, bool ignoreButtons, bool ignoreGrids, bool ignoreBoxes)
    {
        try
        {
            if (c is Button) return ignoreButtons ? -1 : buttonFontSize;
            if (c is DataGridView || c is DataGrid) return ignoreGrids ? -1 : gridFontSize;
            if (c is ComboBox || c is TextBox || c is NumericUpDown || c is ListBox ||
                c is TabControl || c is TabPage || c is ListView) return ignoreBoxes ? -1 : boxFontSize;
        }
        catch { }
        return textFontSize;
    }

    /// <summary>
    /// Menu components use textFontSize, and the ignore flags are not consulted here.
    /// </summary>
    private static void ApplyToMenuComponents(System.ComponentModel.IContainer components, bool ignoreButtons, bool ignoreGrids, bool ignoreBoxes)
    {
        if (components == null) return;

        foreach (object comp in components.Components)
        {
            try
            {
                if (comp is ContextMenuStrip cms)
                {
                    double fs = textFontSize;
                    if (fs > 0 && checkTag(cms.Tag))
                    {
                        float newSize = checkTagMinus(cms.Tag, fs);
                        // cms is a ToolStrip, so this call resolves to the ToolStrip overload
                        // rather than the Control one.
                        string family = GetFamily(cms);
                        cms.Font = GetFont(family, newSize, cms.Font.Style);
                    }
                    foreach (ToolStripItem ti in cms.Items)
                        ApplyToolStripRecursive(ti);
                }
                else if (comp is MenuStrip ms)
                {
                    double fs = textFontSize;
                    if (fs > 0 && checkTag(ms.Tag))
                    {
                        float newSize = checkTagMinus(ms.Tag, fs);
                        string family = GetFamily(ms);
                        ms.Font = GetFont(family, newSize, ms.Font.Style);
                    }
                    foreach (ToolStripItem ti in ms.Items)
                        ApplyToolStripRecursive(ti);
                }
            }
            catch { }
        }
    }

    /// <summary>
    /// Falls back to menuFontName when defaultFonts is off or when reading the strip's current font
    /// throws.
    /// </summary>
    private static string GetFamily(ToolStrip ts)
    {
        try
        {
            if (defaultFonts)
                return ts.Font.FontFamily.Name;
        }
        catch { }
        return menuFontName;
    }

    private static void ApplyToolStripRecursive(ToolStripItem item)
    {
        try
        {
            ApplyFontToToolStripItem(item);
            if (item is ToolStripDropDownItem tsdi && tsdi.HasDropDownItems)
            {
                foreach (ToolStripItem child in tsdi.DropDownItems)
                    ApplyToolStripRecursive(child);
            }
        }
        catch { }
    }

    private static void ApplyFontToToolStripItem(ToolStripItem item)
    {
        try
        {
            double fs = textFontSize;
            if (fs > 0 && checkTag(item.Tag))
            {
                float newSize = checkTagMinus(item.Tag, fs);
                string family = GetFamily(item);
                item.Font = GetFont(family, newSize, item.Font.Style);
            }
        }
        catch { }
    }

    /// <summary>
    /// The text after a "FontSize" prefix is parsed as a signed offset. With fs 10, "FontSize+2"
    /// gives 12, and "FontSize-3" gives 7, which is raised to 8. An unparsable suffix or a
    /// non-string tag returns fs unchanged, and then no minimum of 8 is applied.
    /// </summary>
    private static float checkTagMinus(object tag, double fs)
    {
        string sTag = tag as string;
        if (sTag != null && sTag.StartsWith("FontSize") &&
            double.TryParse(PROCKI.ConvDotToDecimalSep(sTag.Substring("FontSize".Length)), out double plus))
        {
            fs = fs + plus;
            if (fs < 8) fs = 8;
            return (float)fs;
        }
        return (float)fs;
    }

    /// <summary>
    /// Only a string tag beginning with "IgnoreFontSize" excludes the item; null, other objects and
    /// other strings allow it.
    /// </summary>
    private static bool checkTag(object tag)
    {
        string sTag = tag as string;
        if (sTag != null && sTag.StartsWith("IgnoreFontSize"))
            return false;
        return true;
    }

    public static void LOAD_DEFAULTS()
    {
        try
        {
            using (var rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop\WindowMetrics"))
            {
                // A missing subkey or value counts as 96 DPI; a value that is not an int throws on
                // the cast, and the catch leaves the sizes as they were.
                double dpi = (int)(rk?.GetValue("AppliedDPI") ?? 96);
                double ratio = dpi / 96.0;

                // The ratio must exceed 1.25, so 144 DPI (1.5) lowers the sizes to 8 while 120 DPI
                // (exactly 1.25) leaves them. boxFontSize is never changed here.
                if (ratio > 1.25) // 150%, 200%
                {
                    // Za DPI preko 125% smanji fontove
                    textFontSize = 8;
                    gridFontSize = 8;
                    buttonFontSize = 8;
                }
            }
        }
        catch { }
    }
}
