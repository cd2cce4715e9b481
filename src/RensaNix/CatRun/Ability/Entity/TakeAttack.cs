/*
 * A chance-gated ability that acts at turn end while its dice is on the site. If the roll made
 * when the dice entered the hand succeeded, the owner applies a physical effect of the configured
 * value to its enemy, once.
 */
using System.Collections;
using UniRx;
using RensaNix.CatRun.Battle;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.Ability.Entity
{
    public class TakeAttack : BaseDiceAbility
    {
        public override DiceAbilityType Type { get; } = DiceAbilityType.TakeAttack;
        private float _prob;
        /// <summary>
        /// Passed as is to CastPhysicalEffect; the description and the comparison show its
        /// magnitude.
        /// </summary>
        private int _value;
        
        public override void ParseParameters(float[] parameters)
        {
            base.ParseParameters(parameters);
            CheckParameters(2);
            _prob = parameters[0];
            _value = (int) parameters[1];
        }

        public override void OnAddHand()
        {
            IsCastable = ZzRandom.Value <= _prob;
        }

        /// <summary>
        /// Runs from the turn-end hook instead of CastCoroutine. Clearing IsCastable first means
        /// one successful roll gives one hit.
        /// </summary>
        public override IEnumerator OnTurnEndInSite()
        {
            if (IsCastable)
            {
                IsCastable = false;
                var animateCast = AnimateCast();
                yield return CastParseEffect(null,() =>
                {
                    Owner.CastPhysicalEffect(Owner.Enemy, _value);
                }).ToYieldInstruction();
                yield return animateCast;
            }
        }

        public override string Desc =>
            ConstructDesc(ToPercent(_prob), ToAbsInt(_value));

        public override string CompareInfo<T>(T other, CompareType type)
        {
            var diceAbility = other as TakeAttack;
            return ConstructDesc(
                ComparePercent(type, _prob, diceAbility._prob),
                CompareAbsInt(type, _value, diceAbility._value));
        }
    }
}
