/*
 * At the end of each turn, gives the owner a Round Attack bonus scaled by Owner.TotalDice. When
 * the owner has no dice, the whole turn-end step is skipped, so no modifier is added and no
 * animation plays.
 */
using System.Collections;
using UnityEngine;
using RensaNix.CatRun.Ability;
using RensaNix.CatRun.Ability.Passive;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Role;

namespace RensaNix.CatRun.Battle.Ability.Passive
{
    public class AttackUpDiceCount : BasePassiveAbility
    {
        private int _attackUpEachDice;

        public override PassiveAbilityType Type { get; } = PassiveAbilityType.AttackUpDiceCount;


        public override void ParseParameters(float[] parameters)
        {
            base.ParseParameters(parameters);

            CheckParameters(1);

            // Bonus per dice, truncated to an int.
            _attackUpEachDice = (int)parameters[0];
        }


        protected override IEnumerator OnTurnEnd()
        {
            // Returning early with zero dice avoids adding a zero-value modifier and playing a
            // cast for nothing.
            if (Owner.TotalDice == 0)
            {
                yield break;
            }

            RoleAttribute attackAttr = Owner.RoleState.GetAttribute(AttributeName.Attack);
            // Example: 3 dice with a per-dice bonus of 2 gives a flat bonus of 6.
            AttributeModifier modifier = new AttributeModifier(Owner.TotalDice * _attackUpEachDice, 0, 1);
            attackAttr.AddModifier(ModifierType.Round, modifier);

            // The animation is started before the effect is awaited so that both play together.
            Coroutine castAnimation = PlayCastAnimation();
            yield return CastParseEffect(null);

            yield return castAnimation;
        }
        
        public override string Description { get => ConstructDesc(ToAbsInt(_attackUpEachDice)); }

        public override string CompareDesc(BasePassiveAbility other, BaseAbility.CompareType type)
        {
            var a = (AttackUpDiceCount)other;
            return ConstructDesc(CompareAbsInt(type, _attackUpEachDice, a._attackUpEachDice));
        }
    }
}
