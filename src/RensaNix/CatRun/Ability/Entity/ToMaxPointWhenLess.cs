/*
 * Raises its own dice to its maximum point when the caster's total is below a threshold. The
 * ability is live after every toss. At cast time it compares the caster's TotalPoint with the
 * threshold, and either unhighlights or sets the dice's base point to MaxPoint and refreshes the
 * site UI.
 */
using System.Collections;
using UniRx;
using RensaNix.CatRun.Battle;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.Ability.Entity
{
    public class ToMaxPointWhenLess : BaseDiceAbility
    {
        public override DiceAbilityType Type { get; } = DiceAbilityType.ToMaxPointWhenLess;
        private int _totalPointThreshold;

        public override void ParseParameters(float[] parameters)
        {
            base.ParseParameters(parameters);
            CheckParameters(1);
            _totalPointThreshold = (int) parameters[0];
        }

        public override void CheckProbabilityAfterToss()
        {
            IsCastable = true;
        }

        protected override IEnumerator CastCoroutine(RoleEntity caster, RoleEntity receiver)
        {
            // Strictly below: with a threshold of 10, a total of 10 does nothing and a total of 9
            // triggers.
            if (caster.TotalPoint >= _totalPointThreshold)
            {
                yield return AnimateUnhighlight();
                yield break;
            }
            
            var animateCast = AnimateCast();
            yield return CastParseEffect(null,
                () =>
            {
                // Changes the base point of the dice that holds this ability, not another dice;
                // the total is not checked again after the change.
                _diceEntity.SetBasePoint(_diceEntity.MaxPoint);
                caster.UIForm.UpdateSiteUI();
            }).ToYieldInstruction(); 
            
            yield return animateCast;
        }

        public override string Desc =>
            ConstructDesc(_totalPointThreshold);

        public override string CompareInfo<T>(T other, CompareType type)
        {
            var diceAbility = other as ToMaxPointWhenLess;
            return ConstructDesc(CompareInt(type, _totalPointThreshold, diceAbility._totalPointThreshold));
        }
    }
}
