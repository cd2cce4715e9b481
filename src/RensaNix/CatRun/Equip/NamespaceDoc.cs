namespace RensaNix.CatRun.Equip
{
    /// <summary>
    /// 命名空间 RensaNix.CatRun.Equip: Ability/ActiveAbilityType.cs 引用它, 但不用其中的类型
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
