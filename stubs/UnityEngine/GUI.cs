// Stand-in for the Unity engine: the immediate GUI's skin.
namespace UnityEngine
{
    public static class GUI
    {
        public static GUISkin skin = new GUISkin();
    }
}
