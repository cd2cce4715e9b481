namespace RensaNix.CatRun.Battle
{
    /// <summary>
    /// 抽骰子的原因: 回合开始补充, 或技能/道具
    /// </summary>
    public enum DrawCardType
    {
        Replenish,
        Ability
    }
}
