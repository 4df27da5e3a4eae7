/// <summary>
/// Power state reported by PowerMonitor.
/// </summary>
public enum PowerModesEX
{
    Unknown,
    Resume,
    StatusChange,
    Suspend
}
