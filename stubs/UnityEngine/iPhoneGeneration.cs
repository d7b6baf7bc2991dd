// Stand-in for the Unity engine: iPhone models.
namespace UnityEngine
{
    public enum iPhoneGeneration
    {
        Unknown
    }
}
