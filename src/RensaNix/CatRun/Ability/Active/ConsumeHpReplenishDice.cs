/*
 * Lets the owner pay a level-scaled share of max HP as true damage to draw extra dice. There is no
 * per-turn limit: the ability stays usable while the current HP percent is above that share.
 * Parameters come from a float array, and availability is rechecked after every cast.
 */
using System.Collections;
using UniRx;
using RensaNix.CatRun.Battle;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.Ability.Active
{
    public class ConsumeHpReplenishDice : BaseActiveAbility
    {
        /// <summary>
        /// Fraction of max HP paid at level 1; it grows by _hpPercentUpgrade per level.
        /// </summary>
        private float _hpPercent;
        private int _diceCount;
        private float _hpPercentUpgrade;

        public override ActiveAbilityType Type { get; } = ActiveAbilityType.ConsumeHpReplenishDice;

        public override void ParseParameters(float[] parameters)
        {
            base.ParseParameters(parameters);
            CheckParameters(3);
            _hpPercent = parameters[0];
            _diceCount = (int) parameters[1];
            _hpPercentUpgrade = parameters[2];
        }

        protected override void CheckCanActivate(bool forceCheck = false)
        {
            // The strict comparison keeps the ability disabled when the HP percent exactly equals
            // the cost.
            _canActivate = CanUse && Owner.RoleState.HpPercent > GetCurrentHpPercent();
            NotifyCanActivateEvent();
        }

        protected override IEnumerator OnTurnStart()
        {
            yield return null;
            NotifyUsageEvent();
        }

        public override void Cast(RoleEntity receiver)
        {
            // The cost is truncated toward zero: max HP 95 at 0.1 gives 9. A zero result skips the
            // damage call entirely.
            int damage = (int)(Owner.RoleState.MaxHp * GetCurrentHpPercent());
            if (damage != 0)
            {
                Owner.TakeTrueEffect(damage);
            }
            // ToYieldInstruction starts the replenish observable, but nothing here waits for it to
            // finish.
            Owner.ReplenishDices(_diceCount, DrawCardType.Ability).ToYieldInstruction();
            _PoolManager.Spawn("ActiveAbility_1_a", Owner.UIForm.EffectRoot);
            CheckCanActivate();
            NotifyUsageEvent();
        }

        private float GetHpPercent(int level)
        {
            // With base 0.1 and upgrade 0.02, level 2 costs 0.12 of max HP.
            return _hpPercent + (level - 1) * _hpPercentUpgrade;
        }
        
        
        private float GetCurrentHpPercent()
        {
            return GetHpPercent(CurrentLevel);
        }

        
        public override string NextLevelCompareDesc
        {
            get
            {
                float nextValue = GetHpPercent(CurrentLevel + 1);
                return ConstructUpgradeDesc(true, 
                    GetCompareValue(nextValue.ToAbsPercent(),  GetCurrentHpPercent().ToAbsPercent()));
            }
        }

        public override string CurrentLevelCompareDesc
        {
            get
            {
                float lastValue = GetHpPercent(CurrentLevel - 1);
                return ConstructUpgradeDesc(true, 
                    GetCompareValue(GetCurrentHpPercent().ToAbsPercent(), lastValue.ToAbsPercent()));
            }
        }

        public override string Description
        {
            get
            {
                // Arguments in order: current HP cost percent, then dice count.
                return ConstructDescription(GetCurrentHpPercent().ToAbsPercent(), _diceCount.ToAbs());
            }

        }
    }
}
