// Stand-in for the Unity engine: random numbers.
namespace UnityEngine
{
    public static class Random
    {
        private static System.Random random = new System.Random();

        public static float Range(float min, float max)
        {
            return min + (float)random.NextDouble() * (max - min);
        }
    }
}
