/*
 * A passive ability: whenever its dice is consumed by destruction, the owner draws a configured
 * number of dice and the ability's effect plays. Other consume types do nothing.
 */
using RensaNix.CatRun.Ability;
using RensaNix.CatRun.Dice;
using UniRx;

namespace RensaNix.CatRun.Battle.Ability.Dice
{
    public class ReplenishDiceBeenDestroy : BaseDiceAbility
    {
        public override DiceAbilityType Type { get; } = DiceAbilityType.ReplenishDiceBeenDestroy;
        /// <summary>
        /// Never assigned in this class, so it keeps bool's default of false unless the base sets
        /// it.
        /// </summary>
        public override bool HasAnimation { get; protected set; }

        private int _diceCount;
        
        public override void ParseParameters(float[] parameters)
        {
            base.ParseParameters(parameters);
            CheckParameters(1);
            _diceCount = (int) parameters[0];
        }

        /// <summary>
        /// Receives how the dice was consumed; only Destroy triggers, so tossing or returning the
        /// dice does nothing.
        /// </summary>
        public override void AfterDiceConsume(DiceEntity.DiceConsumeType type)
        {
            if (type == DiceEntity.DiceConsumeType.Destroy)
            {
                // ToYieldInstruction subscribes at once, so the draw starts without being awaited,
                // and the effect is subscribed on its own; both run after this method returns.
                Owner.ReplenishDices(_diceCount, DrawCardType.Ability).ToYieldInstruction();

                CastParseEffect().ToObservable().Subscribe();
            }
        }

        public override string Desc =>
            ConstructDesc(_diceCount);

        public override string CompareInfo<T>(T other, CompareType type)
        {
            var diceAbility = other as ReplenishDiceBeenDestroy;
            return ConstructDesc(CompareInt(type, _diceCount, diceAbility._diceCount));
        }
    }
}
