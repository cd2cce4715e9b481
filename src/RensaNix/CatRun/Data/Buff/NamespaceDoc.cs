namespace RensaNix.CatRun.Data.Buff
{
    /// <summary>
    /// 命名空间 RensaNix.CatRun.Data.Buff: UI/UITipsPlayerState.cs 与 Map/RoleInfoUITip.cs 引用它, 但不用其中的类型
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
