/*
 * At the end of each turn, checks whether the owner holds more hand dice than a threshold. When it
 * does, the owner gets a flat Round Attack bonus and the cast animation and effect play. The bonus
 * has a fixed size and does not grow with the number of extra dice.
 */
using System.Collections;
using RensaNix.CatRun.Ability;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Role;

namespace RensaNix.CatRun.Ability.Passive
{
    public class AttackUpHandMore : BasePassiveAbility
    {
        private int _diceThreshold;
        private int _attack;

        public override PassiveAbilityType Type { get; } = PassiveAbilityType.AttackUpHandMore;


        public override void ParseParameters(float[] parameters)
        {
            base.ParseParameters(parameters);

            CheckParameters(2);

            // The threshold comes first and the attack bonus second; both are truncated to ints.
            _diceThreshold = (int)parameters[0];
            _attack = (int)parameters[1];
        }

        protected override IEnumerator OnTurnEnd()
        {
            // The check is strict: with a threshold of 3, a hand of 4 gives diff 1 and triggers,
            // while a hand of exactly 3 gives diff 0 and does not.
            int diff = Owner.HandDices.Count - _diceThreshold;
            if (diff > 0)
            {
                // The animation is started before the modifier is added, and the coroutine waits
                // for it after the effect has finished.
                var castAnimation = PlayCastAnimation();
                
                AttributeModifier attributeModifier = new AttributeModifier(_attack, 0);
                RoleAttribute attribute = Owner.RoleState.GetAttribute(AttributeName.Attack);
                attribute.AddModifier(ModifierType.Round, attributeModifier);
                
                yield return CastParseEffect(null);

                yield return castAnimation;
            }
        }
        
        /// <summary>
        /// The threshold and the attack value go to the text unchanged rather than through the Abs
        /// helpers.
        /// </summary>
        public override string Description { get => ConstructDesc(_diceThreshold, _attack); }

        public override string CompareDesc(BasePassiveAbility other, BaseAbility.CompareType type)
        {
            var a = (AttackUpHandMore)other;
            return ConstructDesc(CompareInt(type, _diceThreshold, a._diceThreshold),
                CompareInt(type, _attack, a._attack));
        }
    }
}
