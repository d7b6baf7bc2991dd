// Stand-in for the Unity engine: a rotation, on System.Numerics.
namespace UnityEngine
{
    public struct Quaternion
    {
        internal System.Numerics.Quaternion numerics;

        private Quaternion(System.Numerics.Quaternion q)
        {
            numerics = q;
        }

        /// <summary>
        /// Z turns to forward, Y as near to world up as it can be.
        /// </summary>
        public static Quaternion LookRotation(Vector3 forward)
        {
            Vector3 f = forward.normalized;
            Vector3 r = Vector3.Cross(new Vector3(0, 1, 0), f).normalized;
            Vector3 u = Vector3.Cross(f, r);
            return new Quaternion(System.Numerics.Quaternion.CreateFromRotationMatrix(new System.Numerics.Matrix4x4(
                r.x, r.y, r.z, 0, u.x, u.y, u.z, 0, f.x, f.y, f.z, 0, 0, 0, 0, 1)));
        }

        /// <summary>
        /// Degrees, applied about Z, then X, then Y, as Unity's.
        /// </summary>
        public static Quaternion Euler(Vector3 euler)
        {
            const float toRadians = (float)System.Math.PI / 180;
            return new Quaternion(System.Numerics.Quaternion.CreateFromYawPitchRoll(euler.y * toRadians, euler.x * toRadians, euler.z * toRadians));
        }
    }
}
