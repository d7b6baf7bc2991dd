// Stand-in for the Unity engine: shader globals, kept so they can be read back.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Shader : Object
    {
        private static Dictionary<string, float> floats = new Dictionary<string, float>();
        private static Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public static void SetGlobalFloat(string propertyName, float value)
        {
            floats[propertyName] = value;
        }

        public static float GetGlobalFloat(string propertyName)
        {
            float value;
            floats.TryGetValue(propertyName, out value);
            return value;
        }

        public static void SetGlobalColor(string propertyName, Color value)
        {
            colors[propertyName] = value;
        }

        public static Color GetGlobalColor(string propertyName)
        {
            Color value;
            colors.TryGetValue(propertyName, out value);
            return value;
        }
    }
}
