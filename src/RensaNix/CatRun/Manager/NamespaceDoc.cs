namespace RensaNix.CatRun.Manager
{
    /// <summary>
    /// 命名空间 RensaNix.CatRun.Manager: UI/UIHandDiceInfo.cs 引用它, 但不用其中的类型
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
