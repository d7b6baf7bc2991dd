// Stand-in for the Unity engine: a renderer; it draws nothing and holds its material.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public Material material = new Material("");
    }
}
