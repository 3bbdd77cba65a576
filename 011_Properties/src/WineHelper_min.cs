/*
 * Opens a web address or a file in a browser, with a separate route for when the program runs
 * under Wine. showInWebBrowser is the entry point. When wineBrowser is set, it turns the target
 * into a Linux path through WinePathToLinux, ToLinuxPath and driveMappings, then starts the
 * browser property through /bin/sh. Otherwise it uses the default browser found in the registry,
 * cmd start or the shell. CheckIfRunningUnderWine only reports what it detects, and failures are
 * logged with their message left in lastError.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Microsoft.Win32;
using System.Collections.Generic;
using System.IO;

public class WineHelper_min
{
  public class KeyValue
  {
    public string Key { get; set; }

    public string Value { get; set; }
  }//KeyValue

  /// <summary>
  /// Checks the Software\Wine registry key first; if it is absent or cannot be opened, it looks for
  /// "wine" in the OS description, and any failure there gives false.
  /// </summary>
  public static bool CheckIfRunningUnderWine()
  {
    try
    {
      try
      {
        if (Registry.LocalMachine.OpenSubKey(@"Software\Wine") != null)
          return true;
      }
      catch (Exception)
      {
      }
      return RuntimeInformation.OSDescription.ToLower().Contains("wine");
    }
    catch (Exception)
    {
      return false;
    }
  }

  static string _defaultBrowserPath = "";
  static string _browser = "";

  /// <summary>
  /// Caches the registry lookup; a null or empty result is not cached, so the lookup runs again on
  /// each access until it finds a path.
  /// </summary>
  static string GetDefaultBrowserPath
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
  /// Reads the HTTP open command and keeps only the executable: "\"C:\x\b.exe\" -url %1" gives
  /// C:\x\b.exe, and an unquoted value is cut at its first space. Gives null when the key or value
  /// is missing, a quote is not closed, or reading fails.
  /// </summary>
  static string getDefaultBrowserPath()
  {
    string path;
    try
    {
      using (var key = Registry.ClassesRoot.OpenSubKey(@"HTTP\shell\open\command"))
      {
        var value = key?.GetValue(null)?.ToString();
        if (string.IsNullOrEmpty(value))
          return null;
        //Берём exe до пробела
        if (value.StartsWith("\""))
        {
          int end = value.IndexOf('"', 1);
          if (end <= 0)
            return null;
          path = value.Substring(1, end - 1);
        }
        else
        {
          int space = value.IndexOf(' ');
          if (space > 0)
            path = value.Substring(0, space);
          else
            path = value;
        }
      }
      return path;
    }
    catch { }
    return null;
  }

  /// <summary>
  /// Turns slashes into backslashes, then uses the first driveMappings key that begins the path,
  /// ignoring case. For example, "c:/a/b.html" with C:\ mapped to ~/.wine/drive_c becomes
  /// $HOME/.wine/drive_c/a/b.html. With no match, the path comes back with forward slashes.
  /// </summary>
  static string ToLinuxPath(string windowsPath)  
  {
    if (string.IsNullOrEmpty(windowsPath))
      return windowsPath;

    windowsPath = windowsPath.Replace('/', '\\');

    foreach (var kv in driveMappings)
    {
      string prefix = kv.Key.EndsWith("\\") ? kv.Key : kv.Key + "\\";

      if (windowsPath.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
      {
        string rest = windowsPath.Substring(prefix.Length).Replace('\\', '/');
        string root = kv.Value;
        string home = Environment.GetEnvironmentVariable("HOME");
        // A leading ~ is expanded from HOME; when HOME is unset, the tilde stays in the result.
        if (root.StartsWith("~") && !string.IsNullOrEmpty(home))
          root = home.TrimEnd('/') + root.Substring(1);
        return root.TrimEnd('/') + "/" + rest;
      }
    }
    return windowsPath.Replace('\\', '/');  
  }

  public static bool runInWine = false;
  public static bool wineBrowser = false;
  public static string browser
  {
    // Falls back to /usr/bin/firefox whenever the stored value is null or empty, so setting it to
    // an empty string restores that default.
    get { if (string.IsNullOrEmpty(_browser)) _browser = "/usr/bin/firefox"; return _browser; }
    set { _browser = value; }
  }

  public static string WinePathToLinux(string winePath)
  {
    if (string.IsNullOrEmpty(winePath))
      return winePath;

    if (winePath.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
    {
      winePath = winePath.Substring(7);
      if (winePath.StartsWith("/")) winePath = winePath.TrimStart('/');
    }

    if (winePath.StartsWith("http://", StringComparison.OrdinalIgnoreCase) ||
        winePath.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
    {
      return winePath;
    }

    return ToLinuxPath(winePath);
  }

  /// <summary>
  /// Keys are Windows drive roots and values are Linux roots; a value starting with ~ is resolved
  /// against HOME when a path is converted.
  /// </summary>
  public static Dictionary<string, string> driveMappings = new Dictionary<string, string>
  {
      { "C:\\", "~/.wine/drive_c" },
      { "Z:\\", "/" }
  };

  public static string lastError = "";

  public static bool showInWebBrowser(string urlOrPath)
  {
    lastError = "";
    // Surrounding double quotes are removed first; a null argument throws here, outside the try
    // block.
    string tmpData = urlOrPath.Trim('"');
    try
    {
      if (wineBrowser)
      {
        // A target with a query string is not handed to the browser directly: it goes into a page
        // that redirects at once, and that local file is opened instead. The page is rewritten on
        // each such call.
        if (tmpData.Contains("?"))
        {
          string encodedUrl = WebUtility.HtmlEncode(WinePathToLinux(tmpData));

          // The map folder is joined directly onto this prefix and is not created here; if it is
          // missing, the write throws and the outer catch returns false.
          string redirectFile = doIns.PROCKI_min.exePathB + "map\\" + "tmp_redirect.html";
          string htmlContent =
              "<!doctype html>\n" +
              "<html><head>\n" +
              "<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />\n" +
              "<meta http-equiv=\"refresh\" content=\"0; url=" + encodedUrl + "\" />\n" +
              "</head><body>\n" +
              "If you are not redirected automatically, follow this <a href=\"" + encodedUrl + "\">link</a>.\n" +
              "</body></html>";
          File.WriteAllText(redirectFile, htmlContent, System.Text.Encoding.UTF8);

          tmpData = @"file:///" + WinePathToLinux(redirectFile);
        }//чтобы исключить проблем с парсингом "?"
        else
        {
          tmpData = WinePathToLinux(tmpData);
        }
        try
        {
          // The target sits in single quotes inside the double-quoted -c command; each ' becomes
          // '\'' and each double quote gets a backslash, so the quoting stays balanced.
          string shellArg = tmpData.Replace("'", "'\\''").Replace("\"", "\\\"");
          ProcessStartInfo wineBrowserProcessInfo = new ProcessStartInfo();
          wineBrowserProcessInfo.FileName = "/bin/sh";
          wineBrowserProcessInfo.Arguments = "-c \"" + browser + " '" + shellArg + "'\"";
          wineBrowserProcessInfo.UseShellExecute = false;
          Process.Start(wineBrowserProcessInfo);
        }
        catch (Exception ast)
        {
          // A start failure returns false, with the browser, the target and the message in
          // lastError; true means only that the process was started.
          Log.AddException(ast);
          lastError = browser + "\r\n" + tmpData + "\r\n" + ast.Message;
          return false;
        }
        return true;
      }
      // file: targets go straight to the registry browser; without one, cmd start opens them with
      // %22 in place of quotes. Any other target is handed to the shell.
      if (tmpData.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
      {
        string browserPath = GetDefaultBrowserPath;
        if (!string.IsNullOrEmpty(browserPath))
          Process.Start(new ProcessStartInfo
          {
            FileName = browserPath,
            Arguments = "\"" + tmpData + "\"",
            UseShellExecute = false
          });
        else
        {
          Process.Start(new ProcessStartInfo
          {
            FileName = "cmd",
            Arguments = "/c start \"\" \"" + tmpData.Replace("\"", "%22") + "\"",
            CreateNoWindow = true
          });
        }
      }
      else
      {
        Process.Start(new ProcessStartInfo
        {
          FileName = tmpData,
          UseShellExecute = true
        });
      }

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
