using System;

namespace RensaNix.CatRun.Data.BattleLearn
{
    /// <summary>
    /// 战斗教学的一项, BattleLearnDataContainer 的内容; 代码里没有读取它的字段, 也没有加载这个容器
    /// </summary>
    [Serializable]
    public class BattleLearnData
    {
    }
}
