namespace RensaNix.CatRun.Map.Battle.Projectile
{
    /// <summary>
    /// 命名空间 RensaNix.CatRun.Map.Battle.Projectile: ModifySDamageAllDamageTaken.cs 引用它, 但不用其中的类型
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
