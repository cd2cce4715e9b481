using System;

namespace RensaNix.CatRun.Data.Base
{
    /// <summary>
    /// 整数范围, 两端都包含; 例如金钱掉落 {Start 5, End 8} 为 5 到 8
    /// </summary>
    [Serializable]
    public class RangeInt
    {
        public int Start;
        public int End;
    }
}
