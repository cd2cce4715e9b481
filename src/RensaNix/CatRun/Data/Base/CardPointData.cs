using System;

namespace RensaNix.CatRun.Data.Base
{
    /// <summary>
    /// 牌点: 角色的骰子库里点数为 Point 的骰子有 Amount 个
    /// </summary>
    [Serializable]
    public class CardPointData
    {
        public int Point;
        public int Amount;

        public (int Point, int Amount) ToPointAmountValue()
        {
            return (Point, Amount);
        }
    }
}
