/*
 * After dice points are compared, checks the owner's comparison result. When it is positive, the
 * owner gets a flat Round Attack bonus, takes a fixed true-effect amount, and the cast animation
 * and effect play. Nothing happens when the result is zero or negative.
 */
using System.Collections;
using UnityEngine;
using RensaNix.CatRun.Ability;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Role;

namespace RensaNix.CatRun.Ability.Passive
{
    public class AttackUpTakeAttack : BasePassiveAbility
    {
        private int _attackUp;
        private int _damage;

        public override PassiveAbilityType Type { get; } = PassiveAbilityType.AttackUpTakeAttack;


        public override void ParseParameters(float[] parameters)
        {
            base.ParseParameters(parameters);

            CheckParameters(2);

            // Attack bonus first, then the amount passed to TakeTrueEffect; both are truncated to
            // ints.
            _attackUp = (int)parameters[0];
            _damage = (int)parameters[1];
        }
        
        protected override IEnumerator AfterComparePoint()
        {
            int pointDiff = Owner.GetComparePoint();
            // Only a strictly positive result from GetComparePoint triggers this passive.
            if (pointDiff > 0)
            {
                AttributeModifier attributeModifier = new AttributeModifier(_attackUp, 0);
                RoleAttribute attribute = Owner.RoleState.GetAttribute(AttributeName.Attack);
                attribute.AddModifier(ModifierType.Round, attributeModifier);

                Coroutine castAnimation = PlayCastAnimation();
                // Runs right after the cast animation starts and before the effect is awaited, so
                // it applies before the visual effect finishes.
                Owner.TakeTrueEffect(_damage);
                yield return CastParseEffect(null);

                yield return castAnimation;
            }
        }
        
        public override string Description { get => ConstructDesc(ToAbsInt(_attackUp), ToAbsInt(_damage)); }

        public override string CompareDesc(BasePassiveAbility other, BaseAbility.CompareType type)
        {
            var a = (AttackUpTakeAttack)other;
            return ConstructDesc(CompareAbsInt(type, _attackUp, a._attackUp), CompareAbsInt(type, _damage, a._damage));
        }
    }
}
