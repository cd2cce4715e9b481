namespace RensaNix.UIModule.UIEntity
{
    /// <summary>
    /// 命名空间 RensaNix.UIModule.UIEntity: 几个骰子技能引用它, 但不用其中的类型
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
