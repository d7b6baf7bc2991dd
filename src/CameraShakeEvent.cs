/// <summary>
/// Shakes the camera for duration seconds by magnitude.
/// </summary>
public class CameraShakeEvent
{
    public readonly float duration;
    public readonly float magnitude;

    public CameraShakeEvent(float duration, float magnitude)
    {
        this.duration = duration;
        this.magnitude = magnitude;
    }
}
