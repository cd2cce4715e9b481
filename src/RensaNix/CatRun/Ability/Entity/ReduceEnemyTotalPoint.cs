/*
 * With a chance rolled each time the dice enters the hand, lowers the enemy's total for the round.
 * It does this by adding a modifier to the enemy's TotalPointPlusMinus attribute, not by touching
 * dice, and then animates the enemy's total. The cast clears the roll, so one success gives one
 * reduction. Description, comparison and evaluation all use the magnitude of the configured value.
 */
using System.Collections;
using UnityEngine;
using RensaNix.CatRun.Battle;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.Ability.Entity
{
    public class ReduceEnemyTotalPoint : BaseDiceAbility
    {
        /// <summary>
        /// The roll made here decides both whether CastCoroutine does anything and what
        /// DeterminacyEvaluate scores.
        /// </summary>
        public override void OnAddHand()
        {
            IsCastable = ZzRandom.Value <= _probability;
        }

        public override DiceAbilityType Type { get; } = DiceAbilityType.ReduceEnemyTotalPoint;
        private float _probability;
        private int _reducePoint;
        
        public override void ParseParameters(float[] parameters)
        {
            base.ParseParameters(parameters);
            CheckParameters(2);
            _probability = parameters[0];
            _reducePoint = (int)parameters[1];
        }

        protected override IEnumerator CastCoroutine(RoleEntity caster, RoleEntity receiver)
        {
            // IsCastable is cleared on entry, so one successful roll allows at most one reduction
            // until the dice enters the hand again.
            if (IsCastable)
            {
                IsCastable = false;
                var animateCast = AnimateCast();
                // The modifier goes on the enemy of the owner; the receiver argument is not used.
                var attribute = Owner.Enemy.RoleState.GetAttribute(AttributeName.TotalPointPlusMinus);
                var attributeModifier = new AttributeModifier(_reducePoint);
                // Added with ModifierType.Round and the raw _reducePoint, so its sign decides the
                // direction the enemy's total moves.
                attribute.AddModifier(ModifierType.Round, attributeModifier);
                yield return CastParseEffect(null,
                    () => {Owner.Enemy.UIForm.AnimateUpdateTotalPoint();});
                yield return animateCast;
            }
        }

        /// <summary>
        /// Shows the magnitude, so a configured -3 reads as 3.
        /// </summary>
        public override string Desc =>
            ConstructDesc(ToPercent(_probability),
                ToAbsInt(_reducePoint));

        public override string CompareInfo<T>(T other, CompareType type)
        {
            var diceAbility = other as ReduceEnemyTotalPoint;
            var probabilityCompare = ComparePercent(type, _probability, diceAbility._probability);
            var pointCompare = CompareAbsInt(type, _reducePoint, diceAbility._reducePoint);
            return ConstructDesc(probabilityCompare, pointCompare);
        }

        public override void DeterminacyEvaluate()
        {
            // Scores the magnitude when the roll succeeded, for example 3 for -3, and 0 otherwise.
            Evaluation.Point = IsCastable ? Mathf.Abs(_reducePoint) : 0;
        }

        public override void NondeterminacyEvaluate()
        {
            // Ignores the roll and always scores the magnitude.
            Evaluation.Point = Mathf.Abs(_reducePoint);
        }
    }
}
