/*
 * Names the attributes RoleEntity reads through GetAttribute, such as TotalPointPlusMinus in
 * TotalPoint.
 */
namespace RensaNix.CatRun.Role
{
    /// <summary>
    /// 属性名称
    /// </summary>
    public enum AttributeName
    {
        Hp,
        Attack,
        Armor,
        Crit,
        PhysicalDamage,
        PhysicalDamageTaken,
        TotalPointPlusMinus
    }
}
