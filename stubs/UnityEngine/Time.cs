// Stand-in for the Unity engine: frame time, set by the host for each frame it plays.
namespace UnityEngine
{
    public static class Time
    {
        public static float smoothDeltaTime { get; internal set; }
    }
}
