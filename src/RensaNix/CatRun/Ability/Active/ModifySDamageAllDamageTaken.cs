/*
 * Runs an active skill that can be cast once per turn. A cast plays a set number of random hand
 * dice, adds a level-scaled attack modifier to its owner and shows a two-stage effect. At round
 * end, if the skill was used and the enemy leads on points by more than a threshold, it launches a
 * projectile whose physical damage scales with the owner's site dice. The lingering second effect
 * is kept in a field so CleanEffect can fade and despawn it, either before the projectile or
 * during round-end clearing. Battle start and battle end add and remove a site-dice listener that
 * re-checks activation.
 */
using System.Collections;
using UnityEngine;
using RensaNix.CatRun.Map.Battle.Particle;
using RensaNix.CatRun.Map.Battle.Projectile;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Utility;
using UniRx;
using System;

namespace RensaNix.CatRun.Ability.Active
{

    public class ModifySDamageAllDamageTaken : BaseActiveAbility
    {
        private int _playCards;
        private int _pointThreshold;
        private float _attackModify;
        private float _upgradeAttackModify;
        /// <summary>
        /// Set by Cast and cleared at turn start. It limits the skill to one cast per turn and
        /// gates the round-end strike.
        /// </summary>
        private bool _hasUsed;
        private Transform _effect4B;
        /// <summary>
        /// Holds the pending Disappear wait so OnBattleEnd can dispose it if the battle ends
        /// mid-fade.
        /// </summary>
        private IDisposable _disappearSubscriber;
        /// <summary>
        /// Holds the running ShowEffect so OnBattleEnd can stop it before its second effect spawns.
        /// </summary>
        private IDisposable _showEffectSubscriber;

        public override ActiveAbilityType Type => ActiveAbilityType.ModifySDamageAllDamageTaken;

        public override void ParseParameters(float[] parameters)
        {
            base.ParseParameters(parameters);
            // Takes four parameters in fixed order: cards to play, base attack modifier, point
            // threshold, and the modifier added per level.
            CheckParameters(4);
            _playCards = (int)parameters[0];
            _attackModify = parameters[1];
            _pointThreshold = (int)parameters[2];
            _upgradeAttackModify = parameters[3];
        }

        protected override void CheckCanActivate(bool forceCheck = false)
        {
            // The skill can activate only when it is usable, unused this turn, and the hand holds
            // at least _playCards dice. With 2 cards required and 1 die in hand, it stays off.
            _canActivate = CanUse && !_hasUsed && !(Owner.HandDices.Count < _playCards);
            NotifyCanActivateEvent();
        }

        public override void Cast(RoleEntity receiver)
        {
            _hasUsed = true;
            for (int index = 0; index < _playCards; index++)
            {
                // The random index is drawn from the hand size, which is read again on each pass.
                Owner.SelectDiceByProgram(ZzRandom.Range(0, Owner.HandDices.Count));
            }

            RoleAttribute attribute = Owner.RoleState.GetAttribute(AttributeName.Attack);
            // The value comes from the current level through GetAttackModify.
            AttributeModifier attributeModifier = new AttributeModifier(0, GetCurrentAttackModify(), 1);
            attribute.AddModifier(ModifierType.Round, attributeModifier);
            // The effect coroutine is started through UniRx and not awaited, so Cast returns
            // before the effects appear.
            _showEffectSubscriber = ShowEffect().ToObservable().Subscribe();
            Owner.UpdateUIAfterSelectDice(true);
            CheckCanActivate();
            NotifyUsageEvent();
        }

        private IEnumerator ShowEffect()
        {
            // The first effect is not stored. The second, spawned 0.8 s later, is kept so
            // CleanEffect can remove it.
            _PoolManager.Spawn("ActiveAbility_3(4)_a", Owner.UIForm.EffectRoot);
            yield return new WaitForSeconds(0.8f);
            _effect4B = _PoolManager.Spawn("ActiveAbility_4_b", Owner.UIForm.EffectRoot);
        }

        protected override IEnumerator OnTurnStart()
        {
            _hasUsed = false;
            CheckCanActivate();
            NotifyUsageEvent();
            yield break;
        }

        public override IEnumerator OnRoundEnd()
        {
            if (_hasUsed)
            {
                var pointDiff = Owner.GetComparePoint();
                // A negative pointDiff means the owner trails. The gap must strictly exceed the
                // threshold: with threshold 3, a diff of -4 strikes and -3 does not. At least one
                // site die is also needed.
                if (pointDiff < 0 && Mathf.Abs(pointDiff) > _pointThreshold && Owner.SiteDices.Count > 0) // 对方点数领先
                {
                    Transform original = Owner.UIForm.EffectRoot;
                    Transform target = Owner.Enemy.UIForm.EffectRoot;
                    yield return ProjectileCoroutine(original, target, "ActiveAbility_4_c", "ActiveAbility_4_d", () =>
                    {
                        // Damage is read at impact, after the projectile delay. Attack 5 with 3
                        // site dice gives -15, which is passed as a negative value to
                        // CastPhysicalEffect.
                        var damage = -(Owner.RoleState.Attack * Owner.SiteDices.Count);
                        Owner.CastPhysicalEffect(Owner.Enemy, damage);
                    });
                }
            }
        }

        protected IEnumerator ProjectileCoroutine(Transform originalTrans, Transform targetTrans, string projectile, string takenEffect, Action callback)
        {
            float[] delays = new float[2]
            {
            0.78f,
            1.5f
            };

            // Any lingering effect is faded out first, so the projectile waits for that animation.
            yield return CleanEffect();
            _PoolManager.Spawn(projectile, originalTrans);
            yield return WaitForSeconds(delays[0]);
            _PoolManager.Spawn(takenEffect, targetTrans);
            // The callback runs right after the hit effect spawns, 0.78 s after the projectile.
            // The final 1.5 s wait keeps the caller's yield open while the hit plays.
            callback?.Invoke();
            yield return WaitForSeconds(delays[1]);
        }

        private IEnumerator WaitForSeconds(float time)
        {
            // Zero or negative times skip the wait altogether.
            if (time > 0)
            {
                yield return new WaitForSeconds(time);
            }
        }

        protected override IEnumerator OnRoundEndClear()
        {
            yield return CleanEffect();
        }

        private IEnumerator CleanEffect()
        {
            if (_effect4B != null)
            {
                var animator = _effect4B.GetComponentInChildren<Animator>();
                // Despawning and clearing the fields happen only after the Disappear animation
                // completes. The yield instruction is also stored as the disposable subscriber.
                yield return _disappearSubscriber=animator.PlayAnimationCoroutine("Disappear").ToObservable().DoOnCompleted(() =>
                {
                    _PoolManager.Despawn(_effect4B);
                    _effect4B = null;
                    _disappearSubscriber = null;
                }).ToYieldInstruction();
            }
        }

        protected override void OnBattleStart()
        {
            _effect4B = null;
            _disappearSubscriber = null;
            // Any change to the site dice re-runs the activation check.
            Owner.SiteDicesChangeListener += HandleSiteDiceChange;
        }

        private void HandleSiteDiceChange(object sender, int e)
        {
            CheckCanActivate();
            NotifyUsageEvent();
        }

        public override void OnBattleEnd()
        {
            if (_effect4B != null)
            {
                // Despawned directly, without the Disappear animation.
                _PoolManager.Despawn(_effect4B);
                _effect4B = null;
            }
            Owner.SiteDicesChangeListener -= HandleSiteDiceChange;
            _disappearSubscriber?.Dispose();
            _showEffectSubscriber?.Dispose();
        }

        private float GetCurrentAttackModify()
        {
            return GetAttackModify(CurrentLevel);
        }

        private float GetAttackModify(int level)
        {
            // Level 1 gives the base value, and each further level adds the upgrade: base 0.2 with
            // upgrade 0.1 gives 0.4 at level 3.
            return _attackModify + (level - 1) * _upgradeAttackModify;
        }

        public override string NextLevelCompareDesc
        {
            get
            {
                var nextAttackModify = GetAttackModify(CurrentLevel + 1);
                return ConstructUpgradeDesc(new bool[] { true },
                    GetCompareValue(ToAbsPercent(nextAttackModify), ToAbsPercent(GetCurrentAttackModify()))
                );
            }
        }

        public override string CurrentLevelCompareDesc
        {
            get
            {
                // At level 1 this compares against level 0, which is the base minus one upgrade.
                var lastAttackModify = GetAttackModify(CurrentLevel - 1);
                return ConstructUpgradeDesc(new bool[] { true },
                    GetCompareValue(ToAbsPercent(GetCurrentAttackModify()), ToAbsPercent(lastAttackModify))
                );
            }
        }

        /// <summary>
        /// The argument order fills the description's placeholders: card count, modifier as an
        /// absolute percent, then threshold.
        /// </summary>
        public override string Description => ConstructDescription(new object[] { _playCards, ToAbsPercent(GetCurrentAttackModify()), _pointThreshold });
    }
}
