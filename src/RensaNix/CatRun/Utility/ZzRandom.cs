using System;

namespace RensaNix.CatRun.Utility
{
    /// <summary>
    /// 游戏内统一使用的随机数
    /// </summary>
    public static class ZzRandom
    {
        private static Random _random = new Random();

        /// <summary>
        /// [0, 1] 之间的随机值
        /// </summary>
        public static float Value
        {
            get { return (float)_random.NextDouble(); }
        }

        /// <summary>
        /// [min, max) 之间的随机整数
        /// </summary>
        public static int Range(int min, int max)
        {
            return max <= min ? min : _random.Next(min, max);
        }

        /// <summary>
        /// [min, max] 之间的随机值
        /// </summary>
        public static float Range(float min, float max)
        {
            return min + (float)_random.NextDouble() * (max - min);
        }

        /// <summary>
        /// 以 seed 起始的随机数运行 roll(同一种子掷出同样的值), 之后换回共用的随机数
        /// </summary>
        public static void WithSeed(int seed, Action roll)
        {
            Random shared = _random;
            _random = new Random(seed);
            try
            {
                roll();
            }
            finally
            {
                _random = shared;
            }
        }
    }
}
