// Stand-in for the Unity engine: a camera; it renders nothing.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float nearClipPlane = 0.3f;
    }
}
