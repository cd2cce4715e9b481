namespace RensaNix.CatRun.GameFramework.Data
{
    /// <summary>
    /// 命名空间 RensaNix.CatRun.GameFramework.Data: UI/UIHandDiceInfo.cs 引用它, 但不用其中的类型
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
