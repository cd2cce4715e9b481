namespace RensaNix.CatRun.View
{
    /// <summary>
    /// 命名空间 RensaNix.CatRun.View: UI/UIFormRole.cs 引用它, 但不用其中的类型
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
