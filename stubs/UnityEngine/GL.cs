// Stand-in for the Unity engine: immediate drawing; it keeps the vertices drawn last, in world space.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GL
    {
        public const int QUADS = 7;

        private static Stack<Matrix4x4> matrices = new Stack<Matrix4x4>();
        private static Matrix4x4 matrix = Matrix4x4.identity;

        public static List<Vector3> vertices = new List<Vector3>();

        public static void PushMatrix()
        {
            matrices.Push(matrix);
        }

        public static void PopMatrix()
        {
            matrix = matrices.Pop();
        }

        /// <summary>
        /// Sets the model matrix, as Unity's does.
        /// </summary>
        public static void MultMatrix(Matrix4x4 m)
        {
            matrix = m;
        }

        public static void Begin(int mode)
        {
            vertices.Clear();
        }

        public static void Color(Color c)
        {
        }

        public static void TexCoord2(float x, float y)
        {
        }

        public static void Vertex3(float x, float y, float z)
        {
            vertices.Add(matrix.MultiplyPoint(new Vector3(x, y, z)));
        }

        public static void End()
        {
        }
    }
}
