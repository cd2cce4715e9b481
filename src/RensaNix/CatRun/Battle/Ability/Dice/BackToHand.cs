/*
 * A dice ability that may return its own dice from the site to the hand. ParseParameters reads a
 * chance and a physical damage change. After the dice is tossed, AfterDiceToss adds that change as
 * a round modifier on the role. When the ability is cast and the hand has room, the dice moves
 * back to the hand and the modifier is removed again. The same cast also refreshes the site UI and
 * plays the hand bar's repatriate animation.
 */
using System.Collections;
using UnityEngine;
using RensaNix.CatRun.Ability;
using RensaNix.CatRun.Dice;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.UI;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.Battle.Ability.Dice
{
    public class BackToHand : BaseDiceAbility
    {
        private float _prob;
        private int _damageModify;

        private AttributeModifier _attributeModifier;

        private DiceAbilityType _type = DiceAbilityType.BackToHand;
        public override DiceAbilityType Type { get { return _type; } }

        public BackToHand()
            : base() { }

        public override void ParseParameters(float[] parameters)
        {
            base.ParseParameters(parameters);
            CheckParameters(2);
            _prob = parameters[0];
            // Truncated toward zero; it becomes the additive part of the round damage modifier.
            _damageModify = (int)parameters[1];
        }

        public override void OnAddHand()
        {
            // Rolled each time the dice enters the hand, so a returned dice rolls again.
            IsCastable = ZzRandom.Value <= _prob;
        }

        public override void AfterDiceToss(RoleEntity role, DiceEntity diceEntity)
        {
            var damageProperty = role.RoleState.GetAttribute(AttributeName.PhysicalDamage);
            // A fresh modifier is made on every toss and kept in the field, because the cast must
            // remove exactly this instance.
            _attributeModifier = new AttributeModifier(_damageModify, 0, 1);
            damageProperty.AddModifier(ModifierType.Round, _attributeModifier);
        }

        protected override IEnumerator CastCoroutine(RoleEntity caster, RoleEntity receiver = null)
        {
            yield return AnimateCast();
            // With a full hand nothing moves, and the damage modifier stays on the role for the
            // round.
            if (caster.HandDices.Count < RoleEntity.MaxHandDices)
            {
                // The dice leaves the site and the site UI settles before the dice joins the hand.
                caster.RemoveSiteDice(_diceEntity, DiceEntity.DiceConsumeType.Toss);
                yield return caster.UIForm.UpdateSiteUI();
                caster.AddHandDice(_diceEntity);
                var damageProperty = caster.RoleState.GetAttribute(AttributeName.PhysicalDamage);
                damageProperty.RemoveModifier(ModifierType.Round, _attributeModifier);
                // The hand bar animates only the Add entries of HandDiceChangeCache, so this call
                // comes after AddHandDice.
                yield return caster.UIHandDiceBar.UpdateDiceUIForRepatriate();
            }
        }

        public override string Desc
        {
            get
            {
                return ConstructDesc(ToPercent(_prob), ToAbsInt(_damageModify));
            }
        }

        public override string CompareInfo<T>(T other, CompareType type)
        {
            var otherBackToHand = other as BackToHand;
            return ConstructDesc(ComparePercent(type, _prob, otherBackToHand._prob), CompareAbsInt(type, _damageModify, otherBackToHand._damageModify));
        }
    }
}
