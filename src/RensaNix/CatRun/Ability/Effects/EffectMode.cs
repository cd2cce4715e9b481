namespace RensaNix.CatRun.Ability.Effects
{
    /// <summary>
    /// 技能特效的放法: 在各目标处依次放出, 或从技能处飞向目标
    /// </summary>
    public enum EffectMode
    {
        CastEffect,
        Projectile
    }

    /// <summary>
    /// 特效放在哪里: 技能自身(骰子/图标), 双方角色, 双方总点数
    /// </summary>
    public enum EffectTarget
    {
        Self,
        Owner,
        Enemy,
        OwnerTotalPoint,
        EnemyTotalPoint
    }
}
