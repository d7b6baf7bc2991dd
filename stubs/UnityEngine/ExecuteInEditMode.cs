// Stand-in for the Unity engine: marks a script that also runs in the editor.
namespace UnityEngine
{
    public class ExecuteInEditMode : System.Attribute
    {
    }
}
