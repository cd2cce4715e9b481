namespace RensaNix.CatRun.GameFramework.Sound
{
    /// <summary>
    /// 命名空间 RensaNix.CatRun.GameFramework.Sound: MainMenu 的三个界面 引用它, 但不用其中的类型
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
