/*
 * Abstract Unity component that exposes a local frame (origin, forward and right axes, lane
 * offset) and converts points between that frame and world space.
 */
using UnityEngine;

namespace MazeMovement
{
    public abstract class PositionProvider : MonoBehaviour
    {
        public struct Position
        {
            public readonly Vector3 position;
            public readonly Vector3 forward;
            public readonly Vector3 right;
            public readonly Vector3 laneOffset;

            public Position(Vector3 position, Vector3 forward, Vector3 right, Vector3 laneOffset)
            {
                this.position = position;
                this.forward = forward;
                this.right = right;
                this.laneOffset = laneOffset;
            }

            /// <summary>
            /// Maps local x, y, z onto right, up and forward; for example (1, 0, 2) gives position
            /// + right + 2 * forward.
            /// </summary>
            public Vector3 TransformPoint(Vector3 point)
            {
                var up = Vector3.Cross(forward, right);
                return position + point.x * right + point.y * up + point.z * forward;
            }

            /// <summary>
            /// Dot-product projection undoes TransformPoint only when forward and right are unit
            /// length and perpendicular.
            /// </summary>
            public Vector3 InverseTransformPoint(Vector3 point)
            {
                var up = Vector3.Cross(forward, right);
                var delta = point - position;
                return new Vector3(Vector3.Dot(delta, right), Vector3.Dot(delta, up), Vector3.Dot(delta, forward));
            }
        }

        /// <summary>
        /// Each subclass supplies the current frame.
        /// </summary>
        public abstract Position data { get; }
    }
}
