using System;
using I2.Loc;
using UnityEngine;

namespace RensaNix.CatRun.Data.Item
{
    /// <summary>
    /// 道具; Description 的译文形如 "标题#说明", 说明里的 {0}.. 由 otherParam 填入.
    /// Money 是价格, IsBattle 表示战斗中使用的符文
    /// </summary>
    [Serializable]
    public class ItemData
    {
        public int Id;
        public LocalizedString Name;
        public LocalizedString Description;
        public Sprite Image;
        public int Money;
        public float[] otherParam;
        public bool IsBattle;
    }
}
