/*
 * Connects the program to a Wine-on-Linux host and to an external map viewer window.
 * CheckIfRunningUnderWine and the static flags runInWine and wineBrowser decide whether files and
 * URLs open natively on Windows or through /bin/sh command lines. Windows paths become Linux paths
 * through driveMappings, which LOAD merges in from the "Wine" config section and SAVE writes back
 * as an XML list of KeyValue. The browser property runs LOAD lazily on its first read. The map
 * viewer is found by window title: a running one gets the URL over WM_COPYDATA, otherwise its
 * executable starts with the URL left in a file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Net;

/// <summary>
/// Everything here is static, so the flags, mappings and lastError are process-wide state that
/// every caller shares.
/// </summary>
public class WineHelper
    {
    /// <summary>
    /// Cache for GetDefaultBrowserPath; a null or empty lookup result is not kept, so the registry
    /// is read again on the next call.
    /// </summary>
    private static string _defaultBrowserPath = "";
    /// <summary>
    /// Flat pair that lets the driveMappings dictionary travel through PROCKI.ObjectToXML and
    /// XmlToObject as a List&lt;KeyValue&gt;.
    /// </summary>
    public class KeyValue
        {
        public string Key { get; set; }
        public string Value { get; set; }
        }//public class KeyValue
    /// <summary>
    /// Config section name that LOAD and SAVE use for every setting they handle.
    /// </summary>
    static string sect = "Wine";

    /// <summary>
    /// An empty value makes the browser getter call LOAD, so it also marks that the config has not
    /// been loaded yet.
    /// </summary>
    private static string _browser = "";

    // Stałe wiadomości WM_APP
    private const int WM_APP = 0x8000;
    /// <summary>
    /// The WM_APP range (0x8000 and up) is reserved for private messages, so the viewer must define
    /// the same numbers.
    /// </summary>
    private const int WM_UPDATEURL = WM_APP + 1; // 0x8001
    private const int WM_INJECTJS = WM_APP + 2; // 0x8002
    private const int WM_CLOSEAPP = WM_APP + 3; // 0x8003

    /// <summary>
    /// Sent by SendDeltaMove with dx and dy packed into lParam instead of going through
    /// WM_COPYDATA.
    /// </summary>
    private const int WM_DELTA_MOVE = WM_APP + 4;  // 0x8004

    /// <summary>
    /// FindWindow matches this exact window title to find a running map viewer.
    /// </summary>
    public const string windowName = "RigAndLog Map";

    // Stałe do identyfikacji typu danych
    private const int CD_UPDATEURL = 1;
    /// <summary>
    /// These CD_ values go into COPYDATASTRUCT.dwData so the receiver can tell a URL update from
    /// injected script.
    /// </summary>
    private const int CD_INJECTJS = 2;

    // Struktura COPYDATASTRUCT
    [StructLayout(LayoutKind.Sequential)]
    public struct COPYDATASTRUCT
        {
        /// <summary>
        /// Sequential layout mirrors the Win32 COPYDATASTRUCT: a pointer-sized tag, a byte count,
        /// then a data pointer.
        /// </summary>
        public IntPtr dwData;
        public int cbData;
        public IntPtr lpData;
        }

    // API SendMessage
    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, ref COPYDATASTRUCT lParam);

    /// <summary>
    /// Overload for plain messages whose lParam is a packed integer rather than a struct pointer.
    /// </summary>
    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

    public const int WM_COPYDATA = 0x004A;

    /// <summary>
    /// Called with a null class name, so only the window title has to match.
    /// </summary>
    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

    /// <summary>
    /// Gates the Wine-only behaviour of FIX_UnsuportedUnicodeChars, fixPL and ShowInExplorer;
    /// nothing in this class sets it.
    /// </summary>
    public static bool runInWine = false;
    /// <summary>
    /// When true, showInWebBrowser starts the configured browser command through /bin/sh instead of
    /// launching on Windows.
    /// </summary>
    public static bool wineBrowser = false;
    /// <summary>
    /// Reset at the start of showInWebBrowser and ShowInExplorer, and filled with a readable
    /// message when they return false.
    /// </summary>
    public static string lastError = "";
    public static bool FixUsnsuportedUnicode = false;
    public static bool FixMinimumFormSizeBug = true;

    /// <summary>
    /// Checks two ways in turn: an HKLM\Software\Wine key is taken as proof, otherwise the OS
    /// description must contain "wine" in any case. Any exception yields false.
    /// </summary>
    public static bool CheckIfRunningUnderWine()
        {
        try
            {
            // Sposób 1: Sprawdź klucz rejestru Wine (działa w .NET Core)
            try
                {
                // A failure in the registry probe is swallowed so the OS description check still
                // runs.
                var key = Registry.LocalMachine.OpenSubKey(@"Software\Wine");
                if (key != null) return true;
                }
            catch { /* Ignore */ }

            // Sposób 2: Sprawdź wersję systemu
            var osDescription = System.Runtime.InteropServices.RuntimeInformation.OSDescription;
            return osDescription.ToLower().Contains("wine");
            }
        catch
            {
            return false;
            }
        }

    /// <summary>
    /// Maps a Windows path onto the host file system. Slashes are normalized first, then the first
    /// drive mapping (in dictionary enumeration order) whose root is a prefix is replaced. Example:
    /// C:\Users\a\x.html with C:\ to ~/.wine/drive_c gives ~/.wine/drive_c/Users/a/x.html.
    /// </summary>
    static string ToLinuxPath(string windowsPath)
        {
        if (string.IsNullOrEmpty(windowsPath))
            return windowsPath;

        // Ujednolicamy znaki separatora ścieżki
        windowsPath = windowsPath.Replace('/', '\\');

        // Sprawdź, czy ścieżka zaczyna się od klucza w driveMappings
        foreach (var mapping in driveMappings)
            {
            // Roots without a trailing backslash get one added, so "C:" cannot match a longer name
            // such as "C:x".
            string windowsRoot = mapping.Key.EndsWith("\\") ? mapping.Key : mapping.Key + "\\";
            if (windowsPath.StartsWith(windowsRoot, StringComparison.OrdinalIgnoreCase))
                {
                string relativePath = windowsPath.Substring(windowsRoot.Length);
                // Podmień backslashe na slashe
                relativePath = relativePath.Replace('\\', '/');
                return mapping.Value.TrimEnd('/') + "/" + relativePath;
                }
            }

        // Domyślne zachowanie: jeżeli nie znaleziono pasującego mappingu,
        // po prostu zamień backslashe na slashe.
        return windowsPath.Replace('\\', '/');
        }

    public static string WinePathToLinux(string winePath)
        {
        if (string.IsNullOrEmpty(winePath))
            return winePath;

        // 1) Usuń prefix "file:///" lub "file://", jeżeli istnieje
        if (winePath.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
            {
            // usuwamy prefix "file:///" (lub "file://", tak czy siak obetniemy 7 znaków)
            winePath = winePath.Substring("file://".Length);

            // furthermore, might be something like "file:///c:/..."
            // Tj. winePath == "/c:/map/script.js" albo "c:/map/script.js", wymaga uwagi
            // Zwykle byś chciał usunąć ewentualny wiodący slash
            if (winePath.StartsWith("/"))
                {
                // np. "/c:/map/script.js" -> "c:/map/script.js"
                winePath = winePath.TrimStart('/');
                }
            }
        // If it starts with "http:" or "https:", just return it as is (already a URL)
        if (winePath.StartsWith("http://", StringComparison.OrdinalIgnoreCase) ||
            winePath.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
            // http and https URLs are handed back without any path conversion.
            return winePath;
            }


        // 2) Podmień bezwzględne ścieżki Windows na odpowiedniki Wine
        return ToLinuxPath(winePath);
        }

    /// <summary>
    /// urlOrPath must not be null, because Trim runs before the try block. Returns true once a
    /// process has been started, without waiting for it.
    /// </summary>
    public static bool showInWebBrowser(string urlOrPath)
    {
        lastError = "";

        // Usuwanie ewentualnych cudzysłowów
        urlOrPath = urlOrPath.Trim('\"');

        try
        {
            if (wineBrowser)
            {
                if (urlOrPath.Contains("?"))
                {
                    // encode damage https://xxxx -> https:%2f%2fxxxxx
                    string htmlEnc = System.Net.WebUtility.HtmlEncode(WinePathToLinux(urlOrPath));
                    // saving to temp file
                    string filePath = PROCKI.exePathB + "map\\tmp_redirect.html";
                    // The target is HTML-encoded because it is placed in both a meta refresh
                    // attribute and a link href.
                    string html = $@"<!doctype html>
<html><head>
<meta http-equiv=""Content-Type"" content=""text/html; charset=utf-8"" />
<meta http-equiv=""refresh"" content=""0; url={htmlEnc}"" />
</head><body>
If you are not redirected automatically, follow this <a href=""{htmlEnc}"">link</a>.
</body></html>";
                    File.WriteAllText(filePath, html, Encoding.UTF8);
                    urlOrPath = "file:///" + WinePathToLinux(filePath);
                }
                else
                {
                    urlOrPath = WinePathToLinux(urlOrPath);
                }

                try
                {
                    var psi = new ProcessStartInfo();
                    psi.FileName = "/bin/sh";
                    // The configured browser string is inserted unquoted, so it may hold extra
                    // arguments; only the target is shell-quoted.
                    psi.Arguments = "-c \"" + browser + " " + ShellQuoteHome(urlOrPath) + "\"";
                    psi.UseShellExecute = false;
                    Process.Start(psi);
                }
                catch (Exception ex)
                {
                    Log.AddException(ex);
                    // Keeps the exact command parts next to the exception message so a wrong
                    // browser path or mapping can be spotted.
                    lastError = browser + "\r\n" + urlOrPath + "\r\n" + ex.Message;
                    return false;
                }
            }
            else if (urlOrPath.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
            {
                // get path to default browser
                string browserPath = GetDefaultBrowserPath;
                // For file: URLs the default browser executable is started directly, with the URL
                // in quotes. Without a registry entry, "cmd /c start" is used, and its empty ""
                // argument fills the window-title slot so the quoted URL is not taken as a title.
                if (!string.IsNullOrEmpty(browserPath))
                {
                    Process.Start(new ProcessStartInfo
                    {
                        FileName = browserPath,        // np. "C:\Program Files (x86)\Mozilla Firefox\firefox.exe"
                        Arguments = "\"" + urlOrPath + "\"", // Open URL
                        UseShellExecute = false
                    });
                }
                else
                {
                    // As a fallback, we can try "cmd /c start"
                    Process.Start(new ProcessStartInfo
                    {
                        FileName = "cmd",
                        Arguments = "/c start \"\" \"" + urlOrPath + "\"",
                        CreateNoWindow = true
                    });
                }
            }
            else
            {
                // URL, .html, .js...
                Process.Start(new ProcessStartInfo
                {
                    FileName = urlOrPath,
                    UseShellExecute = true
                });
            }
            // Any other input goes to shell execute, which opens it with its associated handler.
            return true;
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
            lastError = ex.Message;
            return false;
        }
    }

    private static string ShellQuoteHome(string path)
        {
        string q = path.Replace("'", "'\\''");
        int i = q.StartsWith("~/") ? 0 : q.StartsWith("file:///~/") ? 8 : -1;
        if (i < 0) return "'" + q + "'";
        return "'" + q.Substring(0, i) + "'$HOME'" + q.Substring(i + 1) + "'";
        }

    /// <summary>
    /// Reading this while _browser is empty runs the whole of LOAD, which also resets the drive
    /// mappings and both fix flags from config.
    /// </summary>
    public static string browser
        {
        get
            {
            if (string.IsNullOrEmpty(_browser))
                {
                LOAD();
                }
            return WineHelper._browser;
            }
        set { WineHelper._browser = value; }
        }
    /// <summary>
    /// Config mappings are merged into the existing driveMappings dictionary: keys already present
    /// are overwritten and other entries are kept. If reading or parsing fails, the mappings fall
    /// back to the two defaults. The browser and flag values are read either way.
    /// </summary>
    public static void LOAD()
        {

        // This is the same dictionary instance, so the assignments below change driveMappings in
        // place.
        var driveMapping = WineHelper.driveMappings;
        List<KeyValue> driveMappingList = new List<KeyValue>();

        // get from config
        try
            {
            string driveMapping_AsStr = Config.ReadMultiLineValue(sect, "driveMapping", "");
            if (!string.IsNullOrEmpty(driveMapping_AsStr))
                {
                // A null result from an empty or unparsable XML string leaves the current mappings
                // untouched.
                object spr = PROCKI.XmlToObject(driveMappingList.GetType(), driveMapping_AsStr);
                if (spr != null)
                    {
                    driveMappingList = (List<KeyValue>)spr;
                    foreach (var edp in driveMappingList)
                        {
                        driveMapping[edp.Key] = edp.Value;
                        }
                    }
                }//if (!string.IsNullOrEmpty(driveMapping_AsStr))
            }
        catch (Exception ex)
            {
            Log.AddException(ex);
            // Replaces the dictionary object itself, so references taken earlier still see the old
            // instance.
            WineHelper.driveMappings = new Dictionary<string, string>
                    {
                        { @"C:\", "~/.wine/drive_c" },
                        { @"Z:\", "/" }
                        };
            }

        // Falls back to a Linux browser path when the config has no value.
        _browser = Config.ReadValue(sect, "browser", "/usr/bin/firefox");
        FixUsnsuportedUnicode = Config.ReadBoolValue(sect, "FixUsnsuportedUnicode", true);
        FixMinimumFormSizeBug = Config.ReadBoolValue(sect, "FixMinimumFormSizeBug", true);
        }//public static void LOAD()

    /// <summary>
    /// Defaults: C:\ goes to the default Wine prefix under the home directory and Z:\ to the Linux
    /// root. LOAD can extend or replace them.
    /// </summary>
    public static Dictionary<string, string> driveMappings = new Dictionary<string, string>
                    {
                        { @"C:\", "~/.wine/drive_c" },
                        { @"Z:\", "/" }
                        };
    /// <summary>
    /// Writes the mappings as an XML KeyValue list, then the browser and flags. Reading browser
    /// here runs LOAD if _browser is empty, and that reloads both fix flags from config before they
    /// are written.
    /// </summary>
    public static void SAVE()
        {
        var driveMapping = WineHelper.driveMappings;
        List<KeyValue> driveMappingList = new List<KeyValue>();
        foreach (KeyValuePair<string, string> element in driveMapping)
            {
            driveMappingList.Add(new KeyValue { Key = element.Key, Value = element.Value });
            }
        string driveMapping_AsStr = PROCKI.ObjectToXML(driveMappingList);

        Config.WriteMultiLineValue(sect, "driveMapping", driveMapping_AsStr);

        Config.WriteValue(sect, "browser", browser);
        Config.WriteValue(sect, "FixUsnsuportedUnicode", FixUsnsuportedUnicode);
        Config.WriteValue(sect, "FixMinimumFormSizeBug", FixMinimumFormSizeBug);
        }//public static void SAVE()

    /// <summary>
    /// Lazily resolves and caches the Windows default browser executable; it yields null when none
    /// is found.
    /// </summary>
    private static string GetDefaultBrowserPath
        {
        get
            {
            if (string.IsNullOrEmpty(_defaultBrowserPath))
                {
                _defaultBrowserPath = getDefaultBrowserPath();
                }
            return _defaultBrowserPath;
            }
        }
    /// <summary>
    /// Parses the default command under HKCR\HTTP\shell\open\command. A quoted command such as
    /// "C:\B\b.exe" -url "%1" gives the text between the first two quotes, C:\B\b.exe; an unquoted
    /// one gives the text before the first space. A missing key, value or closing quote, or any
    /// exception, returns null.
    /// </summary>
    private static string getDefaultBrowserPath()
        {
        try
            {
            using (var key = Registry.ClassesRoot.OpenSubKey(@"HTTP\shell\open\command"))
                {
                var command = key?.GetValue(null)?.ToString();
                if (string.IsNullOrEmpty(command))
                    return null;

                // Przykładowy string - 
                // "C:\Program Files (x86)\Mozilla Firefox\firefox.exe" -osint -url "%1"
                // Usuwamy ewentualne cudzysłowy i wszystko po drugim "
                // Zróbmy prosty parse: up to first space or until the 2nd occurrence of the quote, etc.

                // Check if string starts with "
                if (command.StartsWith("\""))
                    {
                    // get until the second "
                    int secondQuote = command.IndexOf('\"', 1);
                    if (secondQuote > 0) return command.Substring(1, secondQuote - 1);
                    }
                else
                    {
                    // if no ", then we take the part to the first space
                    int firstSpace = command.IndexOf(' ');
                    if (firstSpace > 0) return command.Substring(0, firstSpace);
                    // With no space, or a space at index 0, the whole command string is returned.
                    return command; // whole as is
                    }
                }
            }
        catch { }
        return null;
        }
    /// <summary>
    /// Under Wine, with FixUsnsuportedUnicode on, keeps CR, LF, codes 32–127, Latin-1 through Latin
    /// Extended-B and Latin Extended Additional. Every other character is replaced, so tab and CJK
    /// text are replaced too.
    /// </summary>
    public static string FIX_UnsuportedUnicodeChars(string input)
        {
        if (!runInWine || string.IsNullOrEmpty(input) || !FixUsnsuportedUnicode) return input;

        var sb = new StringBuilder(input.Length);
        // Replacements alternate between '¿' and '?' over the whole string. Example: "a€b™"
        // becomes "a¿b?", so neighbouring lost characters stay distinguishable.
        char replacement = '¿';

        foreach (char c in input)
        {
            int code = (int)c;

            // Dodaj tolerancję dla znaków końca linii
            bool isAllowedWhitespace = (code == 0x0A || code == 0x0D); // \n i \r

            bool isAllowed =
                isAllowedWhitespace ||
                (code >= 32 && code <= 127) ||     // Basic Latin
                (code >= 0x00A0 && code <= 0x024F) || // Latin-1 + Extended-A + B
                (code >= 0x1E00 && code <= 0x1EFF); // Latin Extended Additional

            if (isAllowed)
            {
                sb.Append(c);
            }
            else
            {
                sb.Append(replacement);
                replacement = (replacement == '¿') ? '?' : '¿';
            }
        }

        return sb.ToString();
    }

    /// <summary>
    /// On native Windows the path goes straight to FileManagerOpener.OpenAndSelect. Under Wine it
    /// goes to ShowInExplorerLinux. Exceptions become false plus lastError.
    /// </summary>
    public static bool ShowInExplorer(string fileName, bool withSelect = true, bool thisIsFolder = false)
    {
        lastError = "";

        try
        {
            if (!WineHelper.runInWine)
            {
                // Native Windows
                return FileManagerOpener.OpenAndSelect(fileName);
            }
            else
            {
                // Wine/Linux
                return ShowInExplorerLinux(fileName, withSelect, thisIsFolder);
            }
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
            lastError = ex.Message;
            return false;
        }
    }

    /// <summary>
    /// Returns false for an empty or missing path; otherwise opens a folder chosen from the path's
    /// real type and the thisIsFolder hint.
    /// </summary>
    public static bool ShowInExplorerLinux(string fileName, bool withSelect = true, bool thisIsFolder = false)
    {
        if (string.IsNullOrEmpty(fileName))
            return false;

        bool isFile = File.Exists(fileName);
        bool isDir = Directory.Exists(fileName);

        if (!isFile && !isDir)
            return false;

        string targetFolder;
        // A directory opens itself and a file opens its parent folder. A mismatched hint is
        // overruled by what exists on disk: a file passed with thisIsFolder=true still opens its
        // parent.
        if (thisIsFolder && isDir)
        {
            targetFolder = fileName;
        }
        else if (!thisIsFolder && isFile)
        {
            targetFolder = Path.GetDirectoryName(fileName);
        }
        else if (isDir)
        {
            targetFolder = fileName;
        }
        else
        {
            targetFolder = Path.GetDirectoryName(fileName);
        }

        try
        {
            if(!FileManagerOpener.OpenAndSelect(targetFolder))
            {
                // Takes the opener's own message so the caller sees why it failed.
                lastError = FileManagerOpener.lastError;
                return false;
            }



            return true;
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
            // The file name is added to the message only when the path was an existing file.
            if(!isFile)
            {
                lastError = targetFolder + "\r\n" + ex.Message;
            }
            else
            {
                lastError = targetFolder + "\r\n" + Path.GetFileName(fileName) + "\r\n" + ex.Message;
            }
            return false;
        }
    }

    /// <summary>
    /// Starts xdg-open through sh with the path single-quoted and embedded quotes escaped; null
    /// opens ''. Nothing is returned, and Process.Start exceptions reach the caller.
    /// </summary>
    public static void OpenPathLinux(string pathToOpen)
    {
        // use bin/sh -c "xdg-open ???"

        string cmd = $"xdg-open '{(pathToOpen ?? "").Replace("'", "'\\''")}'";
        var psi = new ProcessStartInfo
        {
            FileName = "/bin/sh",
            Arguments = "-c \"" + cmd + "\"",
            UseShellExecute = false,
            CreateNoWindow = true
        };
        Process.Start(psi);
    }

    /// <summary>
    /// Under Wine, turns only the nine Polish uppercase diacritic letters into lowercase and leaves
    /// all else. Example: "ŁÓDŹ" becomes "łóDź".
    /// </summary>
    public static string fixPL(string txt)
        {
        if(runInWine)
            {
            return txt
                .Replace("Ł", "ł")
                .Replace("Ś", "ś")
                .Replace("Ć", "ć")
                .Replace("Ń", "ń")
                .Replace("Ż", "ż")
                .Replace("Ź", "ź")
                .Replace("Ą", "ą")
                .Replace("Ę", "ę")
                .Replace("Ó", "ó");

            }
        else
            {
            return txt;
            }//if(runInWine)
        }//public static string fixPL(string txt)

    /// <summary>
    /// Joins the platform's invalid path and file-name characters with a few shell and wildcard
    /// symbols. Distinct removes overlaps such as the repeated '*'.
    /// </summary>
    public static char[] getPathInvalidChars()
        {
        return Path.GetInvalidPathChars()
                           .Concat(Path.GetInvalidFileNameChars())
                           .Concat(new[] { '&', '*', '?', '<', '>', '|', '*', '"' })   // dodatkowe, opcjonalne
                           .Distinct()
                           .ToArray();
        }
    public static bool pathHaveInvalidChars(string str)
        {
        char[] invalidChars = WineHelper.getPathInvalidChars();

        // A null str makes Enumerable.Any throw ArgumentNullException.
        if (str.Any(c => invalidChars.Contains(c))) return true;
        return false;
        }//public static bool pathHaveInvalidChars(string str)
    /// <summary>
    /// True only when the mapChromium folder under the program folder holds the viewer executable,
    /// the same check tryRunMapViewer makes before starting it.
    /// </summary>
    public static bool isExtendedMapExists()
        {
        string mapPath = PROCKI.exePathB + "mapChromium";
        if (!Directory.Exists(mapPath)) return false;

        mapPath = PROCKI.addFolderSeparator(mapPath);
        if(!File.Exists(mapPath + "RigAndLogMap.exe")) return false;

        return true;
        }

    public static bool tryRunMapViewer(string url, bool mapsOnTop)
        {
        try
            {
            var hWnd = FindWindow(null, windowName);
            if(hWnd != IntPtr.Zero)
                {
                SendUrl(hWnd, url);
                return true;
                }
            string exePath = PROCKI.exePathB + "mapChromium";
            if (!Directory.Exists(exePath)) return false;

            exePath = PROCKI.addFolderSeparator(exePath);
            string exeName = exePath + "RigAndLogMap.exe";
            if (!File.Exists(exeName))
                {
                return false;
                }
            //create data path if not exists
            string dataPath = exePath + "DATA";
            if (!Directory.Exists(dataPath))
                {
                Directory.CreateDirectory(dataPath);
                }

            dataPath = PROCKI.addFolderSeparator(dataPath);
            //create url.map and save url to it
            File.WriteAllText(dataPath + "url.map", url);

            // Kasuj js.map
            string jsMap = dataPath + "js.map";

            // Deleting js.map keeps script left from an earlier session out of the new start.
            if (File.Exists(jsMap))
                {
                File.Delete(jsMap);
                }

            string arguments = "";
            if(mapsOnTop)
                {
                // Viewer argument for an always-on-top window; with it off, no argument is passed.
                arguments = "/TOPMOST";
                }

            //uruchom RigAndLogMap.exe
            Process.Start(new ProcessStartInfo
                {
                FileName = exeName,
                WorkingDirectory = exePath,
                Arguments = arguments
                });
            return true;
            }//try
        catch (Exception ex)
            {
            Log.AddException(ex);
            return false;
            }//catch (Exception ex)

        }//public static bool tryRunMapViewer(string url, bool mapsOnTop)
    public static void SendDeltaMove(int dx, int dy)
        {
        IntPtr hWnd = FindWindow(null, windowName);
        if (hWnd != IntPtr.Zero)
            {
            // Pakujemy oba 16-bitowe wartości w jeden 32-bitowy parametr lParam
            // np. (dy << 16) | (dx & 0xFFFF)
            int combined = ((dy & 0xFFFF) << 16) | (dx & 0xFFFF);

            SendMessage(hWnd, WineHelper.WM_DELTA_MOVE, IntPtr.Zero, new IntPtr(combined));
            }
        }

    /// <summary>
    /// Wysyła nowy URL (WM_COPYDATA, type=UpdateURL) na konkretne okno (hWnd).
    /// </summary>
    private static void SendUrl(IntPtr hWnd, string url)
        {
        try
            {
            SendCopyData(hWnd, CD_UPDATEURL, url);
            }
        catch (Exception ex)
            {
            Log.AddException(ex);
            }
        }

    /// <summary>
    /// Wysyła kod JS (WM_COPYDATA, type=InjectJS) na konkretne okno (hWnd).
    /// </summary>
    private static void SendJs(IntPtr hWnd, string js)
        {
        try
            {
            SendCopyData(hWnd, CD_INJECTJS, js);
            }
        catch (Exception ex)
            {
            Log.AddException(ex);
            }
        }

    /// <summary>
    /// Wspólna metoda: wysyła dane tekstowe (UTF8) jako COPYDATASTRUCT + nasz ID w dwData.
    /// </summary>
    private static void SendCopyData(IntPtr hWnd, int type, string text)
        {
        // A zero handle is ignored, so callers need not check FindWindow's result.
        if (hWnd == IntPtr.Zero) return;

        // Konwersja stringa do UTF8 byte[]
        byte[] bytes = Encoding.UTF8.GetBytes(text);

        // Alokacja pamięci niezarządzanej
        IntPtr ptr = Marshal.AllocHGlobal(bytes.Length);
        // SendMessage returns only after the receiver has handled WM_COPYDATA. That is why the
        // buffer can be freed in finally without the receiver still reading it.
        try
            {
            // Skopiuj bajty do bufora
            Marshal.Copy(bytes, 0, ptr, bytes.Length);

            // Zbuduj strukturę
            var cds = new COPYDATASTRUCT
                {
                // dwData = 1 => Update URL, 2 => Inject JS
                dwData = (IntPtr)type,
                // cbData = rozmiar danych w bajtach
                cbData = bytes.Length,
                // lpData = wskaźnik na dane
                lpData = ptr
                };

            // Wywołanie SendMessage => wysyłamy do okna hWnd
            SendMessage(hWnd, WM_COPYDATA, IntPtr.Zero, ref cds);
            }
        finally
            {
            // Zwolnij buforek
            Marshal.FreeHGlobal(ptr);
            }
        }

    /// <summary>
    /// Metoda do wysyłania komendy zamknięcia okna.
    /// W tym przykładzie używam WM_APP dla WM_CLOSEAPP.
    /// </summary>
    public static void SendClose()
        {
        try
            {
            IntPtr hWnd = FindWindow(null, windowName);
            // Does nothing when no viewer window is found.
            if (hWnd != IntPtr.Zero)
                {
                // Możesz użyć SendMessage do wysłania komunikatu zamknięcia
                SendMessage(hWnd, WM_CLOSEAPP, IntPtr.Zero, IntPtr.Zero);
                }
            }
        catch (Exception ex)
            {
            Log.AddException(ex);
            }
        }//public static void SendClose()
    }//public class WineHelper
