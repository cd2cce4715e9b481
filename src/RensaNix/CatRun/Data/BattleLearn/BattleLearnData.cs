using System;
using I2.Loc;

namespace RensaNix.CatRun.Data.BattleLearn
{
    /// <summary>
    /// 战斗教学: 第 Id 场教学战斗依次显示的提示
    /// </summary>
    [Serializable]
    public class BattleLearnData
    {
        public int Id;
        public LocalizedString[] Tips;
    }
}
