/*
 * Adapts file and URL handling for running either natively on Windows or under Wine. Windows drive
 * paths are converted to Linux paths through the driveMappings table. That table and the Linux
 * browser command are stored in the "Wine" config section by LOAD and SAVE. showInWebBrowser and
 * the Explorer helpers choose between a shell command on Linux and Windows shell or registry
 * lookups. Every public operation clears lastError first and fills it with a message on failure.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using Microsoft.Win32;
using System.Linq;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;
using System.Windows.Forms;

namespace DorneTo
{
    public class WineHelper
    {
        /// <summary>
        /// Serializable entry used to store one drive mapping as XML in the config.
        /// </summary>
        public class KeyValue
        {
            public string Key { get; set; }
            public string Value { get; set; }
        }
        /// <summary>
        /// Cleared at the start of each public operation and set to a description when that
        /// operation fails.
        /// </summary>
        public static string lastError = "";
        
        /// <summary>
        /// Maps a Windows drive prefix to a Linux directory; "~" is expanded to HOME during
        /// conversion.
        /// </summary>
        public static Dictionary<string, string> driveMappings = new Dictionary<string, string>()
            {
                
                { @"C:\", "~/.wine/drive_c" },
                { @"Z:\",  "/" }
            };
        private static string ToLinuxPath(string windowsPath)
        {
            if (string.IsNullOrEmpty(windowsPath))
                return windowsPath;

            // Normalize path separators first
            windowsPath = windowsPath.Replace('/', '\\');

            foreach (var map in driveMappings)
            {
                var drivePrefix = map.Key.EndsWith("\\") ? map.Key : map.Key + "\\";
                if (windowsPath.StartsWith(drivePrefix, StringComparison.OrdinalIgnoreCase))
                {
                    var pathPart = windowsPath.Substring(drivePrefix.Length).Replace('\\', '/');
                    var combined = map.Value.TrimEnd('/') + "/" + pathPart;

                    string home = Environment.GetEnvironmentVariable("HOME");
                    if (combined.StartsWith("~/") && !string.IsNullOrEmpty(home))
                        combined = home.TrimEnd('/') + combined.Substring(1);

                    return combined;
                }
            }

            // If no drive mapping matches, return original with backslashes replaced by forward slashes
            return windowsPath.Replace('\\', '/');
        }
      
        public static string WinePathToLinux(string winePath)
        {
            if (String.IsNullOrEmpty(winePath))
                return winePath;

            if (winePath.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
            {
                // Remove "file://" prefix
                winePath = winePath.Substring(7);

                // Remove leading '/' if present (to avoid double slash)
                if (winePath.StartsWith("/"))
                    winePath = winePath.TrimStart('/');
            }
            // 2. Leave URLs untouched
            if (winePath.StartsWith("http://", StringComparison.OrdinalIgnoreCase) ||
                winePath.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                return winePath;
            }
            // Convert Windows paths
            return ToLinuxPath(winePath);
        }


        /// <summary>
        /// Returns true once a process has been started; it does not wait for the browser. Failures
        /// are logged, stored in lastError, and reported as false.
        /// </summary>
        public static bool showInWebBrowser(string urlOrPath)
        {
            lastError = "";
            // Clean quotes
            string urlOrPathClean = urlOrPath.Trim('"');

            try
            {
                
                if (Program.wineBrowser)
                { //on wine/linux
                    bool processStart=false;
                    // The query test runs on the raw argument, not the quote-trimmed one. A target
                    // with a query string is wrapped in a temporary HTML page that redirects via
                    // meta refresh, and the browser opens that local page instead.
                    if (urlOrPath.Contains("?"))
                    {
                        urlOrPathClean = WinePathToLinux(urlOrPathClean);
                        // HTML-encoding keeps characters such as & and quotes from breaking the
                        // attribute values in the generated page.
                        string converted = System.Net.WebUtility.HtmlEncode(urlOrPathClean);

                        string tmp_redirect_local = ADMIN.PROCKI.exePathB + "map\\tmp_redirect.html";
                        string encoded =
                    $"<!doctype html>\n<html><head>\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />\n<meta http-equiv=\"refresh\" content=\"0; url={converted}\" />\n</head><body>\nIf you are not redirected automatically, follow this <a href=\"{converted}\">link</a>.\n</body></html>";


                        File.WriteAllText(tmp_redirect_local, encoded, Encoding.UTF8);

                        urlOrPathClean = "file:///" + WinePathToLinux(tmp_redirect_local);
                    }
                    else
                        urlOrPathClean = WinePathToLinux(urlOrPathClean);

                    try
                    {
                        // The URL is first single-quoted for sh, with each embedded ' turned into
                        // '\''. Double quotes are then escaped because the whole command is itself
                        // wrapped in double quotes after -c.
                        string quotedUrl = ("'" + urlOrPathClean.Replace("'", "'\\''") + "'").Replace("\"", "\\\"");
                        ProcessStartInfo psi = new ProcessStartInfo();
                        psi.FileName = "/bin/sh";
                        // Reading browser can trigger LOAD when no browser command is set yet.
                        psi.Arguments = $"-c \"{browser} {quotedUrl}\"";
                        psi.UseShellExecute = false;

                        System.Diagnostics.Process.Start(psi);
                        processStart = true;
                    }
                    catch (Exception ex)
                    {
                        ADMIN.Log.AddException(ex);
                        lastError = browser + "\r\n"+urlOrPathClean+"\r\n"+ex.Message;
                        return false;
                    }
                }
                else //on windows
                {
                    // file:// URL needs special handling
                    if (urlOrPathClean.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
                    {
                        // Get default browser path from registry
                        string browserPath = GetDefaultBrowserPath;

                        // file: URLs are passed as an argument to the browser executable found in
                        // the registry. Without that path, cmd start is used, with "" as the
                        // window title and quotes encoded as %22.
                        if (!string.IsNullOrEmpty(browserPath))
                        {
                            // Launch browser directly, passing path as argument
                            Process.Start(new ProcessStartInfo
                            {
                                FileName = browserPath,
                                Arguments = $"\"{urlOrPathClean}\"",
                                UseShellExecute = false
                            });
                        }
                        else
                        {
                            // fallback: let Windows decide
                            Process.Start(new ProcessStartInfo
                            {
                                FileName = "cmd",
                                Arguments = $"/c start \"\" \"{urlOrPathClean.Replace("\"", "%22")}\"",
                                CreateNoWindow = true
                            });
                        }

                    }
                    else
                    {
                        // normal URL
                        Process.Start(new ProcessStartInfo
                        {
                            FileName = urlOrPathClean,
                            UseShellExecute = true
                        });
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                ADMIN.Log.AddException(ex);
                lastError = ex.Message;
                return false;
            }
        }


        private static string _defaultBrowserPath = "";
        /// <summary>
        /// Caches the registry lookup. A null result leaves the cache empty, so the next access
        /// queries the registry again.
        /// </summary>
        private static string GetDefaultBrowserPath
        {
            get
            {
                if (String.IsNullOrEmpty(_defaultBrowserPath))
                {
                    _defaultBrowserPath = getDefaultBrowserPath();
                }


                return _defaultBrowserPath;
            }
        }

        /// <summary>
        /// Extracts the executable from the HTTP open command. A command such as "\"C:\P\b.exe\" --
        /// \"%1\"" yields C:\P\b.exe, while an unquoted command is cut at the first space. A quoted
        /// command without a closing quote, a missing key or any exception yields null.
        /// </summary>
        private static string getDefaultBrowserPath()
        {
            try
            {
                using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"HTTP\shell\open\command"))
                {
                    string command = key?.GetValue(null)?.ToString();
                    if (string.IsNullOrEmpty(command))
                        return null;

                    if (command.StartsWith("\""))
                    {
                        // quoted executable path
                        int endQuote = command.IndexOf('"', 1);
                        if (endQuote > 0)
                            return command.Substring(1, endQuote - 1);
                    }
                    else
                    {
                        int space = command.IndexOf(' ');
                        if (space > 0)
                            return command.Substring(0, space);
                        return command;
                    }
                }
            }
            catch { }
            return null;
        }

        private static string _browser = "";
        /// <summary>
        /// When the backing field is empty, LOAD runs, reloading drive mappings and taking the
        /// browser from config or "/usr/bin/firefox".
        /// </summary>
        public static string browser
        {
            get
            {
                if (String.IsNullOrEmpty(_browser))
                {
                    LOAD();                    
                }
                return _browser;
            }
            set { _browser = value; }
        }

        static string sect = "Wine";
        /// <summary>
        /// Stored mappings are merged into driveMappings, so entries overwrite or add to the
        /// defaults rather than replace the table. If reading or deserializing throws, the table is
        /// reset to the two defaults. The browser is read in both cases.
        /// </summary>
        public static void LOAD()
        {
            List<KeyValue> _l = new List<KeyValue>();             
            try
            {         
                
                string sml = ADMIN.Config.ReadMultiLineValue(sect, "driveMapping", "");
                if (!String.IsNullOrEmpty(sml))
                {
                    var obj = ADMIN.PROCKI.XmlToObject(_l.GetType(), sml);
                    if (obj != null)
                    {
                        _l = (List<KeyValue>)obj;
                        foreach (var p in _l)
                            driveMappings[p.Key] = p.Value;
                    }
                }
            }
            catch (Exception ex) {
                ADMIN.Log.AddException(ex);

                driveMappings = new Dictionary<string, string>()
            {                
                { @"C:\", "~/.wine/drive_c" },
                { @"Z:\",  "/" }
            };
            }
            _browser = ADMIN.Config.ReadValue(sect, "browser", "/usr/bin/firefox");
        }

        /// <summary>
        /// The mappings are serialized before browser is read, and reading browser may run LOAD
        /// when it is still empty.
        /// </summary>
        public static void SAVE()
        {
            List<KeyValue> _l = new List<KeyValue>();
            foreach (var k in driveMappings) _l.Add(new KeyValue() { Key = k.Key, Value = k.Value });
            string sml = ADMIN.PROCKI.ObjectToXML(_l);
            ADMIN.Config.WriteMultiLineValue(sect, "driveMapping", sml);
            ADMIN.Config.WriteValue(sect, "browser", browser);
        }
       
        internal static bool ShowInExplorer(string fileName, bool withSelect = true, bool thisIsFolder = false)
        {
            lastError = "";
            try
            {
                // Native Windows hands the path straight to FileManagerOpener. Under Wine, the
                // containing folder is worked out first.
                if (!Program.runInWine)
                {
                    return FileManagerOpener.OpenAndSelect(fileName);
                }
                return ShowInExplorerLinux(fileName, withSelect, thisIsFolder);
            }
            catch (Exception ex)
            {
                ADMIN.Log.AddException(ex);
                lastError = ex.Message;
                return false;
            }
        }



        /// <summary>
        /// Returns false for an empty path or one that exists neither as a file nor as a directory.
        /// Only a folder is passed to FileManagerOpener.
        /// </summary>
        public static bool ShowInExplorerLinux(string fileName, bool withSelect = true, bool thisIsFolder = false)
        {
            

            if (string.IsNullOrEmpty(fileName))
                return false;

            var isFile = File.Exists(fileName);
            var isDir = Directory.Exists(fileName);
            if (!isFile && !isDir)
                return false;
           
            string folderToOpen;
            // The flags are already-computed booleans, so the non-short-circuit & has no side
            // effects. A mismatch, such as thisIsFolder set for an existing file, falls to the
            // checks below, which open the file's parent.
            if (thisIsFolder & isDir)
            {
                folderToOpen = fileName;   // fileName is a directory
            }
            else if (!thisIsFolder & isFile)
            {
                folderToOpen = Path.GetDirectoryName(fileName);  // fileName is a file
            }
            else
            {
                // fallback heuristics
                if (isDir) folderToOpen = fileName;
                else folderToOpen = Path.GetDirectoryName(fileName);
            }

            try
            {
                if (!FileManagerOpener.OpenAndSelect(folderToOpen))
                {
                    lastError = FileManagerOpener.lastError;
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ADMIN.Log.AddException(ex);
                // The file name is added to the message only when the original path was a file.
                if (!isFile)
                    lastError = folderToOpen + "\r\n" + ex.Message;
                else
                    lastError = folderToOpen + "\r\n" + Path.GetFileName(fileName) + "\r\n" + ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Starts xdg-open through sh without waiting for it. The path is single-quoted with '\''
        /// escaping, and double quotes are escaped for the -c wrapper.
        /// </summary>
        public static void OpenPathLinux(string pathToOpen)
        {
            string fileName = $"xdg-open '{pathToOpen.Replace("'", "'\\''")}'";
            ProcessStartInfo psi = new ProcessStartInfo
            {
                FileName = "/bin/sh",
                Arguments = $"-c \"{fileName.Replace("\"", "\\\"")}\"",
                UseShellExecute = false,
                CreateNoWindow = true
            };
            Process.Start(psi);
        }

        /// <summary>
        /// Under Wine, nine uppercase Polish letters are replaced with their lowercase forms, so
        /// "ŁÓDŹ" becomes "łóDź". Other characters, and all text on native Windows, are returned
        /// unchanged.
        /// </summary>
        public static string fixPL(string txt)
        {
            if (Program.runInWine)
            {
                return txt.Replace('Ł', 'ł').Replace('Ś', 'ś').Replace('Ć', 'ć').Replace('Ń', 'ń').Replace('Ż', 'ż').Replace('Ź', 'ź').Replace('Ą', 'ą').Replace('Ę', 'ę').Replace('Ó', 'ó');
            }
            else
                return txt;
        }
    }
}
