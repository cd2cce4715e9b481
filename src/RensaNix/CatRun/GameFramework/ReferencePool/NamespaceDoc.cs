namespace RensaNix.CatRun.GameFramework.ReferencePool
{
    /// <summary>
    /// 命名空间 RensaNix.CatRun.GameFramework.ReferencePool: UI/UIFormRole.cs 引用它, 但不用其中的类型
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
