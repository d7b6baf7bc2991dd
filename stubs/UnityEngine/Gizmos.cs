// Stand-in for the Unity engine: editor gizmos; it draws nothing.
namespace UnityEngine
{
    public static class Gizmos
    {
        public static Matrix4x4 matrix;
        public static Color color;

        public static void DrawCube(Vector3 center, Vector3 size)
        {
        }
    }
}
