/*
 * At the end of each turn, checks the hand size of a chosen role, either the owner or the enemy.
 * When that role holds fewer dice than a threshold, the owner gets Round bonuses to both Attack
 * and Crit, and then the cast animation and effect play. All four values come from
 * ParseParameters, which must run first.
 */
using System.Collections;
using RensaNix.CatRun.Ability;
using RensaNix.CatRun.Role;

namespace RensaNix.CatRun.Ability.Passive
{
    public class AttributeUpEnemyHandLess : BasePassiveAbility
    {
        private AbilityTarget _checkTarget;
        private int _diceThreshold;
        private int _attackUp;
        private float _critUp;


        public override PassiveAbilityType Type { get; } = PassiveAbilityType.AttributeUpEnemyHandLess;


        public override void ParseParameters(float[] parameters)
        {
            base.ParseParameters(parameters);

            CheckParameters(4);

            // The float is cast to int before the enum conversion, so a parameter of 1.0 maps to
            // the AbilityTarget with value 1.
            _checkTarget = (AbilityTarget)(int)parameters[0];
            _diceThreshold = (int)parameters[1];
            _attackUp = (int)parameters[2];
            // Crit bonus is kept as a float; it is shown as a percent in the description.
            _critUp = parameters[3];
        }


        protected override IEnumerator OnTurnEnd()
        {
            RoleEntity target = GetAbilityTarget(_checkTarget);
            // The check is strict: with a threshold of 2, a hand of 1 triggers but a hand of 2
            // does not.
            if (target.HandDices.Count < _diceThreshold)
            {
                AttributeModifier attackModifier = new AttributeModifier(_attackUp, 0);
                RoleAttribute attack = Owner.RoleState.GetAttribute(AttributeName.Attack);
                attack.AddModifier(ModifierType.Round, attackModifier);

                // The crit value is passed as the first AttributeModifier argument, the same slot
                // that holds the flat attack bonus above.
                AttributeModifier critModifier = new AttributeModifier(_critUp, 0);
                RoleAttribute crit = Owner.RoleState.GetAttribute(AttributeName.Crit);
                crit.AddModifier(ModifierType.Round, critModifier);

                var castAnimation = PlayCastAnimation();
                yield return CastParseEffect(null);

                yield return castAnimation;
            }
        }
        
        /// <summary>
        /// Attack and crit are shown as magnitudes, while the threshold is shown as it is.
        /// </summary>
        public override string Description { get => ConstructDesc(_diceThreshold, ToAbsInt(_attackUp), ToAbsPercent(_critUp)); }

        public override string CompareDesc(BasePassiveAbility other, BaseAbility.CompareType type)
        {
            var a = (AttributeUpEnemyHandLess)other;
            return ConstructDesc(CompareInt(type, _diceThreshold, a._diceThreshold),
                CompareAbsInt(type, _attackUp, a._attackUp), CompareAbsPercent(type, _critUp, a._critUp));
        }
    }
}
