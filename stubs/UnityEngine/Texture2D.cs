// Stand-in for the Unity engine: a 2D texture.
namespace UnityEngine
{
    public class Texture2D : Texture
    {
    }
}
