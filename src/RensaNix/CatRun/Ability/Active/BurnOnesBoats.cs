/*
 * Lets the owner select a set number of random hand dice once per turn in exchange for a one-round
 * percentage boost to both physical damage dealt and physical damage taken. Parameters are read
 * once from a float array. Availability is rechecked at turn start, after a cast and whenever hand
 * or site dice change. Casting spawns a two-part effect; only the second part is kept, then faded
 * out at round end. Battle start subscribes to the dice listeners, and battle end unsubscribes
 * them and returns any leftover effect to the pool.
 */
using System;
using System.Collections;
using DG.Tweening;
using UniRx;
using UnityEngine;
using RensaNix.CatRun.Dice;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.Ability.Active
{
    public class BurnOnesBoats : BaseActiveAbility
    {
        public override ActiveAbilityType Type { get; } = ActiveAbilityType.BurnOnesBoats;

        /// <summary>
        /// Dice selected per cast; both the hand size and the remaining toss allowance must reach
        /// this value before the ability can be used.
        /// </summary>
        private int _tossCount;
        private float _attackFactor;
        private float _damageTakenFactor;
        private float _attackFactorUpgrade;
        
        /// <summary>
        /// Set on cast and cleared at turn start, which limits the ability to one cast per turn.
        /// </summary>
        private bool _hasUsed;

        /// <summary>
        /// Held so round-end cleanup can play its Disappear animation and despawn it; null when no
        /// such effect is live.
        /// </summary>
        private Transform _effect3B;

        /// <summary>
        /// Kept so battle end can dispose the disappear animation if it is still running.
        /// </summary>
        private IDisposable _disappearSubscriber;
        
        
        public override void ParseParameters(float[] parameters)
        {
            base.ParseParameters(parameters);
            CheckParameters(4);
            // Parameter order is toss count (truncated to int), attack factor, damage-taken
            // factor, then attack factor gain per level above 1.
            _tossCount = (int) parameters[0];
            _attackFactor = parameters[1];
            _damageTakenFactor = parameters[2];
            _attackFactorUpgrade = parameters[3];
        }

        protected override void CheckCanActivate(bool forceCheck = false)
        {
            // Both dice checks use the toss count: with _tossCount 2, a hand of 3 dice but only 1
            // toss left this round keeps the ability disabled.
            _canActivate = CanUse && !_hasUsed && Owner.HandDices.Count >= _tossCount && Owner.DiceSupplier.CanTossCount() >= _tossCount;
            NotifyCanActivateEvent();
        }

        public override void Cast(RoleEntity receiver)
        {
            _hasUsed = true;
            for (int i = 0; i < _tossCount; i++)
            {
                // Each pass draws a fresh index against the current hand count, re-read after
                // every selection.
                Owner.SelectDiceByProgram(ZzRandom.Range(0, Owner.HandDices.Count));
            }
            RoleAttribute attackAttribute = Owner.RoleState.GetAttribute(AttributeName.PhysicalDamage);
            // Both modifiers are a flat 0 plus a percent and last one round; only the attack
            // percent scales with level.
            attackAttribute.AddModifier(ModifierType.Round, new AttributeModifier(0, GetCurrentAttackFactor(), 1));
            RoleAttribute defenseAttribute = Owner.RoleState.GetAttribute(AttributeName.PhysicalDamageTaken);
            defenseAttribute.AddModifier(ModifierType.Round, new AttributeModifier(0, _damageTakenFactor, 1));
            
            // Fire-and-forget: the effect coroutine runs on its own while the rest of the cast
            // completes at once.
            ShowEffect().ToObservable().Subscribe();
            Owner.UpdateUIAfterSelectDice();
            CheckCanActivate();
            NotifyUsageEvent();
        }

        private IEnumerator ShowEffect()
        {
            // The first effect part is not stored; only the second part is tracked for later
            // removal.
            _PoolManager.Spawn("ActiveAbility_3(4)_a", Owner.UIForm.EffectRoot);
            yield return new WaitForSeconds(0.8f);
            _effect3B = _PoolManager.Spawn("ActiveAbility_3_b", Owner.UIForm.EffectRoot);
        }
        
        
        protected override IEnumerator OnTurnStart()
        {
            // Waits a frame before clearing the once-per-turn flag and re-evaluating availability.
            yield return null;
            _hasUsed = false;
            CheckCanActivate();
            NotifyUsageEvent();
        }

        protected override IEnumerator OnRoundEndClear()
        {
            if (_effect3B != null)
            {
                Animator animator = _effect3B.GetComponentInChildren<Animator>();
                // Despawning and clearing the fields happen only when the Disappear animation
                // completes; yielding the instruction makes round-end cleanup wait for it.
                yield return _disappearSubscriber = animator.PlayAnimationCoroutine("Disappear").ToObservable().DoOnCompleted(() =>
                {
                    _PoolManager.Despawn(_effect3B);
                    _effect3B = null;
                    _disappearSubscriber = null;
                }).ToYieldInstruction();
            }
        }

        protected override void OnBattleStart()
        {
            // Drops references left over from a previous battle before subscribing to the dice
            // listeners again.
            _effect3B = null;
            _disappearSubscriber = null;
            Owner.SiteDicesChangeListener += HandleSiteDicesChange;
            Owner.HandDicesChangeListener += HandleHandDicesChange;
        }

        private void HandleHandDicesChange(object sender, int amount)
        {
            CheckCanActivate();
            NotifyUsageEvent();
        }

        private void HandleSiteDicesChange(object sender, int amount)
        {
            CheckCanActivate();
            NotifyUsageEvent();
        }

        public override void OnBattleEnd()
        {
            if (_effect3B != null)
            {
                _PoolManager.Despawn(_effect3B);
                _effect3B = null;
            }

            // Disposing the running disappear subscription keeps its completion callback from
            // despawning the effect a second time after the despawn above.
            _disappearSubscriber?.Dispose();
            
            Owner.SiteDicesChangeListener -= HandleSiteDicesChange;
            Owner.HandDicesChangeListener -= HandleHandDicesChange;
        }

        
        private float GetCurrentAttackFactor()
        {
            return GetAttackFactor(CurrentLevel);
        }

        
        private float GetAttackFactor(int level)
        {
            // Linear growth per level: base 0.5 with an upgrade of 0.1 gives 0.5 at level 1 and
            // 0.7 at level 3.
            return _attackFactor + (level - 1) * _attackFactorUpgrade;
        }

        public override string NextLevelCompareDesc
        {
            get
            {
                float nextValue = GetAttackFactor(CurrentLevel + 1);
                return ConstructUpgradeDesc(true, 
                    GetCompareValue(nextValue.ToAbsPercent(), GetCurrentAttackFactor().ToAbsPercent()));
            }
        }

        public override string CurrentLevelCompareDesc
        {
            get
            {
                // At level 1 this computes a level-0 value, one upgrade step below the base.
                float lastValue = GetAttackFactor(CurrentLevel - 1);
                return ConstructUpgradeDesc(true, 
                    GetCompareValue(GetCurrentAttackFactor().ToAbsPercent(), lastValue.ToAbsPercent()));
            }
        }
        public override string Description
        {
            get
            {
                // Arguments in order: toss count, damage-taken percent, current attack percent.
                return ConstructDescription(_tossCount,
                    _damageTakenFactor.ToAbsPercent(), GetCurrentAttackFactor().ToAbsPercent());
            }
        }
    }
}
