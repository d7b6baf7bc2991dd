/// <summary>
/// Whether a switch is on or off.
/// </summary>
public enum TriggerState
{
    Off,
    On
}
