/*
 * With a chance rolled each time the dice enters the hand, sets its own dice's base point to its
 * minimum and refreshes the caster's site UI. Its evaluations score that change for the computer
 * opponent.
 */
using RensaNix.CatRun.Ability;
using RensaNix.CatRun.Battle;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Utility;
using System.Collections;
using UniRx;

namespace RensaNix.CatRun.Battle.Ability.Dice
{
    public class ToMinPoint : BaseDiceAbility
    {
        public override DiceAbilityType Type { get; } = DiceAbilityType.ToMinPoint;
        
        private float _prob;

        public override void ParseParameters(float[] parameters)
        {
            base.ParseParameters(parameters);
            CheckParameters(1);
            _prob = parameters[0];
        }

        public override void OnAddHand()
        {
            IsCastable = ZzRandom.Value <= _prob;
        }

        protected override IEnumerator CastCoroutine(RoleEntity caster, RoleEntity receiver)
        {
            var animateCast = AnimateCast();
            yield return CastParseEffect(null,
                () =>
                {
                    // Acts on the dice that holds this ability, inside the effect callback, so the
                    // point changes only once the effect runs.
                    _diceEntity.SetBasePoint(_diceEntity.MinPoint);
                    caster.UIForm.UpdateSiteUI();
                }).ToYieldInstruction(); 
            
            yield return animateCast;
        }

        public override string Desc =>
            ConstructDesc(ToPercent(_prob));

        public override string CompareInfo<T>(T other, CompareType type)
        {
            var diceAbility = other as ToMinPoint;
            return ConstructDesc(ComparePercent(type, _prob, diceAbility._prob));
        }

        public override void DeterminacyEvaluate()
        {
            // The score is MinPoint minus the current Point; for example, a minimum of 1 and a
            // point of 4 score -3. A failed roll scores 0.
            Evaluation.Point = IsCastable ? _diceEntity.MinPoint - _diceEntity.Point : 0;
        }
        
        public override void NondeterminacyEvaluate()
        {
            // Without a known roll the score is always 0.
            Evaluation.Point = 0;
        }
    }
}
