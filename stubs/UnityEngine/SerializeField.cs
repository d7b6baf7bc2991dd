// Stand-in for the Unity engine: marks a private field that a scene sets.
namespace UnityEngine
{
    public class SerializeField : System.Attribute
    {
    }
}
