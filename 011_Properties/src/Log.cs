using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// The program's log: one file a day, yyyy-MM-dd.log, in logSubFolder under the program's folder.
/// Nothing is written while INIT.USELogs is off.
/// </summary>
public static class Log
{
  static readonly object _lock = new object();

  /// <summary>
  /// Backslashes here are swapped for the platform separator when LogDir is built.
  /// </summary>
  public static string logSubFolder = "LOGS\\LOGS_INSTALER";

  /// <summary>
  /// What happened to a window; dontchange writes nothing.
  /// </summary>
  public enum Event { dontchange, closeOk, OPEN_WINDOW, CLOSE_WINDOW, LOADING_FORM, CLOSING_FORM, formClose, Close, Default }

  private static string LogDir
  {
    get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, logSubFolder.Replace('\\', Path.DirectorySeparatorChar)); }
  }

  public static string getLogFileName()
  {
    return LogFile;
  }

  public static void Add(object sender, Event ev)
  {
    // dontchange is accepted so callers can pass an event unconditionally; it logs nothing.
    if (ev == Event.dontchange) return;
    // Controls are named by their Name, other senders by type name; a null sender gives "[] ".
    string name = sender is Control c ? c.Name : sender?.GetType().Name;
    Write("[" + name + "] " + ev);
  }

  /// <summary>
  /// An exception the program did not expect; with showError it is also shown, with exit the
  /// program ends after it.
  /// </summary>
  public static void AddSysExc(Exception ex, bool showError = false, bool exit = false)
  {
    Write("SYSTEM EXCEPTION:");
    AddException(ex);
    if (showError) MessageBox.ShowError(ex);
    if (exit) INIT.Exit(true);
  }

  /// <summary>
  /// Deletes the log files last written more than days ago.
  /// </summary>
  public static void deleteOldLogs(int days = 30)
  {
    try
    {
      // Only *.log files are removed. With days = 30, a file last written 31 days ago goes.
      if (!Directory.Exists(LogDir)) return;
      foreach (string f in Directory.GetFiles(LogDir, "*.log"))
        if (File.GetLastWriteTime(f) < DateTime.Now.AddDays(-days)) File.Delete(f);
    }
    catch (Exception e)
    {
      // Write drops its own failures, so cleanup errors never reach the caller.
      AddException(e);
    }
  }

  public static void Add(string message)
  {
    Write(message);
  }

  public static void AddException(Exception ex)
  {
    var sb = new StringBuilder();
    sb.AppendLine(ex.Message);
    sb.AppendLine(ex.StackTrace);

    if (ex.InnerException != null)
    {
      sb.AppendLine("INNER:");
      sb.AppendLine(ex.InnerException.Message);
      sb.AppendLine(ex.InnerException.StackTrace);
    }

    Write("EXCEPTION: " + sb.ToString());
  }

  private static string LogFile
  {
    // The name is taken on each write, so lines after midnight go to the next day's file.
    get { return Path.Combine(LogDir, DateTime.Now.ToString("yyyy-MM-dd") + ".log"); } 
  }

  private static void Write(string message)
  {
    if (!INIT.USELogs) return;
    try
    {
      // The lock keeps lines from concurrent threads from interleaving within the file.
      lock (_lock)
      {
        Directory.CreateDirectory(LogDir);
        // A null or empty message writes a bare line break with no timestamp.
        if (!string.IsNullOrEmpty(message))
        {
          File.AppendAllText(LogFile,
            $"{DateTime.Now:HH:mm:ss.fff}  {message}{Environment.NewLine}",
            Encoding.UTF8);
        }
        else
        {
          File.AppendAllText(LogFile,
            $"{Environment.NewLine}", Encoding.UTF8);
        }
      }
    }
    catch { }
  }
}
