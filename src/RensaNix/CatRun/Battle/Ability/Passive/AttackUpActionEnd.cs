/*
 * At the end of each turn, adds a flat Attack bonus under the Round modifier type and plays the
 * cast animation with its effect. The bonus is the same every turn and does not depend on the
 * battle state.
 */
using System.Collections;
using UnityEngine;
using RensaNix.CatRun.Ability;
using RensaNix.CatRun.Ability.Passive;
using RensaNix.CatRun.Role;

namespace RensaNix.CatRun.Battle.Ability.Passive
{
    public class AttackUpActionEnd : BasePassiveAbility
    {
        private int _attackUp;

        public override PassiveAbilityType Type { get; } = PassiveAbilityType.AttackUpActionEnd;

        public override void ParseParameters(float[] parameters)
        {
            base.ParseParameters(parameters);

            CheckParameters(1);

            // The single parameter is truncated to an int flat attack bonus.
            _attackUp = (int)parameters[0];
        }


        protected override IEnumerator OnTurnEnd()
        {
            RoleAttribute attackAttribute = Owner.RoleState.GetAttribute(AttributeName.Attack);
            AttributeModifier modifier = new AttributeModifier(_attackUp, 0);
            attackAttribute.AddModifier(ModifierType.Round, modifier);

            // The animation starts first and runs alongside the cast effect; the coroutine then
            // waits for whichever of the two finishes later.
            Coroutine castAnimation = PlayCastAnimation();
            yield return CastParseEffect(null);

            yield return castAnimation;
        }
        
        public override string Description { get => ConstructDesc(ToAbsInt(_attackUp)); }

        public override string CompareDesc(BasePassiveAbility other, BaseAbility.CompareType type)
        {
            // With `as`, an argument of another type gives null and the field read then throws.
            var a = other as AttackUpActionEnd;
            return ConstructDesc(CompareAbsInt(type, _attackUp, a._attackUp));
        }
    }
}
