// Stand-in for the Unity engine: a GUI style.
namespace UnityEngine
{
    public class GUIStyle
    {
        public int fontSize;
    }
}
