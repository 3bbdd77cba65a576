/*
 * Opens a folder, or shows a file selected, in the desktop file manager, and starts a mailto link.
 * On Windows it uses shell calls; under Wine it runs Linux tools through /bin/sh. Each Linux path
 * walks a list of (tool, arguments) pairs and stops at the first one that TryStart reports as
 * started. lastError is shared static state: each public entry point clears it, and exceptions in
 * MailTo and TryStart set it.
 */
using System;
using System.IO;
using System.Linq;
using System.Diagnostics;
using WINE = WineHelper;

public static class FileManagerOpener
{
    public static string lastError = "";

    public static bool OpenAndSelect(string path)
    {
        // This reset makes lastError reflect only the current call.
        lastError = "";
        if (string.IsNullOrWhiteSpace(path)) return false;
        
        if (!WINE.runInWine) return OpenWindows(path);
        return OpenLinux(path);
    }

    static bool OpenWindows(string path)
    {
        // The directory test runs first, so a path naming a folder opens that folder, and only an
        // existing file is shown selected.
        if (Directory.Exists(path))
            return PROCKI.ShowInExplorer(path, false, true);
        if (File.Exists(path))
            return PROCKI.ShowInExplorer(path, true, false);
        return false;

    }

    public static bool MailTo(string email)
    {
        lastError = "";
        if (string.IsNullOrWhiteSpace(email)) return false;
        string mailto = "mailto:" + email;

        try
        {
            if (!WINE.runInWine)
            {
                // UseShellExecute lets the operating system pass the mailto URI to whatever mail
                // handler is registered.
                Process.Start(new ProcessStartInfo { FileName = mailto, UseShellExecute = true });
                return true;
            }

            // Linux / Wine
            var tries = new (string, string[])[]
            {
                ("xdg-open", new[]{ mailto }),
                ("gio",      new[]{ "open", mailto }),
                ("kde-open5",new[]{ mailto }),
                ("gnome-open",new[]{ mailto }),
                ("sensible-browser", new[]{ mailto })
            };

            // The first tool that starts wins. A tool that starts but then fails is not detected,
            // so later entries are not tried.
            foreach (var t in tries)
                if (TryStart(t.Item1, t.Item2)) return true;
        }
        catch (Exception ex) { lastError = ex.Message; Log.AddException(ex); }
        return false;
    }


    static bool OpenLinux(string path)
    {
        if (string.IsNullOrEmpty(path))
            return false;

        // The path is resolved to a full Windows path before conversion, so a relative path is
        // taken against the current directory.
        path = Path.GetFullPath(path);
        if (Directory.Exists(path))
        {
            path = WINE.WinePathToLinux(path);
            var tries = new (string, string[])[]
            {
                ("xdg-open", new[]{ path }),
                ("gio",      new[]{ "open", path }),
                ("kde-open5",new[]{ path }),
                ("gnome-open",new[]{ path }),
                ("sensible-browser", new[]{ path }),
            };
            foreach (var t in tries)
                if (TryStart(t.Item1, t.Item2)) return true;
        }
        if (File.Exists(path))
        {
            path = WINE.WinePathToLinux(path);
            // folder is the parent used by the fallback below. The ?? keeps the path itself when
            // GetDirectoryName returns null, as it does for a root.
            string folder = Path.GetDirectoryName(path) ?? path;

            var tries = new (string, string[])[]
        {
            // Datei auswählen (markieren) zuerst
            ("nautilus",      new[]{ "--no-desktop", "--browser", "--select", path }),
            ("dolphin",       new[]{ "--select", path }),
            ("thunar",        new[]{ "--select", path }),
            ("nemo",          new[]{ "--no-desktop", "--browser", "--select", path }),
        };
            // File managers that can mark the file are tried first. Only when none of them is
            // installed is the parent folder opened plainly.
            foreach (var t in tries)
                if (TryStart(t.Item1, t.Item2)) return true;
            // Fallback: Ordner öffnen
            if (TryStart("xdg-open", new[] { folder })) return true;
            if (TryStart("gio", new[] { "open", folder })) return true;
        }
        return false;
    }

    // ---------- Helpers ----------
    public static bool TryStart(string fileName, string[] args)
    {
        try
        {
            // Under Wine /bin/sh always starts, so a tool that is not installed on the Linux side
            // (seen through Wine's drive Z:, the root folder) gives false and the next one is tried.
            if (!string.IsNullOrEmpty(fileName) && !new[] { @"Z:\usr\bin\", @"Z:\bin\", @"Z:\usr\local\bin\" }.Any(d => File.Exists(d + fileName))) return false;
            // String-Argumente sicher quoten (x11 stürzt sonst schon bei Leerzeichen im Pfad ab)
            string argStr = string.Join(" ", args.Select(a => "'" + (a ?? "").Replace("'", "'\\''") + "'"));
            // Each argument is wrapped in single quotes, and a single quote inside becomes '\'' so
            // the shell reassembles it. For example, TryStart("gio", ["open", "/a b"]) yields gio
            // 'open' '/a b'.
            string lin = fileName + " " + argStr;
            // With an empty fileName, the quoted arguments alone form the command line.
            if (string.IsNullOrEmpty(fileName))
                lin = argStr;

            var _fileName = "/bin/sh";
            // The whole command is wrapped in double quotes for -c, so inner double quotes are
            // escaped. The example above becomes -c "gio 'open' '/a b'".
            var _arguments = "-c \"" + lin.Replace("\"", "\\\"") + "\"";

            Log.Add("RUN Linux file: " + _fileName);
            Log.Add("RUN Linux arg: " + _arguments);

            Process.Start(new ProcessStartInfo
            {
                FileName = _fileName,
                Arguments = _arguments,
                UseShellExecute = false,
                CreateNoWindow = true
            });

            // true means the tool is installed and /bin/sh started it, not that it succeeded.
            return true;
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
            lastError = ex.Message;
            // Returning false lets the caller's loop move on to the next tool.
            return false;
        }
    }
}
