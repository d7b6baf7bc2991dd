// Stand-in for the Unity engine: the scene's fog settings.
namespace UnityEngine
{
    public static class RenderSettings
    {
        public static float fogDensity;
        public static Color fogColor;
        public static float fogStartDistance;
        public static float fogEndDistance;
    }
}
