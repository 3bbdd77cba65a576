/*
 * Provides a custom-drawn two-line button and a helper that opens folders, files and mail links
 * either through the Windows shell or, under Wine, through Linux desktop tools. XButton keeps a
 * large and a small text line, an optional LED image and its colors, and every property setter
 * calls Invalidate so that OnPaint redraws from those fields. OnPaint draws a rounded gradient
 * face when Program.useVisualStyles is set and a flat rectangle otherwise, then lays out the text
 * lines. FileManagerOpener chooses its Windows or Linux path from Program.runInWine. On Linux it
 * tries a list of tools in order through TryStart, which runs each one via /bin/sh and records the
 * last exception message in lastError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Data.SQLite;
using System.IO;
using System.Net.Http;
using System.Security.Policy;
using System.Diagnostics;
using Microsoft.Win32;
using NAudio.Wave;
using NAudio.CoreAudioApi;
using System.IO.Ports;
using Microsoft.Win32.SafeHandles;
using System.Net.NetworkInformation;
using NAudio.Wave.SampleProviders;
using System.Media;
using NAudio.Lame;
using Microsoft.Web.WebView2.Core;
using System.IO.Compression;
using Microsoft.Web.WebView2.WinForms;
using System.Diagnostics.Eventing.Reader;
using System.Management;


using Log = ADMIN.Log;
using PROCKI = ADMIN.PROCKI;
using Sql = ADMIN.Sql;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security;
using DorneTo;
using DorneTo.Properties;

/// <summary>
/// Button whose appearance is painted entirely in OnPaint; the Text property is a view over the two
/// fields textLarge and textSmall rather than separate storage.
/// </summary>
public class XButton : Button
{
    /// <summary>
    /// Opaque near-black pair used as the vertical gradient of the rounded face; in flat mode only
    /// gradientBottom is used, as a solid fill.
    /// </summary>
    private Color gradientTop = Color.FromArgb(255, 32, 32, 32);
    private Color gradientBottom = Color.FromArgb(255, 8, 8, 8);

    /// <summary>
    /// Null until SmallFont is first read or set; the getter then falls back to the control's Font.
    /// </summary>
    private Font smallFont = null;
    private bool _useLed = false;
    private bool _ledChecked = false;
    private Color outlineColor = Color.FromArgb(255, 224, 224, 224);
    private Color highLight = Color.FromArgb(255, 92, 92, 92);

    private string textLarge = "Large Text";
    private string textSmall = "Small Text";
    private bool _noDrawSelection = false;
    private bool _alwaysDrawOutline = false;
    private Color alwaysOutlineColor = Color.FromArgb(255, 202, 202, 255);

    [Category("Appearance")]
    [Description("The color to use for the top portion of the gradient fill of the component.")]
    public Color GradientTop
    {
        get { return gradientTop; }
        set
        {
            gradientTop = value;
            Invalidate();
        }
    }

    [Category("Appearance")]
    [Description("The color to use for the bottom portion of the gradient fill of the component.")]
    public Color GradientBottom
    {
        get { return gradientBottom; }
        set
        {
            gradientBottom = value;
            Invalidate();
        }
    }

    [Category("Appearance")]
    [Description("The color to use for the bottom portion of the gradient fill of the component.")]
    public Color GradientHighLight
    {
        get { return highLight; }
        set
        {
            highLight = value;
            Invalidate();
        }
    }

    [Category("Appearance")]
    [Description("The color to use for the bottom portion of the gradient fill of the component.")]
    public Color OutlineColor
    {
        get { return outlineColor; }
        set
        {
            outlineColor = value;
            Invalidate();
        }
    }

    [Category("Appearance")]
    [Description("The color to use for the bottom portion of the gradient fill of the component.")]
    public Color AlwaysOutlineColor
    { get { return alwaysOutlineColor; }
        set
        {
            alwaysOutlineColor = value;
            Invalidate();
        }
    }

    [Category("Appearance")]
    [Description("Smal font second line")]
    public Font SmallFont
    {
        get
        {
            // The first read caches the current Font, so a later change to Font does not reach the
            // small line once this field is filled.
            if (smallFont == null)
                smallFont = Font;
            return smallFont;
        }
        set
        {
            smallFont = value;
            Invalidate();
        }
    }

    [Category("Appearance")]
    [Description("Use LED ond bottom")]
    public bool Led_ShowLed
    {
        get { return _useLed; }
        set
        {
            _useLed = value;
            Invalidate();
        }
    }

    [Category("Appearance")]
    [Description("LED on/off")]
    public bool Led_Checked
    {
        get { return _ledChecked; }
        set
        {
            _ledChecked = value;
            Invalidate();
        }
    }

    [Category("Appearance")]
    [Description("textLarge Line")]

    public string TextLarge
    {
        get
        {
            return textLarge;
        }

        set
        {
            textLarge = value;

            Invalidate();
        }
    }

    [Category("Appearance")]
    [Description("TextSmall Line")]

    
    public string TextSmall
    {
        get
        {
            return textSmall;
        }
        set
        {
            textSmall = value;
            Invalidate();
        }
    }

    [Category("Appearance")]
    [Description("No draw blue selection")]
    public bool NoDrawSelection
    {
        get { return _noDrawSelection; }
        set
        {
            _noDrawSelection = value;
            Invalidate();
        }
    }
    [Category("Appearance")]
    [Description(" draw  selection")]
    public bool AlwaysDrawOutline
    {
        get { return _alwaysDrawOutline; }
        set
        {
            _alwaysDrawOutline = value;
            Invalidate();
        }
    }

    [Category("Appearance")]
    [Description("TextSmall Line")]

    public override string Text
    {
        get
        {
            #region Text
            // Joins the two lines with CRLF so that the setter below can split them again; in
            // Form1_RIG._blindMode a space is used instead, giving a single line.
            string leadingEmpty = "\r\n";
            if (Form1_RIG._blindMode) leadingEmpty = " ";
            // The getter also normalises null fields to empty strings, which OnPaint and the
            // setter rely on.
            if (textLarge == null) textLarge = "";
            if (textSmall == null) textSmall = "";

            if (!String.IsNullOrEmpty(textSmall))
                return textLarge + leadingEmpty + textSmall;
            else
                return textLarge;
            #endregion
        }
        set
        {
          
            // The value must not be null, because IndexOf on a null string throws.
            string t = value;
            // Splits only when a newline exists and is not the final character. For "Play\r\nF5",
            // the \r is removed, giving "Play\nF5", so TextLarge becomes "Play" and TextSmall
            // becomes "F5". For "Play\n", the whole string goes to TextLarge.
            if (t.IndexOf("\n") > -1 && t.IndexOf("\n") < t.Length - 1)
            {
                #region set label text
                // Removing \r first means a CRLF pair leaves no stray carriage return at the end
                // of the large line.
                t = t.Replace("\r", "");

                TextSmall = t.Substring(t.IndexOf("\n") + 1).Trim();
                TextLarge = t.Remove(t.IndexOf("\n")).Trim();
                #endregion
            }
            else
            {
                TextLarge = t;
                TextSmall = "";
            }
            Invalidate();
        }

    }

    /// <summary>
    /// In debug builds every click is logged with the button as its source before the normal Click
    /// event is raised.
    /// </summary>
    protected override void OnClick(EventArgs e)
    {
        if (Program.DEBUG) Log.Add(this, Log.Event.debug);
        base.OnClick(e);
    }
    /// <summary>
    /// Paints the background first, then the face, then the focus ring or outline, then the LED,
    /// then the highlight, and finally the text. Each later layer covers the earlier ones, so this
    /// order must be kept.
    /// </summary>
    protected override void OnPaint(PaintEventArgs pevent)
    {
        #region Draw
        Graphics graphics = pevent.Graphics;
        using (SolidBrush backColor = new SolidBrush(BackColor))
        {
            //fill the window with background color
            graphics.FillRectangle(backColor, ClientRectangle);
        } 
        
        graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

        if (Program.useVisualStyles)
        {
            #region useVisuaStyles

            // One pixel is taken off the width and height so that the outline pen stays inside the
            // client area; a 100×40 button gets a 99×39 path.
            Rectangle luk = new Rectangle(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width - 1, ClientRectangle.Height - 1);

            using (var path = RoundedRectangle(luk, 5, 0))
            {
                using (LinearGradientBrush lgbrsh = new LinearGradientBrush(luk, gradientTop, gradientBottom, LinearGradientMode.Vertical))
                {
                    graphics.FillPath(lgbrsh, path);
                }
                using (Pen pn = new Pen(outlineColor))
                {
                    graphics.DrawPath(pn, path);
                }
                // The focus ring uses a 3-pixel DodgerBlue pen on a rectangle inset by one pixel.
                // AlwaysDrawOutline applies only when this ring is not drawn, so the two never
                // overlap.
                if (Focused == true & !_noDrawSelection)
                {
                    using (Pen pn = new Pen(Color.DodgerBlue))
                    {
                        pn.Width = 3;
                        Rectangle luk1 = new Rectangle(ClientRectangle.X + 1, ClientRectangle.Y + 1, ClientRectangle.Width - 3, ClientRectangle.Height - 3);
                        graphics.DrawPath(pn, RoundedRectangle(luk1, 5, 0));
                    }
                }
                else
                {
                    if (_alwaysDrawOutline)
                    {
                        using (Pen pn = new Pen(alwaysOutlineColor))
                        {
                            pn.Width = 2;
                            Rectangle lu1 = new Rectangle(ClientRectangle.X + 1, ClientRectangle.Y + 1, ClientRectangle.Width - 3, ClientRectangle.Height - 3);
                            graphics.DrawPath(pn, RoundedRectangle(lu1, 5, 0));
                        }
                    }

                }
                // Any failure while loading or drawing the LED image is swallowed, so the button
                // still paints without it.
                if (_useLed)
                {
                    try
                    {

                        Image iish = Resources.LightButton_OFF;
                        if (_ledChecked) iish = Resources.LightButton_ON;
                        int shw = iish.Width;
                        int shh = iish.Height;
                        // Centres the image horizontally and places it one pixel above the bottom
                        // edge. For example, a 16-pixel-wide image on a 100-pixel button gives x =
                        // 42.
                        int shx = (ClientRectangle.Width - shw) / 2;
                        int shy = ClientRectangle.Height - shh-1;
                        graphics.DrawImage(iish, shx , shy );
                    }
                    catch { }
                }
            }
            // The highlight covers the top half, and RoundedRectangle with margin 2 insets it; on
            // a 40-pixel-tall button its box is 19 pixels high.
            Rectangle lukTop = new Rectangle(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width - 1, ClientRectangle.Height / 2 - 1);

            using (var path = RoundedRectangle(lukTop, 5, 2))
            {
                // Uses the same hue from alpha 255 down to alpha 0, so the gloss fades out towards
                // the middle of the button.
                using (LinearGradientBrush lgbrsh = new LinearGradientBrush(lukTop, Color.FromArgb(255,highLight), Color.FromArgb(0,highLight), LinearGradientMode.Vertical))
                {
                    graphics.FillPath(lgbrsh, path);
                }
            }
            #endregion useVisuaStyles
        }
        else
        {
            // Flat mode has no rounded corners, gradient, focus ring or highlight, only a solid
            // fill, an outline and the optional LED.
            using (SolidBrush bColorHighlight = new SolidBrush(gradientBottom))
            {
                graphics.FillRectangle(bColorHighlight, ClientRectangle);
            }
            graphics.DrawRectangle(new Pen(outlineColor), 0, 0, ClientRectangle.Width - 1, ClientRectangle.Height - 1);
            if (_useLed)
            {
                try
                {
                    Image iish = Resources.LightButton_OFF;
                    if(_ledChecked) iish = Resources.LightButton_ON;
                    int shw = iish.Width;
                    int shh = iish.Height;
                    int shx = (ClientRectangle.Width - shw) / 2;
                   int shy = ClientRectangle.Height - shh-1;  
                    graphics.DrawImage(iish, shx , shy );
                }
                catch { }

            }

        }

        Color c = ForeColor;
        // Disabled buttons draw their text in a fixed mid grey instead of ForeColor.
        if (!Enabled) c = Color.FromArgb(255, 96, 96, 96);

        if (!String.IsNullOrEmpty(textLarge))
        {
            // With two lines, the large text is bottom-aligned in the top half so that it sits
            // just above the small line.
            if (!String.IsNullOrEmpty(textSmall))
            {
                Rectangle rece1 = new Rectangle(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width, ClientRectangle.Height / 2-1);
                TextRenderer.DrawText(graphics, textLarge, Font, rece1, c, Color.Transparent,
                    TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.Bottom);
            }
            else
            {
                // When the LED is shown, three pixels are removed from the height, so a single
                // large line is centred slightly higher, above the image.
                if (_useLed)
                {
                    Rectangle rece1 = new Rectangle(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width, ClientRectangle.Height-3);
                    TextRenderer.DrawText(graphics, textLarge, Font, rece1, c, Color.Transparent,
                    TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
                else
                {
                    Rectangle rece1 = new Rectangle(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width, ClientRectangle.Height);
                    TextRenderer.DrawText(graphics, textLarge, Font, rece1, c, Color.Transparent,
                    TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            }
        }

        // The small line fills the lower half and uses SmallFont. With the LED shown it starts two
        // pixels higher and ends three pixels short, leaving room for the image.
        if (!String.IsNullOrEmpty(textSmall))
        {
            if (_useLed)
            {
                Rectangle recte1 = new Rectangle(ClientRectangle.X, ClientRectangle.Y+ClientRectangle.Height/2-1, ClientRectangle.Width, ClientRectangle.Height / 2-3);
                TextRenderer.DrawText(graphics, textSmall, SmallFont, recte1, c, Color.Transparent,
                    TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter);
            }
            else
            {
                Rectangle recte1 = new Rectangle(ClientRectangle.X, ClientRectangle.Y + ClientRectangle.Height / 2+1, ClientRectangle.Width, ClientRectangle.Height / 2);
                TextRenderer.DrawText(graphics, textSmall, SmallFont, recte1, c, Color.Transparent,
                    TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter);
            }
        }

        #endregion
    }

    /// <summary>
    /// Decides which key presses the button receives as input instead of leaving them to focus
    /// navigation.
    /// </summary>
    protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
    {
        base.OnPreviewKeyDown(e);
        // Keys.LButton|MButton|Space, RButton|MButton|Space, LButton|RButton|MButton|Space and
        // Back|Space combine to Left, Up, Right and Down, so the listed combinations are Shift
        // plus an arrow key. Plain arrows fail the first test, which needs Control, Alt or Shift,
        // and KeyData of a Control or Alt arrow matches none of the listed values. Only
        // Shift+arrow is therefore marked as input.
        if ((!(!e.Control && !e.Alt) || e.Shift) &&
            (!((e.KeyData != Keys.Up) &&
               (e.KeyData != Keys.Down) &&
               (e.KeyData != Keys.Left) &&
               (e.KeyData != Keys.Right) &&
               (e.KeyData != (Keys.LButton | Keys.MButton | Keys.Space | Keys.Shift)) &&
               (e.KeyData != (Keys.LButton | Keys.RButton | Keys.MButton | Keys.Space | Keys.Shift)) &&
               (e.KeyData != (Keys.RButton | Keys.MButton | Keys.Space | Keys.Shift))) ||
             (e.KeyData == (Keys.Back | Keys.Space | Keys.Shift))))
        {
            e.IsInputKey = true;
        }
    }



    /// <summary>
    /// Builds a closed rounded-rectangle path from four 90-degree arcs, starting at the top-left
    /// and going clockwise. GraphicsPath joins consecutive arcs with straight edges. Each arc box
    /// is cornerRadius*2 square, so a radius of 5 uses 10×10 boxes, and margin insets every corner
    /// equally. The caller owns the returned path.
    /// </summary>
    private System.Drawing.Drawing2D.GraphicsPath RoundedRectangle(
    Rectangle boundingRect, int cornerRadius, int margin)
    {
        #region Button_Luk
        var path = new System.Drawing.Drawing2D.GraphicsPath();

        path.AddArc(boundingRect.X + margin, boundingRect.Y + margin,
            cornerRadius * 2, cornerRadius * 2,
            180, 90);

        path.AddArc(boundingRect.X + boundingRect.Width - margin - cornerRadius * 2,
                    boundingRect.Y + margin,
                    cornerRadius * 2, cornerRadius * 2,
                    270, 90);

        path.AddArc(boundingRect.X + boundingRect.Width - margin - cornerRadius * 2,
                    boundingRect.Y + boundingRect.Height - margin - cornerRadius * 2,
                    cornerRadius * 2, cornerRadius * 2,
                    0, 90);

        path.AddArc(boundingRect.X + margin,
                  boundingRect.Y + boundingRect.Height - margin - cornerRadius * 2,
                  cornerRadius * 2, cornerRadius * 2,
                  90, 90);

        // Closing the figure adds the last edge, from the bottom-left arc back to the top-left
        // arc.
        path.CloseFigure();
        return path;
        #endregion
    }
}

#region FileManagerOpener
public static class FileManagerOpener
{

    /// <summary>
    /// Cleared at the start of OpenAndSelect and MailTo, and filled with an exception message when
    /// a start attempt throws.
    /// </summary>
    public static string lastError = "";
    /// <summary>
    /// Rejects null, empty or whitespace paths before choosing the Windows or Wine route.
    /// </summary>
    public static bool OpenAndSelect(string path)
    {
        lastError = "";
        if (string.IsNullOrWhiteSpace(path))
            return false;
        if (!Program.runInWine) return OpenWindows(path);
        else return OpenLinux(path);
    }

    /// <summary>
    /// Directories are opened as they are, while files are passed with the select flag so that the
    /// file is highlighted in its folder. A path that is neither a directory nor a file is ignored.
    /// </summary>
    static bool OpenWindows(string path)
    {
        if (System.IO.Directory.Exists(path))
        {
            PROCKI.ShowInExplorer(path, false, true);
        }
        else if (System.IO.File.Exists(path))
        {
            PROCKI.ShowInExplorer(path, true, false);
        }
        return false;
    }
    public static bool MailTo(string email)
    {
        lastError = "";
        if (string.IsNullOrWhiteSpace(email))
            return false;

        // The address is not encoded; it is appended to the mailto: scheme exactly as given.
        string uri = "mailto:" + email;

        try
        {
            if (!Program.runInWine)
            {
                // With UseShellExecute the shell resolves the mailto URI to its registered
                // handler.
                var psi = new ProcessStartInfo
                {
                    FileName = uri,   // system uses default mail client
                    UseShellExecute = true
                };
                Process.Start(psi);
                return true;
            }


            // Tried in order until TryStart accepts one; the first tool found on the Linux side
            // wins.
            var candidates = new (string exe, string[] args)[]
            {
                    ("xdg-open", new[] { uri }),
                    ("gio", new[] { "open", uri }),
                    ("kde-open5", new[] { uri }),
                    ("gnome-open", new[] { uri }),
                    ("sensible-browser", new[] { uri })
            };

            foreach (var c in candidates)
            {
                if (TryStart(c.exe, c.args)) return true;
            }
        }
        catch (Exception ex)
        {
            lastError = ex.Message;
            Log.AddException(ex);
        }

        return false;
    }

    /// <summary>
    /// A directory is tried with generic openers. A file is first offered to file managers that
    /// support --select, and then its containing folder is opened instead.
    /// </summary>
    static bool OpenLinux(string path)
    {
        if (string.IsNullOrEmpty(path))
            return false;

        // normalize path
        path = Path.GetFullPath(path);

        // ---------------------------
        // If directory: open in file manager
        // ---------------------------
        if (Directory.Exists(path))
        {

            // convert to linux path if needed
            path = WineHelper.WinePathToLinux(path);

            // Each tool receives the Linux form of the path; without that conversion the Linux
            // tools would get a Windows-style path.
            var opens = new[]
            {
                            // Try opening folder via xdg-open
                            ("xdg-open", new[] { path }),
                            ("gio", new[] { "open", path }),
                            ("kde-open5", new[] { path }),
                            ("gnome-open", new[] { path }),
                            ("sensible-browser", new[] { path })
                        };

            foreach (var open in opens)
            {
                if (TryStart(open.Item1, open.Item2))
                    return true;
            }
        }


        // ---------------------------
        // If file: try to select file in file manager
        // ---------------------------
        if (File.Exists(path))
        {

            // convert to linux path if needed
            path = WineHelper.WinePathToLinux(path);

            // Takes the folder from the converted path, falling back to the path itself when
            // GetDirectoryName returns null, as it does for a root.
            string folder = Path.GetDirectoryName(path) ?? path;

            // 1) Nautilus (GNOME) - supports --select
            // Example: nautilus --select "/path/to/file"
            var nautilusTry = new (string exe, string[] args)[]
            {
                     ("nautilus", new[] { "--no-desktop", "--browser", "--select", path }),  // newer-style
                     ("dolphin",  new[] { "--select", path }),                              // KDE
                     ("thunar",   new[] { "--select", path }),                              // XFCE
                     ("nemo",     new[] { "--no-desktop", "--browser", "--select", path })   // Cinnamon
            };

            // The order matters: the first installed manager wins, so on a system with both
            // Nautilus and Dolphin, Nautilus is used.
            foreach (var (exe, args) in nautilusTry)
            {
                if (TryStart(exe, args))
                    return true;
            }

            // 4) Fallback: open the folder (xdg-open) if no file-manager-with-select is available
            if (TryStart("xdg-open", new[] { folder }))
                return true;

            // 5) Final fallback: use gio open folder
            if (TryStart("gio", new[] { "open", folder }))
                return true;
        }

        // nothing worked (maybe no GUI support)
        return false;
    }

    /// <summary>
    /// Returns true once /bin/sh has been started, without waiting for it, so a tool that starts
    /// but then fails still counts as success.
    /// </summary>
    public static bool TryStart(string fileName, string[] args)
    {
        try
        {
            // Under Wine /bin/sh always starts, so a tool that is not installed on the Linux side
            // (seen through Wine's drive Z:, the root folder) gives false and the next one is tried.
            if (!string.IsNullOrEmpty(fileName) && !new[] { @"Z:\usr\bin\", @"Z:\bin\", @"Z:\usr\local\bin\" }.Any(d => File.Exists(d + fileName))) return false;
            // Build a properly quoted argument string using each argument separately.
            // Each arg is single-quoted so the shell takes it literally.
            string joinedArgs = string.Join(" ", args.Select(a => "'" + a.Replace("'", "'\\''") + "'"));

            // Compose the shell command
            string cmdLine = fileName + " " + joinedArgs;

            // With an empty fileName the existence check above is skipped, and the joined
            // arguments alone form the command.
            if (string.IsNullOrEmpty(fileName)) cmdLine = joinedArgs;


            // Launch via /bin/sh so Linux parses the command line
            string shell = "/bin/sh";
            // The command is wrapped in double quotes for -c, with inner double quotes escaped.
            // Single-quoted arguments keep their literal form, so O'Neil is passed as 'O'\''Neil'.
            string arg = "-c \"" + cmdLine.Replace("\"", "\\\"") + "\"";

            // Both the shell and its full argument string are logged before each launch attempt.
            Log.Add("RUN Linux file: " + shell);
            Log.Add("RUN Linux arg: " + arg);

            var psi = new ProcessStartInfo
            {
                FileName = shell,
                Arguments = arg,
                UseShellExecute = false,
                CreateNoWindow = true
            };

            Process.Start(psi);
            return true;
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
            lastError = ex.Message;
            return false;
        }
    }





}
#endregion FileManagerOpener
