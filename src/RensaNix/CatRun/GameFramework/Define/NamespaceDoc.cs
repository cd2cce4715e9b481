namespace RensaNix.CatRun.GameFramework.Define
{
    /// <summary>
    /// 命名空间 RensaNix.CatRun.GameFramework.Define: UI/UIHandDiceInfo.cs 引用它, 但不用其中的类型
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
