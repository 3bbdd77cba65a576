/*
 * Starts an executable through the shell after checking that the file exists. A missing file or a
 * start failure is reported with MessageBox.ShowError unless silent is true. The Start overloads
 * return the Process or null, and the StartProcess overloads return true or false. The
 * ProcessStartInfo variants start psi as given and check only fileName.
 */
using System;
using System.Diagnostics;
using System.IO;

public   static class SafeProcessStart
{
    /// <summary>
    /// With UseShellExecute, Process.Start may return null even on success when no new process is
    /// created.
    /// </summary>
    public static Process Start(string fileName, string arguments,bool silent=false)
    {
        try
        {
            if (!checkExists(fileName, silent)) return null;
            var spsi = new ProcessStartInfo
            {
                FileName = fileName,
                Arguments = arguments,
                UseShellExecute = true
            };
            var p=Process.Start(spsi);
            return p;
        }
        catch (Exception ex)
        {
            if(!silent)
                error(ex, fileName);
            return null;
        }
    }
    internal static Process Start(string fileName, ProcessStartInfo psi, bool silent = false)
    {
        try
        {
           if(!checkExists(fileName, silent)) return null;
            return Process.Start(psi);
        }
        catch (Exception ex)
        {
            if(!silent)
                error(ex, fileName);
            return null ;
        }
    }

    public static bool StartProcess(string fileName, string arguments, bool silent = false)
    {
        try
        {
            if (!checkExists(fileName, silent)) return false;
            var psi = new ProcessStartInfo
            {
                FileName = fileName,
                Arguments = arguments,
                UseShellExecute = true
            };
            Process.Start(psi);
            return true;
        }
        catch (Exception ex)
        {
            if(!silent)
                error(ex, fileName);
            return false;
        }
    }
    internal static bool StartProcess(string fileName, ProcessStartInfo psi, bool silent = false)
    {
        try
        {
            if (!checkExists(fileName, silent)) return false;
            Process.Start(psi);
            return true;
        }
        catch (Exception ex)
        {
            if(!silent) error(ex, fileName);
               return false;
        }
    }

    /// <summary>
    /// Returns false for a missing file, showing the formatted cantStartNotFound text unless silent
    /// is true.
    /// </summary>
    private static bool checkExists(string fileName, bool silent)
    {

        if (!File.Exists(fileName))
        {
            if(!silent)
                MessageBox.ShowError(LANG.Lang.formatText("processStart", "cantStartNotFound",
                    "Cannot start process {0}\r\n\r\nFile not found.", fileName,"","",""));
            return false;
        }
        else return true;
    }

    /// <summary>
    /// Appends the exception message after the formatted cantStartException text.
    /// </summary>
    private static void error(Exception ex, string fileName)
    {
        MessageBox.ShowError(
            LANG.Lang.formatText("processStart", "cantStartException",
            "Cannot start process {0}\r\nException:", fileName,"","","")
            +
            ex.Message);
    }
}
