namespace RensaNix.CatRun.Dice
{
    /// <summary>
    /// 骰子的种类槽位: 角色的第几种牌点(CardPoint)
    /// </summary>
    public enum DiceLoaderType
    {
        First,
        Second,
        Thrid,
        Fourth
    }
}
