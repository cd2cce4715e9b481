namespace RensaNix.CatRun.Role
{
    /// <summary>
    /// 属性修饰器类型: 装备带来的修饰器常驻, 回合修饰器按回合计时
    /// </summary>
    public enum ModifierType
    {
        Equipment,
        Round
    }
}
