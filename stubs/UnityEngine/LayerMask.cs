// Stand-in for the Unity engine: layer names, Unity's built-in ones and the game's Player layer.
namespace UnityEngine
{
    public struct LayerMask
    {
        private static readonly string[] layers = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI", null, null, "Player" };

        public static int NameToLayer(string layerName)
        {
            return System.Array.IndexOf(layers, layerName);
        }
    }
}
