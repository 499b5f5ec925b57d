// Stand-in for Unity's engine: the members that the game's scripts and the start call.
namespace UnityEngine
{
    public static class Random
    {
        private static System.Random Generator = new System.Random();

        public static void InitState(int seed)
        {
            Generator = new System.Random(seed);
        }

        /// <summary>
        /// From min up to, but not including, max.
        /// </summary>
        public static int Range(int min, int max)
        {
            return Generator.Next(min, max);
        }
    }
}
