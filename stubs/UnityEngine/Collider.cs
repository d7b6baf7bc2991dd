// Stand-in for the Unity engine: a collision shape, the argument of trigger messages.
namespace UnityEngine
{
    public class Collider : Component
    {
    }
}
