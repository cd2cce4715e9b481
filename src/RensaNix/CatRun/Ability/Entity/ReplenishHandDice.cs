/*
 * With a chance rolled each time the dice enters the hand, lets the caster draw a configured
 * number of extra dice. The effect plays first, then ReplenishDices runs with the Ability draw
 * type, and the cast animation is awaited last.
 */
using System.Collections;
using UniRx;
using RensaNix.CatRun.Battle;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.Ability.Entity
{
    public class ReplenishHandDice : BaseDiceAbility
    {
        public override DiceAbilityType Type { get; } = DiceAbilityType.ReplenishHandDice;
        /// <summary>
        /// Compared with ZzRandom.Value in OnAddHand; the ability is live when the roll is at or
        /// below it.
        /// </summary>
        private float _probability;
        /// <summary>
        /// Truncated from the float parameter, so 2.5 draws 2.
        /// </summary>
        private int _diceAmount;

        public override void ParseParameters(float[] parameters)
        {
            base.ParseParameters(parameters);
            CheckParameters(2);
            _probability = parameters[0];
            _diceAmount = (int) parameters[1];
        }

        public override void OnAddHand()
        {
            IsCastable = ZzRandom.Value <= _probability;
        }

        protected override IEnumerator CastCoroutine(RoleEntity caster, RoleEntity receiver)
        {
            var animateCast = AnimateCast();
            yield return CastParseEffect();

            // Uses DrawCardType.Ability, the same draw type that ReplenishDiceBeenDestroy passes; the
            // draw starts and is waited on through its yield instruction, as the other callers do.
            yield return caster.ReplenishDices(_diceAmount, DrawCardType.Ability).ToYieldInstruction();
            
            yield return animateCast;
        }

        public override string Desc =>
            ConstructDesc(ToPercent(_probability), _diceAmount);

        public override string CompareInfo<T>(T other, CompareType type)
        {
            var diceAbility = other as ReplenishHandDice;
            var probabilityCompare = ComparePercent(type, _probability, diceAbility._probability);
            var diceAmountCompare = CompareInt(type, _diceAmount, diceAbility._diceAmount);
            return ConstructDesc(probabilityCompare, diceAmountCompare);
        }
    }
}
