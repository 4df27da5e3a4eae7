/*
 * Subscribes to SystemEvents.PowerModeChanged on construction, maps each mode onto PowerModesEX,
 * stores it in PowerMode and raises PowerStatusChanged. Dispose unsubscribes.
 */
using Microsoft.Win32;
using System;

public class PowerMonitor : IDisposable
{
    public event EventHandler<PowerModesEX> PowerStatusChanged;
    public volatile PowerModesEX PowerMode = PowerModesEX.Unknown;

    public PowerMonitor()
    {
        SystemEvents.PowerModeChanged += SystemEvents_PowerModeChanged; 
    }

    private void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
    {
        switch (e.Mode)
        {
            case PowerModes.Resume: PowerMode = PowerModesEX.Resume; break;
            case PowerModes.StatusChange: PowerMode = PowerModesEX.StatusChange; break;
            case PowerModes.Suspend: PowerMode = PowerModesEX.Suspend; break;
            default: PowerMode = PowerModesEX.Unknown; break;
        }
        // PowerMode is volatile, so readers on other threads see the value set just before the
        // event is raised.
        PowerStatusChanged?.Invoke(this, PowerMode);
    }

    public void Dispose()
    {
        SystemEvents.PowerModeChanged -= SystemEvents_PowerModeChanged;
    }
}
