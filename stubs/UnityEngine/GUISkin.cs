// Stand-in for the Unity engine: the styles of the immediate GUI.
namespace UnityEngine
{
    public class GUISkin
    {
        public GUIStyle label = new GUIStyle();
    }
}
