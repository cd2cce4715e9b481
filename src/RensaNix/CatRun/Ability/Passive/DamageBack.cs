/*
 * Shows a point-difference threshold on the icon's badge at battle start. At the end of each
 * round, when the owner's comparison result is negative by more than that threshold and the owner
 * has dice on site, it casts a physical effect on the enemy. The amount is the owner's Attack
 * multiplied by the number of site dice.
 */
using System.Collections;
using UnityEngine;
using RensaNix.CatRun.Ability;
using RensaNix.CatRun.GameFramework.Base;

namespace RensaNix.CatRun.Ability.Passive
{
    public class DamageBack : BasePassiveAbility
    {
        private int _pointDiff;

        public override PassiveAbilityType Type { get; } = PassiveAbilityType.DamageBack;


        public override void ParseParameters(float[] parameters)
        {
            base.ParseParameters(parameters);

            CheckParameters(1);

            // Stored as a positive margin and compared against the absolute value of the
            // comparison result.
            _pointDiff = (int)parameters[0];
        }

        protected override void InitOnBattleStart()
        {
            // The threshold is put on the icon's badge so it is visible for the whole battle.
            UITipsPassiveAbility.SetNumTips(_pointDiff);
            UITipsPassiveAbility.ShowNumTips(true);
        }

        protected override IEnumerator OnRoundEnd()
        {
            int pointDiff = Owner.GetComparePoint();
            // All three conditions are needed. With a threshold of 2, a result of -3 with one site
            // dice triggers, while -2, or any result with no site dice, does not.
            if (pointDiff < 0 && Mathf.Abs(pointDiff) > _pointDiff && Owner.SiteDices.Count > 0)
            {
                // The animation is not awaited, so the round-end coroutine finishes when the
                // effect does.
                PlayCastAnimation();

                // Example: Attack 4 with 3 site dice gives -12, which is passed as the amount to
                // CastPhysicalEffect.
                var damage = -(Owner.RoleState.Attack * Owner.SiteDices.Count);
                yield return CastParseEffect(null, () =>
                {
                    Owner.CastPhysicalEffect(Owner.Enemy, damage);
                });
            }
        }
        
        public override string Description { get => ConstructDesc(_pointDiff); }

        public override string CompareDesc(BasePassiveAbility other, BaseAbility.CompareType type)
        {
            var a = (DamageBack)other;
            return ConstructDesc(CompareInt(type, _pointDiff, a._pointDiff));
        }
    }
}
