// Stand-in for the Unity engine: position, rotation and parent of a GameObject.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        private Transform _parent;
        internal List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Vector3 localEulerAngles;

        public Transform parent
        {
            get { return _parent; }
            // This keeps the local values, so the world pose follows the new parent; Unity's
            // parent setter keeps the world pose instead.
            set
            {
                if (_parent != null)
                {
                    _parent.children.Remove(this);
                }
                _parent = value;
                if (value != null)
                {
                    value.children.Add(this);
                }
            }
        }

        public Matrix4x4 localToWorldMatrix
        {
            get
            {
                Matrix4x4 local = Matrix4x4.TRS(localPosition, Quaternion.Euler(localEulerAngles), new Vector3(1, 1, 1));
                return parent == null ? local : parent.localToWorldMatrix * local;
            }
        }

        public Vector3 position { get { return localToWorldMatrix.MultiplyPoint(new Vector3()); } }
        public Vector3 forward { get { return localToWorldMatrix.MultiplyVector(new Vector3(0, 0, 1)).normalized; } }
        public Vector3 right { get { return localToWorldMatrix.MultiplyVector(new Vector3(1, 0, 0)).normalized; } }
    }
}
