/*
 * Always castable after a toss. When cast, it rerolls one randomly chosen dice on the caster's own
 * site, playing an effect on that dice before the cast animation is awaited.
 */
using System.Collections;
using DG.Tweening;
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
    public class RandomRetossSiteDice : BaseDiceAbility
    {
        public override DiceAbilityType Type { get; } = DiceAbilityType.RandomRetossSiteDice;
        
        /// <summary>
        /// Replaces the chance check, so the ability is live after every toss.
        /// </summary>
        public override void CheckProbabilityAfterToss()
        {
            IsCastable = true;
        }

        protected override IEnumerator CastCoroutine(RoleEntity caster, RoleEntity receiver)
        {
            // With no dice on the caster's site there is nothing to reroll, so the highlight is
            // cleared and the cast ends.
            if (caster.SiteDices.Count == 0)
            {
                yield return AnimateUnhighlight();
                yield break;
            }

            var animateCast = AnimateCast();
            
            var allCount =  caster.SiteDices.Count;
            // The picked index is captured here and reused inside the effect callback, so the
            // reroll hits the dice at that position when the callback runs.
            var index = ZzRandom.Range(0, allCount);
            var dice = caster.SiteDices[index];
            
            // The reroll and the site UI refresh run inside the callback passed to
            // CastParseEffect. The cast animation is yielded only after that effect finishes.
            yield return CastParseEffect(dice.UISiteDice.EffectRoot,() =>
                {
                    caster.RetossDice(index);
                    caster.UIForm.UpdateSiteUI();
                }).ToYieldInstruction(); 
            
            yield return animateCast;
        }
    }
}
