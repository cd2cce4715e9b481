/*
 * Applies a percentage modifier to the owner's Attack for as long as the passive is active, and
 * adds a fixed point bonus to every dice created while it is active. ParseParameters must run
 * first to fill both values. OnActivate attaches one modifier instance and OnDeactivate detaches
 * that same instance. The in-battle hooks only switch the icon between its persist and idle
 * animations.
 */
using RensaNix.CatRun.Ability;
using RensaNix.CatRun.Ability.Passive;
using RensaNix.CatRun.Dice;
using RensaNix.CatRun.Role;

namespace RensaNix.CatRun.Battle.Ability.Passive
{
    public class AttackDownPointUp : BasePassiveAbility
    {
        /// <summary>
        /// Percent given as the second AttributeModifier argument; it stays a float, while the
        /// point bonus is truncated to an int.
        /// </summary>
        private float _attackPercent;
        private int _point;
        private AttributeModifier _attributeModifier;

        public override PassiveAbilityType Type { get; } = PassiveAbilityType.AttackDownPointUp;

        public override void ParseParameters(float[] parameters)
        {
            base.ParseParameters(parameters);

            // Requires at least two parameters: the attack percent first, then the dice point
            // bonus.
            CheckParameters(2);

            _attackPercent = parameters[0];
            // The cast truncates toward zero, so a parameter of 2.9 gives a bonus of 2 points.
            _point = (int)parameters[1];
        }

        protected override void OnActivate()
        {
            RoleAttribute attribute = _roleState.GetAttribute(AttributeName.Attack);
            // Keeping the instance in a field lets OnDeactivate remove exactly the modifier added
            // here.
            _attributeModifier = new AttributeModifier(0, _attackPercent);
            attribute.AddModifier(ModifierType.Equipment, _attributeModifier);
        }

        protected override void OnActivateInBattle()
        {
            PlayPersistAnimation();
        }

        protected override void OnDeactivate()
        {
            // A second deactivate, or one with no earlier activate, finds null and does nothing.
            if (_attributeModifier != null)
            {
                RoleAttribute attribute = _roleState.GetAttribute(AttributeName.Attack);
                attribute.RemoveModifier(ModifierType.Equipment, _attributeModifier);
                _attributeModifier = null;
            }
        }

        protected override void OnDeactivateInBattle()
        {
            PlayIdleAnimation();
        }

        protected override void OnDiceCreate(DiceEntity diceEntity)
        {
            // Each created dice gets its own new PointModifier carrying _point.
            DiceEntity.PointModifier pointModifier = new DiceEntity.PointModifier { Point = _point };
            diceEntity.AddPointModifier(pointModifier);
        }

        /// <summary>
        /// Both values pass through the Abs helpers, so the text always shows magnitudes.
        /// </summary>
        public override string Description { get => ConstructDesc(ToAbsPercent(_attackPercent), ToAbsInt(_point)); }

        public override string CompareDesc(BasePassiveAbility other, BaseAbility.CompareType type)
        {
            var a = (AttackDownPointUp)other;
            return ConstructDesc(CompareAbsPercent(type, _attackPercent, a._attackPercent), CompareAbsInt(type, _point, a._point));
        }
    }
}
