// Stand-in for the Unity engine: a transformation matrix, on System.Numerics.
namespace UnityEngine
{
    public struct Matrix4x4
    {
        // System.Numerics multiplies a point on the left, so products run in the reverse order of Unity's.
        private System.Numerics.Matrix4x4 numerics;

        private Matrix4x4(System.Numerics.Matrix4x4 m)
        {
            numerics = m;
        }

        public static Matrix4x4 identity { get { return new Matrix4x4(System.Numerics.Matrix4x4.Identity); } }

        public static Matrix4x4 TRS(Vector3 position, Quaternion rotation, Vector3 scale)
        {
            return new Matrix4x4(System.Numerics.Matrix4x4.CreateScale(scale.numerics)
                * System.Numerics.Matrix4x4.CreateFromQuaternion(rotation.numerics)
                * System.Numerics.Matrix4x4.CreateTranslation(position.numerics));
        }

        public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
        {
            return new Matrix4x4(b.numerics * a.numerics);
        }

        public Vector3 MultiplyPoint(Vector3 point)
        {
            return new Vector3(System.Numerics.Vector3.Transform(point.numerics, numerics));
        }

        public Vector3 MultiplyVector(Vector3 vector)
        {
            return new Vector3(System.Numerics.Vector3.TransformNormal(vector.numerics, numerics));
        }
    }
}
