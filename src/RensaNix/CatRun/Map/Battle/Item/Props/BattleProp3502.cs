/*
 * Prop 3502 adds a configured amount to the enemy's total-point attribute as a round modifier. It
 * then refreshes the enemy's total-point display and waits on the cast effect aimed at that
 * display.
 */
using System.Collections;
using RensaNix.CatRun.Ability.Effects;

namespace RensaNix.CatRun.Map.Battle.Item.Props
{
    public class BattleProp3502 : BaseProp
    {
        #region variable

        public override int Id { get; } = 3502;

        #endregion

        #region field

        private int _totalPoint;

        #endregion

        #region method

        public override void ParseParameters()
        {
            CheckParameters(1);

            // The float parameter is truncated, so 2.7 becomes 2.
            _totalPoint = (int) Parameters[0];
        }

        protected override IEnumerator UseCoroutine()
        {
            var totalPointAttr = Enemy.RoleState.GetAttribute(Role.AttributeName.TotalPointPlusMinus);
            var modifier = new Role.AttributeModifier(_totalPoint, 0, -1);
            // The modifier is added to the attribute before the UI update so that the animation
            // reads the new total.
            totalPointAttr.AddModifier(Role.ModifierType.Round, modifier);
            Enemy.UIForm.AnimateUpdateTotalPoint();

            yield return CastEffect(EffectMode.CastEffect, new[] {EffectTarget.EnemyTotalPoint},
                new[] {"Ability_TotalPointUp"}, new[] {0f});
        }

        #endregion
    }
}
