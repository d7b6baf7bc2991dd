public interface ITimedCameraShakeData
{
    float cameraShakeStartTime { get; }
}
