/*
 * Lets the owner deal physical damage to its enemy, scaled from its own armor. It can be used once
 * per turn, only while the owner has armor and no dice are on the site. Casting ends the player's
 * turn, locks the ability button and registers the damage animation with the coroutine task
 * manager; the button unlocks when the animation completes. Armor and site-dice listeners added at
 * battle start keep availability current and are removed at battle end.
 */
using System.Collections;
using DG.Tweening;
using UniRx;
using UnityEngine;
using RensaNix.CatRun.Battle;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.Ability.Active
{
    public class DamageByRemoveArmor : BaseActiveAbility
    {
        /// <summary>
        /// Fraction of armor turned into damage at level 1.
        /// </summary>
        private float _percent;
        private float _upgradePercent;
        private bool _hasUsed;
        public override ActiveAbilityType Type { get; } = ActiveAbilityType.DamageByRemoveArmor;


        public override void ParseParameters(float[] parameters)
        {
            base.ParseParameters(parameters);
            CheckParameters(2);
            _percent = parameters[0];
            _upgradePercent = parameters[1];
        }

        protected override void CheckCanActivate(bool forceCheck = false)
        {
            // Usable only while the site holds no dice and armor is positive.
            _canActivate = CanUse && !_hasUsed && Owner.RoleState.Armor > 0 && Owner.SiteDices.Count == 0;
            NotifyCanActivateEvent();
        }

        protected override void OnBattleStart()
        {
            RoleAttribute attribute = Owner.RoleState.GetAttribute(AttributeName.Armor);
            attribute.AddListener(HandleArmorChange, true);
            Owner.SiteDicesChangeListener += HandleSiteDicesChange;
        }

        private void HandleSiteDicesChange(object sender, int i)
        {
            CheckCanActivate();
            NotifyUsageEvent();
        }

        private void HandleArmorChange(object sender, AttributeChangeEventArgs attributeChangeEventArgs)
        {
            CheckCanActivate();
            NotifyUsageEvent();
        }
        
        public override void OnBattleEnd()
        {
            RoleAttribute attribute = Owner.RoleState.GetAttribute(AttributeName.Armor);
            attribute.RemoveListener(HandleArmorChange);
            Owner.SiteDicesChangeListener -= HandleSiteDicesChange;
        }


        protected override IEnumerator OnTurnStart()
        {
            yield return null;
            _hasUsed = false;
            CheckCanActivate();
            NotifyUsageEvent();
        }

        public override void Cast(RoleEntity receiver)
        {
            // The flag and availability update come before the cast starts, so the ability becomes
            // unavailable at once rather than after the animation.
            _hasUsed = true;
            CheckCanActivate();
            NotifyUsageEvent();
            // OnCastStart runs on subscription and OnCastEnd on completion, so the button stays
            // locked for the whole animation.
            var activeSubscriber = CastCoroutine().ToObservable().DoOnSubscribe(OnCastStart).DoOnCompleted(OnCastEnd).ToYieldInstruction();
            Debug.Log("Active6 Add Task");
            CoroutineTaskManager coroutineTaskManager = GameManagerEntry.GetManager<CoroutineTaskManager>();
            coroutineTaskManager.AddTask(activeSubscriber);
        }

        private void OnCastStart()
        {
            // The owner is cast to PlayerEntity in the next step, so this ability needs a player
            // owner; any other role throws an InvalidCastException.
            Owner.UIForm.UIActiveAbilityButton.LockInteractable = true;
            ((PlayerEntity) Owner).EndTurn();
        }
        
        private void OnCastEnd()
        {
            Owner.UIForm.UIActiveAbilityButton.LockInteractable = false;
        }

        protected override IEnumerator CastCoroutine()
        {
            // Armor is read and negated once, before the 1.8 seconds of effects, so armor changes
            // during the animation do not alter the amount.
            int damage = -Owner.RoleState.Armor;
            _PoolManager.Spawn("ActiveAbility_5(6)_a", Owner.UIForm.EffectRoot);
            yield return new WaitForSeconds(0.8f);
            Transform effect6B = _PoolManager.Spawn("ActiveAbility_6_b", Owner.UIForm.EffectRoot);
            // The enemy-side effect spawns when the projectile arrives, and damage applies only
            // after the tween completes.
            yield return effect6B.DOMove(Owner.Enemy.UIForm.EffectRoot.position, 1f).OnComplete(() => { _PoolManager.Spawn("ActiveAbility_6_c", Owner.Enemy.UIForm.EffectRoot); })
                .WaitForCompletion();
            // The product is truncated toward zero: armor 15 at 0.5 gives -7.5, which becomes -7.
            Owner.CastPhysicalEffect(Owner.Enemy, (int)(damage * GetCurrentArmorPercent()));
        }

        private float GetCurrentArmorPercent()
        {
            return GetArmorPercent(CurrentLevel);
        }

        private float GetArmorPercent(int level)
        {
            // With base 0.5 and upgrade 0.25, level 3 converts armor at 1.0.
            return _percent + (level - 1) * _upgradePercent;
        }
        
        
        
        public override string NextLevelCompareDesc
        {
            get
            {
                float nextValue = GetArmorPercent(CurrentLevel + 1);
                return ConstructUpgradeDesc(true, 
                    GetCompareValue(nextValue.ToAbsPercent(), GetCurrentArmorPercent().ToAbsPercent()));
            }
        }

        public override string CurrentLevelCompareDesc
        {
            get
            {
                float lastValue = GetArmorPercent(CurrentLevel - 1);
                return ConstructUpgradeDesc(true, 
                    GetCompareValue(GetCurrentArmorPercent().ToAbsPercent(), lastValue.ToAbsPercent()));
            }
        }

        public override string Description => ConstructDescription(GetCurrentArmorPercent().ToAbsPercent());
    }
}
