// Stand-in for the Unity engine: the platforms that a build runs on.
namespace UnityEngine
{
    public enum RuntimePlatform
    {
        LinuxPlayer = 13
    }
}
