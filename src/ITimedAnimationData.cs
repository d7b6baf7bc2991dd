public interface ITimedAnimationData
{
    float animationStartTime { get; }
}
