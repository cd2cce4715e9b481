/*
 * Passive ability kinds: DamageBack is 1 and each later member is one more, so
 * DamageByDiceBeDestroy is 8.
 */
namespace RensaNix.CatRun.Ability
{
    //被动技能类型, 数值与被动技能数据的 ExecutionId 一致
    public enum PassiveAbilityType
    {
        DamageBack = 1,
        AttackUpHandMore,
        AttributeUpEnemyHandLess,
        AttackUpTakeAttack,
        AttackDownPointUp,
        AttackUpActionEnd,
        AttackUpDiceCount,
        DamageByDiceBeDestroy
    }
}
