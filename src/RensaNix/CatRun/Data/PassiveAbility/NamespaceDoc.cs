namespace RensaNix.CatRun.Data.PassiveAbility
{
    /// <summary>
    /// 命名空间 RensaNix.CatRun.Data.PassiveAbility: UI/UITipsPreviewCard.cs 引用它, 但不用其中的类型
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
