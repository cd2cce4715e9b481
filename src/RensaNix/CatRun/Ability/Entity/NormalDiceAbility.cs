/*
 * Plain dice ability: reports the Normal type and an empty description, adding no behaviour.
 */
namespace RensaNix.CatRun.Ability.Entity
{
    /// <summary>
    /// 普通骰子: 没有能力, 也没有描述
    /// </summary>
    public class NormalDiceAbility : BaseDiceAbility
    {
        public override DiceAbilityType Type { get; } = DiceAbilityType.Normal;

        public override string Desc => string.Empty;
    }
}
