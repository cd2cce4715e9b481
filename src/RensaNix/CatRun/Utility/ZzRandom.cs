using System;

namespace RensaNix.CatRun.Utility
{
    /// <summary>
    /// 游戏内统一使用的随机数
    /// </summary>
    public static class ZzRandom
    {
        private static readonly Random _random = new Random();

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
    }
}
