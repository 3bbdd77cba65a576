using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Start and end of every program. The settings are assigned before INITIALIZE, which opens the
/// config, notes whether the program runs under Wine and, when asked, keeps to one instance.
/// </summary>
public static class INIT
{
    public static bool AllowSaveFormSize = true;
    public static bool USELogs = true;
    public static bool USEConfig = true;
    public static bool IsConfigEncrypted = false;
    public static bool AllowConfigNotEncrypted = true;
    public static bool autoClose = false;
    public static int autoCloseTime = 4;
    public static bool preventMultiRuns = false;
    public static bool preventMultiRunsFromOnePathOnly = false;

    private static Mutex instanceMutex;
    private static SingleInstancePerFolder instancePerFolder;
    private static FileStream instanceLock;

    [DllImport("user32.dll")]
    private static extern bool SetProcessDPIAware();

    /// <summary>
    /// Lets Windows 10 draw the program at the screen's own scale instead of stretching it.
    /// </summary>
    public static void WIN10_BIG_FONTS_FIX()
    {
        try
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6)
                SetProcessDPIAware();
        }
        catch (Exception e)
        {
            Log.AddException(e);
        }
    }

    public static void INITIALIZE()
    {
        Log.Add("PROGRAM START: " + Application.ProductName);
        if (USEConfig) Config.Open();
        WineHelper.runInWine = WineHelper.CheckIfRunningUnderWine();

        if (!preventMultiRuns) return;
        bool first;
        string tag = Application.ProductName;
        if (preventMultiRunsFromOnePathOnly)
        {
            instancePerFolder = new SingleInstancePerFolder(tag, false);
            first = instancePerFolder.IsFirstInstance;
        }
        else
        {
            instanceMutex = new Mutex(true, "Local\\" + tag + "_SI", out first);
        }
        // Mono keeps named mutexes per process: a lock on a file beside the config, held until the
        // end, keeps one instance there too.
        if (first)
        {
            string lockFile = Path.Combine(PROCKI.exePath, "CONFIGS", tag + "_SI.lock");
            Directory.CreateDirectory(Path.GetDirectoryName(lockFile));
            instanceLock = new FileStream(lockFile, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            try { instanceLock.Lock(0, 1); }
            catch (IOException) { first = false; }
        }
        if (!first)
        {
            Log.Add("PROGRAM IS RUNNING ALREADY - EXIT");
            MessageBox.ShowInfo(tag + ": the program is running already.");
            Environment.Exit(0);
        }
    }

    /// <summary>
    /// Saves the config and ends the log of this run.
    /// </summary>
    public static void UNLOAD()
    {
        if (USEConfig) Config.WriteConfig();
        Log.Add("PROGRAM END: " + Application.ProductName);
        try { instanceMutex?.Dispose(); } catch { }
        instancePerFolder?.Dispose();
        instanceLock?.Dispose();
    }

    /// <summary>
    /// Ends the process at once; with unload the config is saved first.
    /// </summary>
    public static void Exit(bool unload)
    {
        if (unload) UNLOAD();
        Environment.Exit(0);
    }
}
