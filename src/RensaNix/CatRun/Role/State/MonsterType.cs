namespace RensaNix.CatRun.Role.State
{
    /// <summary>
    /// 怪物种类, 数值即怪物数据里存的数
    /// </summary>
    public enum MonsterType
    {
        Normal = 0,
        Elite = 1,
        Boss = 2
    }
}
