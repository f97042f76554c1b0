// Stand-in for the Unity engine: Random, the engine's random numbers.
namespace UnityEngine
{
    public static class Random
    {
        static readonly System.Random s_Random = new System.Random();

        // In [0, 1].
        public static float value { get { return (float)s_Random.NextDouble(); } }

        // Both ends included.
        public static float Range(float minInclusive, float maxInclusive)
        {
            return minInclusive + (maxInclusive - minInclusive) * value;
        }

        // max excluded; min when min == max; in (max, min] when max < min, as Unity.
        public static int Range(int minInclusive, int maxExclusive)
        {
            if (minInclusive < maxExclusive) return s_Random.Next(minInclusive, maxExclusive);
            if (minInclusive > maxExclusive) return s_Random.Next(maxExclusive + 1, minInclusive + 1);
            return minInclusive;
        }
    }
}
