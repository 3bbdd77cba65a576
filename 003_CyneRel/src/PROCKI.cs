using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

/// <summary>
/// Common helpers of all programs: the program's folder, text and number conversions, stored
/// window sizes and a few file tasks.
/// </summary>
public static class PROCKI
{
    public static readonly string[] splitterNewLineBoth = new[] { "\r\n", "\n", "\r" };
    public static readonly char[] splitterNewLineN = { '\n' };
    public static readonly char[] splitterPrzecinek = { ',' };
    public static readonly char[] splitterSrednik = { ';' };
    public static readonly char[] splitterAnd = { '&' };

    /// <summary>
    /// Marks a stored setting that a build may keep encrypted; it changes nothing at run time.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class ConditionalStringEncryptionAttribute : Attribute { }

    /// <summary>
    /// The program's folder, without and with the closing separator.
    /// </summary>
    public static string exePath
    {
        get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/'); }
    }
    public static string exePathB
    {
        get { return addFolderSeparator(exePath); }
    }

    public static string addFolderSeparator(string path)
    {
        if (string.IsNullOrEmpty(path)) return path;
        if (path.EndsWith("\\") || path.EndsWith("/")) return path;
        return path + Path.DirectorySeparatorChar;
    }

    /// <summary>
    /// Ends a URL with "/".
    /// </summary>
    public static string addSlash(string url)
    {
        if (string.IsNullOrEmpty(url) || url.EndsWith("/")) return url;
        return url + "/";
    }

    public static string removeBeginBackslashesAndSlashes(string s)
    {
        return (s ?? "").TrimStart('\\', '/');
    }

    public static bool textIsEmptyOrWhite(string s)
    {
        return string.IsNullOrWhiteSpace(s);
    }

    /// <summary>
    /// Puts the decimal separator of the current culture in place of '.' or ','.
    /// </summary>
    public static string ConvDotToDecimalSep(this string s)
    {
        string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        return (s ?? "").Replace(".", sep).Replace(",", sep);
    }

    /// <summary>
    /// Puts '.' in place of the current culture's decimal separator.
    /// </summary>
    public static string ConvDecimalSepToDot(string s)
    {
        return (s ?? "").Replace(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".");
    }

    /// <summary>
    /// Reads a number written with '.' or ','; 0 when the text is no number.
    /// </summary>
    public static double setToDouble(string s)
    {
        return double.TryParse((s ?? "").Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : 0;
    }

    /// <summary>
    /// Sets value from a date and time such as "2024-05-01 12:30" (or in the current culture's
    /// form); false leaves value as it was.
    /// </summary>
    public static bool setDateTime(string text, ref DateTime value)
    {
        string t = (text ?? "").Trim();
        string[] formats = { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd" };
        if (DateTime.TryParseExact(t, formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d)
            || DateTime.TryParse(t, CultureInfo.CurrentCulture, DateTimeStyles.None, out d))
        {
            value = d;
            return true;
        }
        return false;
    }

    /// <summary>
    /// The parts of s between the separators, empty parts left out.
    /// </summary>
    public static string[] Split(string s, string separator)
    {
        return (s ?? "").Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// The characters a file name can't hold are left out.
    /// </summary>
    public static string removeBadCharsFromFileName(string name)
    {
        char[] bad = Path.GetInvalidFileNameChars().Concat(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }).ToArray();
        return new string((name ?? "").Where(c => !bad.Contains(c)).ToArray());
    }

    public static bool isDBNull(object o)
    {
        return o == null || o is DBNull;
    }

    /// <summary>
    /// Sets value from the text when it is a bool; an empty text sets ifEmpty.
    /// </summary>
    public static void setBool(string text, ref bool value, bool ifEmpty)
    {
        if (string.IsNullOrWhiteSpace(text)) value = ifEmpty;
        else if (bool.TryParse(text.Trim(), out bool b)) value = b;
    }

    public static string DateToStr(DateTime d, bool dayFirst = false, string dateSeparator = "-")
    {
        string f = dayFirst ? "dd{0}MM{0}yyyy" : "yyyy{0}MM{0}dd";
        return d.ToString(string.Format(f, "'" + dateSeparator + "'"), CultureInfo.InvariantCulture);
    }

    public static string DateTimeToStr(DateTime d, bool dayFirst = false, string dateSeparator = "-", string timeSeparator = ":", string between = " ", bool withSeconds = true)
    {
        string t = "HH'" + timeSeparator + "'mm" + (withSeconds ? "'" + timeSeparator + "'ss" : "");
        return DateToStr(d, dayFirst, dateSeparator) + between + d.ToString(t, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Writes backslash, CR, LF, tab and other control characters as escapes ("\\", "\r", "\n",
    /// "\t", "\x1B"), so the text fits on one line. StringToNonPrintingChars reverses it.
    /// </summary>
    public static string StringFromNonPrintingChars(string s)
    {
        var sb = new StringBuilder();
        foreach (char c in s ?? "")
        {
            switch (c)
            {
                case '\\': sb.Append("\\\\"); break;
                case '\r': sb.Append("\\r"); break;
                case '\n': sb.Append("\\n"); break;
                case '\t': sb.Append("\\t"); break;
                default:
                    if (c < ' ') sb.Append("\\x").Append(((int)c).ToString("X2"));
                    else sb.Append(c);
                    break;
            }
        }
        return sb.ToString();
    }

    public static string StringToNonPrintingChars(string s)
    {
        s = s ?? "";
        var sb = new StringBuilder();
        for (int i = 0; i < s.Length; i++)
        {
            char c = s[i];
            if (c != '\\' || i + 1 >= s.Length) { sb.Append(c); continue; }
            char n = s[i + 1];
            if (n == '\\') sb.Append('\\');
            else if (n == 'r') sb.Append('\r');
            else if (n == 'n') sb.Append('\n');
            else if (n == 't') sb.Append('\t');
            else if (n == 'x' && i + 3 < s.Length && int.TryParse(s.Substring(i + 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int code))
            {
                sb.Append((char)code);
                i += 2;
            }
            else { sb.Append(c); continue; }
            i++;
        }
        return sb.ToString();
    }

    /// <summary>
    /// "0A1B" for { 0x0A, 0x1B }: two digits a byte, so the rig program can cut replies by
    /// position.
    /// </summary>
    public static string bytesToHexString(byte[] bytes)
    {
        return string.Concat((bytes ?? new byte[0]).Select(b => b.ToString("X2")));
    }

    /// <summary>
    /// "0A" for 10; with twoDigits false, "A".
    /// </summary>
    public static string byteToHEX(byte b, bool twoDigits)
    {
        return b.ToString(twoDigits ? "X2" : "X");
    }

    /// <summary>
    /// The bytes as text, one character a byte (as a rig or a UDP peer sends them).
    /// </summary>
    public static string bytesToString(byte[] bytes)
    {
        return bytes == null ? "" : Encoding.GetEncoding(28591).GetString(bytes);
    }

    /// <summary>
    /// Reads pairs of hex digits; spaces, commas, dashes and "0x" between them are skipped.
    /// Throws FormatException on any other character.
    /// </summary>
    public static byte[] HexStringToBytes(string hex)
    {
        string clean = (hex ?? "").Replace("0x", "").Replace("0X", "");
        clean = new string(clean.Where(ch => !char.IsWhiteSpace(ch) && ch != ',' && ch != '-').ToArray());
        if (clean.Length % 2 != 0) throw new FormatException("Odd number of hex digits");
        var bytes = new byte[clean.Length / 2];
        for (int i = 0; i < bytes.Length; i++)
            bytes[i] = byte.Parse(clean.Substring(i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
        return bytes;
    }

    /// <summary>
    /// Encodes a stored secret for this user (Windows data protection), as Base64.
    /// </summary>
    public static string encode(string text)
    {
        if (string.IsNullOrEmpty(text)) return "";
        byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(text), null, DataProtectionScope.CurrentUser);
        return Convert.ToBase64String(data);
    }

    /// <summary>
    /// Returns "" for a text that encode did not make.
    /// </summary>
    public static string decode(string text)
    {
        if (string.IsNullOrEmpty(text)) return "";
        try
        {
            byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(text), null, DataProtectionScope.CurrentUser);
            return Encoding.UTF8.GetString(data);
        }
        catch
        {
            return "";
        }
    }

    public static string ObjectToXML(object o)
    {
        var serializer = new XmlSerializer(o.GetType());
        using (var sw = new StringWriter())
        {
            serializer.Serialize(sw, o);
            return sw.ToString();
        }
    }

    public static object XmlToObject(Type type, string xml)
    {
        var serializer = new XmlSerializer(type);
        using (var sr = new StringReader(xml))
            return serializer.Deserialize(sr);
    }

    /// <summary>
    /// A copy of the image in the pixel format; with onlyIfDifferent an image already in it is
    /// returned as it is.
    /// </summary>
    public static Image ImageTo32Bit(Image img, System.Drawing.Imaging.PixelFormat format, bool onlyIfDifferent)
    {
        if (img == null || (onlyIfDifferent && img.PixelFormat == format)) return img;
        var bmp = new Bitmap(img.Width, img.Height, format);
        bmp.SetResolution(img.HorizontalResolution, img.VerticalResolution);
        using (Graphics g = Graphics.FromImage(bmp)) g.DrawImage(img, 0, 0, img.Width, img.Height);
        return bmp;
    }

    /// <summary>
    /// Turns the image as its EXIF orientation tag (0x0112) says, and drops the tag.
    /// </summary>
    public static void CorrectExifOrientation(Image img)
    {
        const int tag = 0x0112;
        if (img == null || !img.PropertyIdList.Contains(tag)) return;
        RotateFlipType r;
        switch (img.GetPropertyItem(tag).Value[0])
        {
            case 2: r = RotateFlipType.RotateNoneFlipX; break;
            case 3: r = RotateFlipType.Rotate180FlipNone; break;
            case 4: r = RotateFlipType.Rotate180FlipX; break;
            case 5: r = RotateFlipType.Rotate90FlipX; break;
            case 6: r = RotateFlipType.Rotate90FlipNone; break;
            case 7: r = RotateFlipType.Rotate270FlipX; break;
            case 8: r = RotateFlipType.Rotate270FlipNone; break;
            default: return;
        }
        img.RotateFlip(r);
        img.RemovePropertyItem(tag);
    }

    /// <summary>
    /// An image read from the bytes of an image file; it does not hold on to the bytes.
    /// </summary>
    public static Image FromArrayToImage(byte[] data)
    {
        using (var ms = new MemoryStream(data))
        using (Image im = Image.FromStream(ms))
            return new Bitmap(im);
    }

    /// <summary>
    /// Puts the grid's visible columns on the clipboard as tab-separated text, header first.
    /// </summary>
    public static void CopyDataGridToClipboard(DataGridView grid)
    {
        var cols = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
        var sb = new StringBuilder();
        sb.AppendLine(string.Join("\t", cols.Select(c => c.HeaderText)));
        foreach (DataGridViewRow row in grid.Rows)
            if (!row.IsNewRow) sb.AppendLine(string.Join("\t", cols.Select(c => Convert.ToString(row.Cells[c.Index].Value))));
        Clipboard.SetText(sb.ToString());
    }

    /// <summary>
    /// Brings the form to the front and keeps it above other windows.
    /// </summary>
    public static void SetWindowTop(Form f)
    {
        f.TopMost = true;
        f.BringToFront();
    }

    public static void CenterMeOnScreen(Form f)
    {
        Rectangle wa = Screen.FromControl(f).WorkingArea;
        f.Location = new Point(wa.Left + Math.Max(0, (wa.Width - f.Width) / 2), wa.Top + Math.Max(0, (wa.Height - f.Height) / 2));
    }

    /// <summary>
    /// Centres f on parent; with no parent, on the screen. The result is kept inside the working
    /// area of parent's screen.
    /// </summary>
    public static void CenterFormToParentForm(Form f, Form parent, bool keepOnScreen = true)
    {
        if (parent == null) { CenterMeOnScreen(f); return; }
        var p = new Point(parent.Left + (parent.Width - f.Width) / 2, parent.Top + (parent.Height - f.Height) / 2);
        if (keepOnScreen)
        {
            Rectangle wa = Screen.FromControl(parent).WorkingArea;
            p.X = Math.Max(wa.Left, Math.Min(p.X, wa.Right - f.Width));
            p.Y = Math.Max(wa.Top, Math.Min(p.Y, wa.Bottom - f.Height));
        }
        f.Location = p;
    }

    private static string formsSect { get { return Config.machine("FormsSize"); } }

    /// <summary>
    /// Restores the place and size saved by saveFormSize under name (the form's Name when empty).
    /// With nothing saved, or a place on no screen, the form is centred on parent or the screen.
    /// A fixed-size form gets its place only.
    /// </summary>
    public static void loadFormSize(Form f, string name = "", Form parent = null)
    {
        if (string.IsNullOrEmpty(name)) name = f.Name;
        string[] v = INIT.AllowSaveFormSize ? Config.ReadValue(formsSect, name).Split(';') : new string[0];
        if (v.Length >= 5 && int.TryParse(v[0], out int x) && int.TryParse(v[1], out int y)
            && int.TryParse(v[2], out int w) && int.TryParse(v[3], out int h))
        {
            bool sizable = f.FormBorderStyle == FormBorderStyle.Sizable || f.FormBorderStyle == FormBorderStyle.SizableToolWindow;
            var r = new Rectangle(x, y, sizable ? Math.Max(w, f.MinimumSize.Width) : f.Width, sizable ? Math.Max(h, f.MinimumSize.Height) : f.Height);
            if (Screen.AllScreens.Any(s => s.WorkingArea.IntersectsWith(r)))
            {
                f.Bounds = r;
                if (sizable && v[4] == FormWindowState.Maximized.ToString()) f.WindowState = FormWindowState.Maximized;
                return;
            }
        }
        CenterFormToParentForm(f, parent);
    }

    public static void saveFormSize(Form f, string name = "")
    {
        if (!INIT.AllowSaveFormSize || f.WindowState == FormWindowState.Minimized) return;
        if (string.IsNullOrEmpty(name)) name = f.Name;
        Rectangle r = f.WindowState == FormWindowState.Normal ? f.Bounds : f.RestoreBounds;
        Config.WriteValue(formsSect, name, string.Join(";", r.X, r.Y, r.Width, r.Height, f.WindowState));
    }

    public static void loadFormSizeAndLog(Form f, Log.Event ev = Log.Event.OPEN_WINDOW, string name = "", Form parent = null)
    {
        loadFormSize(f, name, parent);
        Log.Add(f, ev);
    }

    public static void saveFormSizeAndLog(Form f, Log.Event ev)
    {
        saveFormSize(f);
        Log.Add(f, ev);
    }

    /// <summary>
    /// Asks for a file name and saves text there as UTF-8; errors are shown.
    /// </summary>
    public static void SaveToFile(Form owner, string text)
    {
        using (var sfd = new SaveFileDialog { Filter = "Text (*.txt)|*.txt|All (*.*)|*.*", FileName = owner.Name + ".txt" })
        {
            if (sfd.ShowDialog(owner) != DialogResult.OK) return;
            try
            {
                File.WriteAllText(sfd.FileName, text, Encoding.UTF8);
            }
            catch (Exception e)
            {
                Log.AddException(e);
                MessageBox.ShowError(e);
            }
        }
    }

    /// <summary>
    /// Opens Explorer on a folder, or on the folder of a file with that file selected.
    /// </summary>
    public static bool ShowInExplorer(string path, bool withSelect, bool isFolder)
    {
        try
        {
            string args = withSelect && !isFolder ? "/select,\"" + path + "\"" : "\"" + path + "\"";
            Process.Start(new ProcessStartInfo("explorer.exe", args) { UseShellExecute = true });
            return true;
        }
        catch (Exception e)
        {
            Log.AddException(e);
            return false;
        }
    }
}

