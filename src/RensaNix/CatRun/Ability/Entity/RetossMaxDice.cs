/*
 * Holds two reroll abilities, each gated by a chance rolled when its dice enters the hand.
 * RetossMaxDice finds the receiver's highest site dice and rerolls it. RetossMinDice finds the
 * caster's lowest site dice and rerolls it. Both pick the target by a linear scan, then reroll by
 * index and refresh the site UI inside the effect callback, and await the cast animation after the
 * effect finishes.
 */
using System.Collections;
using UniRx;
using RensaNix.CatRun.Battle;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Utility;
using RensaNix.UIModule.UIEntity;

namespace RensaNix.CatRun.Ability.Entity
{
    public class RetossMaxDice : BaseDiceAbility
    {
        private float _prob;

        public override void ParseParameters(float[] parameters)
        {
            base.ParseParameters(parameters);
            CheckParameters(1);
            _prob = parameters[0];
        }
        /// <summary>
        /// The type is RetossEnemyMaxDice, matching the receiver-side target.
        /// </summary>
        public override DiceAbilityType Type { get; } = DiceAbilityType.RetossEnemyMaxDice;

        public override void OnAddHand()
        {
            IsCastable= ZzRandom.Value <= _prob;
        }
        protected override IEnumerator CastCoroutine(RoleEntity caster, RoleEntity receiver)
        {
            // With no dice on the receiver's site there is nothing to reroll, so the highlight is
            // cleared and the cast ends.
            if (receiver.SiteDices.Count == 0)
            {
                yield return AnimateUnhighlight();
                yield break;
            }
            
            var animateCast = AnimateCast();
            
            // The strict greater-than keeps the first of tied maxima: points 3, 6, 6 pick index 1.
            var index = 0;
            for (var i = 0; i < receiver.SiteDices.Count; i++)
                if (receiver.SiteDices[i].Point >
                    receiver.SiteDices[index].Point)
                    index = i;

            var targetDice = receiver.SiteDices[index];
            
            yield return CastParseEffect(targetDice.GetEffectRoot(), 
                () =>
                {
                    // Rerolls by the index captured before the effect, so the target is the dice
                    // that was highest when the scan ran.
                    receiver.RetossDice(index);
                    receiver.UIForm.UpdateSiteUI();
                }).ToYieldInstruction();
            
            yield return animateCast;
        }

        public override string Desc =>
            ConstructDesc(ToPercent(_prob));

        public override string CompareInfo<T>(T other, CompareType type)
        {
            var diceAbility = other as RetossMaxDice;
            return ConstructDesc(ComparePercent(type, _prob, diceAbility._prob));
        }
    }

    /// <summary>
    /// Targets the caster's own lowest site dice and reports the type RetossSelfMinDice.
    /// </summary>
    public class RetossMinDice : BaseDiceAbility
    {
        private float _prob;

        public override void ParseParameters(float[] parameters)
        {
            base.ParseParameters(parameters);
            CheckParameters(1);
            _prob = parameters[0];
        }
        
        public override DiceAbilityType Type { get; } = DiceAbilityType.RetossSelfMinDice;

        public override void OnAddHand()
        {
            IsCastable = ZzRandom.Value <= _prob;
        }

        protected override IEnumerator CastCoroutine(RoleEntity caster, RoleEntity receiver)
        {
            if (caster.SiteDices.Count == 0)
            {
                yield return AnimateUnhighlight();
                yield break;
            }

            var animateCast = AnimateCast();
            // The strict less-than keeps the first of tied minima: points 2, 5, 2 pick index 0.
            var index = 0;
            for (var i = 0; i < caster.SiteDices.Count; i++)
                if (caster.SiteDices[i].Point <
                    caster.SiteDices[index].Point)
                    index = i;
            
            var targetDice = caster.SiteDices[index];
            
            yield return CastParseEffect(targetDice.GetEffectRoot(), 
                () =>
                {
                    caster.RetossDice(index);
                    caster.UIForm.UpdateSiteUI();
                }).ToYieldInstruction();
            
            yield return animateCast;
        }

        public override string Desc =>
            ConstructDesc(ToPercent(_prob));

        public override string CompareInfo<T>(T other, CompareType type)
        {
            var diceAbility = other as RetossMinDice;
            return ConstructDesc(ComparePercent(type, _prob, diceAbility._prob));
        }
    }
}
