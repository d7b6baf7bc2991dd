// Stand-in for the Unity engine: the GUI layout; it keeps the label drawn last in the current area.
namespace UnityEngine
{
    public static class GUILayout
    {
        public static string lastLabel;

        public static void BeginArea(Rect screenRect)
        {
            lastLabel = null;
        }

        public static void Label(string text)
        {
            lastLabel = text;
        }

        public static void EndArea()
        {
        }
    }
}
