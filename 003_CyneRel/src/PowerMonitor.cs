/*
 * Turns system power-mode notifications into PowerModesEX values, keeping the latest one in
 * PowerMode and passing it to PowerStatusChanged subscribers.
 */
using System;
using Microsoft.Win32;

public class PowerMonitor : System.IDisposable
{
    public event EventHandler<PowerModesEX> PowerStatusChanged;

    /// <summary>
    /// volatile so that reads on other threads see the latest value written by the handler.
    /// </summary>
    public volatile PowerModesEX PowerMode = PowerModesEX.Unknown;

    public PowerMonitor()
    {
        SystemEvents.PowerModeChanged += SystemEvents_PowerModeChanged;
    }

    private void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
    {
        switch (e.Mode)
        {
            case PowerModes.Resume:
                PowerMode = PowerModesEX.Resume;
                break;
            case PowerModes.StatusChange:
                PowerMode = PowerModesEX.StatusChange;
                break;
            case PowerModes.Suspend:
                PowerMode = PowerModesEX.Suspend;
                break;
            default:
                PowerMode = PowerModesEX.Unknown;
                break;
        }

        PowerStatusChanged?.Invoke(this, PowerMode);
    }

    /// <summary>
    /// SystemEvents is static and keeps a reference to this handler until it is removed here.
    /// </summary>
    public void Dispose()
    {
        SystemEvents.PowerModeChanged -= SystemEvents_PowerModeChanged;
    }
}
