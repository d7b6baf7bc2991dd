// Stand-in for the Unity engine: a material; it compiles no shader and keeps its texture offsets.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        private Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public Material(string contents)
        {
        }

        public void SetTextureOffset(string propertyName, Vector2 offset)
        {
            offsets[propertyName] = offset;
        }

        public Vector2 GetTextureOffset(string propertyName)
        {
            Vector2 offset;
            offsets.TryGetValue(propertyName, out offset);
            return offset;
        }
    }
}
