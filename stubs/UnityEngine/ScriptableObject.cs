// Stand-in for the Unity engine: a data asset.
namespace UnityEngine
{
    public class ScriptableObject : Object
    {
    }
}
