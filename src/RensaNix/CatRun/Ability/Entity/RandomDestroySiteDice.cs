/*
 * Gives a dice a chance, rolled each time it enters the hand, to destroy up to a set number of
 * randomly chosen dice on the receiver's site. Casting shuffles the receiver's site dice, takes
 * the first few, plays an effect on each and removes each one when its own effect completes, then
 * refreshes the receiver's UI. The same two tuning values build the description and the comparison
 * text. The two evaluations score the ability for the computer opponent.
 */
using System.Collections;
using System.Linq;
using UniRx;
using UnityEngine;
using RensaNix.CatRun.Battle;
using RensaNix.CatRun.Battle.Utility;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Utility;
using RensaNix.UIModule.UIEntity;
using DiceConsumeType = RensaNix.CatRun.Dice.DiceEntity.DiceConsumeType;

namespace RensaNix.CatRun.Ability.Entity
{
    public class RandomDestroySiteDice : BaseDiceAbility
    {
        public override DiceAbilityType Type { get; } = DiceAbilityType.RandomDestroySiteDice;
        /// <summary>
        /// Chance compared with ZzRandom.Value in OnAddHand; the ability is live when the roll is
        /// at or below it.
        /// </summary>
        private float _probability;
        private int _diceAmount;
        
        /// <summary>
        /// Reads two values: the chance, then the dice count. The count goes through an int cast,
        /// so 2.9 becomes 2.
        /// </summary>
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
            // Take stops at the site size, so asking for 3 with 2 dice on site destroys both; an
            // empty site gives an empty list and the cast only unhighlights.
            var destroyDices = receiver.SiteDices.Scramble().Take(_diceAmount).ToList();
            if (destroyDices.Count == 0)
            {
                yield return AnimateUnhighlight();
                yield break;
            }

            // The cast animation is obtained before the effects but is yielded only at the end,
            // after the removals and the UI refresh.
            var animateCastCoroutine = AnimateCast();
            UniRx.ObservableYieldInstruction<Unit> yieldInstruction = null;
            foreach (var dice in destroyDices)
            {
                yieldInstruction = CastParseEffect(dice.UISiteDice.EffectRoot)
                    .ToObservable()
                    .DoOnCompleted(() => Owner.Enemy.RemoveSiteDice(dice, DiceConsumeType.Destroy))
                    .DoOnError(Debug.Log)
                    .ToYieldInstruction();
            }
            
            
            // Waits on the instruction built in the last loop pass.
            yield return yieldInstruction;
            yield return receiver.UpdateAllUI(true, false);
            yield return animateCastCoroutine;
        }

        public override string Desc =>
            ConstructDesc(
                ToPercent(_probability),
                _diceAmount);

        public override string CompareInfo<T>(T other, CompareType type)
        {
            var diceAbility = other as RandomDestroySiteDice;
            var probabilityCompare = ComparePercent(type, _probability, diceAbility._probability);
            var diceAmountCompare = CompareInt(type, _diceAmount, diceAbility._diceAmount);
            return ConstructDesc(probabilityCompare, diceAmountCompare);
        }

        /// <summary>
        /// A failed roll scores 0. When the owner is first hand, the score is the dice count times
        /// the enemy's minimum card-type point, halved; for example, 2 dice and a minimum of 4 give
        /// 4. Otherwise it is the lowest point on the enemy's current site, or 0 when that site is
        /// empty.
        /// </summary>
        public override void DeterminacyEvaluate()
        {
            if (IsCastable)
            {
                if (_diceEntity.Owner.IsRoleFirstHand())
                {
                    Evaluation.Point = _diceAmount *
                                       _diceEntity.Owner.Enemy
                                           .GetCardTypeMinPoint() / 2;
                }
                else if (_diceEntity.Owner.Enemy.SiteDices.Count != 0)
                {
                    Evaluation.Point = _diceEntity.Owner.Enemy.SiteDices.Min(dice => dice.Point);
                }
                else
                {
                    Evaluation.Point = 0;
                }
            }
            else
            {
                Evaluation.Point = 0;
            }
        }

        /// <summary>
        /// Ignores the roll and always uses the halved first-hand estimate.
        /// </summary>
        public override void NondeterminacyEvaluate()
        {
           Evaluation.Point =
               _diceAmount *
               _diceEntity.Owner.Enemy
                   .GetCardTypeMinPoint() / 2;
        }
    }
}
