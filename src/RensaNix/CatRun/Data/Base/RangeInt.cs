using System;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.Data.Base
{
    /// <summary>
    /// 整数范围, 两端都包含; 例如金钱掉落 {Start 5, End 8} 随机得到 5 到 8
    /// </summary>
    [Serializable]
    public class RangeInt
    {
        public int Start;
        public int End;

        public int GetRandomValue()
        {
            return ZzRandom.Range(Math.Min(Start, End), Math.Max(Start, End) + 1);
        }
    }
}
