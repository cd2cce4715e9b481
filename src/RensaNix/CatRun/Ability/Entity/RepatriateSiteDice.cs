/*
 * With a chance rolled each time the dice enters the hand, picks one random dice of a configured
 * loader type from the receiver's site. That dice goes back to the receiver's hand, or is
 * destroyed when the hand already holds six or more. When no site dice matches the type, the cast
 * only unhighlights. The loader type also feeds the description and the comparison, and the
 * evaluations estimate the ability's worth for the computer opponent.
 */
using System.Collections;
using System.Linq;
using RensaNix.CatRun.Battle;
using RensaNix.CatRun.Dice;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Utility;
using RensaNix.UIModule.UIEntity;
using DiceConsumeType = RensaNix.CatRun.Dice.DiceEntity.DiceConsumeType;

namespace RensaNix.CatRun.Ability.Entity
{
    public class RepatriateSiteDice : BaseDiceAbility
    {
        public override DiceAbilityType Type { get; } = DiceAbilityType.RepatriateSiteDice;
        private float _prob;
        /// <summary>
        /// Cast from the second float parameter, so the config stores the enum's numeric value.
        /// </summary>
        private DiceLoaderType _diceLoaderType;

        public override void ParseParameters(float[] parameters)
        {
            base.ParseParameters(parameters);
            CheckParameters(2);
            _prob = parameters[0];
            _diceLoaderType = (DiceLoaderType) parameters[1];
        }

        public override void OnAddHand()
        {
            IsCastable = ZzRandom.Value <= _prob;
        }

        protected override IEnumerator CastCoroutine(RoleEntity caster, RoleEntity receiver)
        {
            // Filters by loader type, not by site size, so a full site with no matching dice still
            // skips the cast.
            if (receiver.SiteDices.Count(dice => dice.LoaderType == _diceLoaderType) == 0)
            {
                yield return AnimateUnhighlight();
                yield break;
            }

            var animateCast = AnimateCast();
            // The effect plays in full before any dice moves.
            yield return CastParseEffect();

            // With 5 dice in hand the picked dice returns, making 6; with 6 or more it is
            // destroyed instead.
            if (receiver.HandDices.Count < RoleEntity.MaxHandDices)
            {
                var diceEntities = receiver.SiteDices.Where(dice => dice.LoaderType == _diceLoaderType).ToList();
                var index = ZzRandom.Range(0, diceEntities.Count);
                var diceEntity = diceEntities[index];
                // The consume type is Toss here and Destroy in the full-hand branch;
                // ReplenishDiceBeenDestroy.AfterDiceConsume acts only on Destroy.
                receiver.RemoveSiteDice(diceEntity, DiceConsumeType.Toss);
                
                // The site UI refreshes before the dice joins the hand, and then the hand bar
                // animates the return.
                yield return receiver.UIForm.UpdateSiteUI();
                receiver.AddHandDice(diceEntity);
                yield return receiver.UIHandDiceBar.UpdateDiceUIForRepatriate();
            }
            else
            {
                var diceEntities = receiver.SiteDices.Where(dice => dice.LoaderType == _diceLoaderType).ToList();
                var index = ZzRandom.Range(0, diceEntities.Count);
                var diceEntity = diceEntities[index];
                receiver.RemoveSiteDice(diceEntity, DiceConsumeType.Destroy);
                yield return receiver.UIForm.UpdateSiteUI();
            }
            
            yield return animateCast;
        }

        /// <summary>
        /// Scores like RandomDestroySiteDice for a single dice. A failed roll scores 0. When the
        /// owner is first hand, the score is half the enemy's minimum card-type point; otherwise it
        /// is the lowest point on the enemy's site, or 0 when that site is empty.
        /// </summary>
        public override void DeterminacyEvaluate()
        {
            if (IsCastable)
            {
                if (Owner.IsRoleFirstHand())
                {
                    Evaluation.Point = Owner.Enemy.GetCardTypeMinPoint() / 2;
                }
                else if (Owner.Enemy.SiteDices.Count != 0)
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

        public override void NondeterminacyEvaluate()
        {
            // Ignores the roll and always uses the halved minimum card-type point.
            Evaluation.Point = 
                _diceEntity.Owner.Enemy
                    .GetCardTypeMinPoint() / 2;
        }

        public override string Desc =>
            ConstructDesc(ToPercent(_prob), GetLoaderTypeDesc(_diceLoaderType));

        public override string CompareInfo<T>(T other, CompareType type)
        {
            var diceAbility = other as RepatriateSiteDice;
            return ConstructDesc(
                ComparePercent(type, _prob, diceAbility._prob),
                CompareLoaderType(type, _diceLoaderType, diceAbility._diceLoaderType));
        }
    }
}
