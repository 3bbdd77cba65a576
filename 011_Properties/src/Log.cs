using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

public static class Log
{
  static readonly object _lock = new object();

  private static string LogDir
  {
    get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LOGS", "LOGS_INSTALER"); }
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
    get { return Path.Combine(LogDir, DateTime.Now.ToString("yyyy-MM-dd") + ".log"); } 
  }

  private static void Write(string message)
  {
    try
    {
      lock (_lock)
      {
        Directory.CreateDirectory(LogDir);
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
