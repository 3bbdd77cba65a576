/*
 * Reads live resource and CPU counters of the current process: Windows GDI and USER object counts,
 * private memory, working set and total processor time.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

internal static class ProcessDiagnostics
{
    [DllImport("user32.dll")]
    private static extern int GetGuiResources(IntPtr hProcess, int uiFlags);

    /// <summary>
    /// The uiFlags argument selects the count: 0 asks for GDI objects and 1 asks for USER objects.
    /// </summary>
    public static int GetGdiCount() => GetGuiResources(Process.GetCurrentProcess().Handle, 0);
    public static int GetUserCount() => GetGuiResources(Process.GetCurrentProcess().Handle, 1);
    public static long GetPrivateMemory() => Process.GetCurrentProcess().PrivateMemorySize64;
    public static long GetWorkingSet() => Process.GetCurrentProcess().WorkingSet64;
    public static TimeSpan GetCpuTime() => Process.GetCurrentProcess().TotalProcessorTime;
}
