// Stand-in for the Unity engine: a texture.
namespace UnityEngine
{
    public class Texture : Object
    {
    }
}
