/*
 * Runs a skill that can be cast once per turn: casting costs the owner a round, plays a charging
 * effect over every hand die, and marks the skill as used. While it is marked, each die the owner
 * plays first launches a projectile at the enemy that deals a share of the owner's attack on
 * arrival. Turn start and round start clear the mark, and turn end fades out and then despawns the
 * charge effects left on the dice.
 */
using System;
using System.Collections;
using DG.Tweening;
using UniRx;
using UnityEngine;
using RensaNix.CatRun.Battle.Utility;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.Ability.Active {
    public class DamageByTossDice : BaseActiveAbility {
        public override ActiveAbilityType Type { get; } = ActiveAbilityType.DamageByTossDice;

        private float _attackPercent;
        private float _upgradePercent;

        /// <summary>
        /// Set by Cast and cleared at round or turn start; it both blocks a second cast and turns
        /// on the per-die strike in BeforePlayCard.
        /// </summary>
        private bool _hasUsed;

        public override void ParseParameters(float[] parameters) {
            base.ParseParameters(parameters);
            CheckParameters(2);
            _attackPercent = parameters[0];
            _upgradePercent = parameters[1];
        }

        protected override void CheckCanActivate(bool forceCheck = false) {
            _canActivate = CanUse && !_hasUsed;
            NotifyCanActivateEvent();
        }

        public override void Cast(Role.RoleEntity receiver) {
            _hasUsed = true;
            // The skill costs a round: SkipRound is incremented, not set, so it adds to any skips
            // already queued on the owner.
            Owner.SkipRound += 1;
            // The effect coroutine is started without being waited on, so the state changes below
            // take effect at once.
            Observable.ToObservable(ShowEffect()).Subscribe();
            CheckCanActivate();
            NotifyUsageEvent();
        }

        protected override void BeforePlayCard(Dice.DiceEntity diceEntity) {
            if (!_hasUsed) return;  
            var sword = _PoolManager.Spawn("ActiveAbility_5_d", diceEntity.UIHandDice.EffectRoot);
            sword.SetParent(Owner.UIForm.EffectRoot,true);
            sword.DOMove(Owner.Enemy.UIForm.EffectRoot.position, 0.5f).OnComplete(() => {
                _PoolManager.Spawn("ActiveAbility_5_e", Owner.Enemy.UIForm.EffectRoot);
                // Damage is read when the 0.5 s flight ends, so it uses the attack at that moment
                // and is passed as a negative value. With attack 10 and 25%, -2.5 truncates to -2.
                int damage = (int)(-Owner.RoleState.Attack * GetCurrentAttackPercent());
                // Small results round to zero, for example 3 × 25% = -0.75 becomes 0. This forces
                // each strike to deal at least 1 point.
                if (damage == 0) damage = -1;
                Owner.CastPhysicalEffect(Owner.Enemy, damage);
            });
        }

        private IEnumerator ShowEffect() {
            _PoolManager.Spawn("ActiveAbility_5(6)_a", Owner.UIForm.EffectRoot);
            yield return new WaitForSeconds(0.3f);
            // Each hand die gets its own timer, staggered by 0.1 s per index. The die is captured
            // per iteration, so each effect flies to its own die.
            for (var i = 0; i < Owner.HandDices.Count; i++) {
                var dice = Owner.HandDices[i];
                Observable.Timer(TimeSpan.FromSeconds(i * 0.1f)).Subscribe(_ => {
                    var boom = _PoolManager.Spawn("ActiveAbility_5_b", Owner.UIForm.EffectRoot);
                    var curve = RandomCurve.CreateCurve(boom.position, dice.UIHandDice.Root.position, 10);
                    var path = curve.GetPath(10);
                    boom.DOPath(path, 0.3f, PathType.Linear, PathMode.Full3D, 10).OnComplete(() => {
                        _PoolManager.Spawn("ActiveAbility_5_c", dice.UIHandDice.EffectRoot);
                    });
                });
            }
        }

        public override void OnRoundStart(int round) {
            _hasUsed = false;
        }
        protected override IEnumerator OnTurnStart() {
            _hasUsed = false;
            CheckCanActivate();
            NotifyUsageEvent();
            yield break;
        }

        protected override void OnTurnEnd() {
            var items = _PoolManager.GetSpawnedItems("ActiveAbility_5_c");
            if (items.Count == 0) return;
            foreach (var item in items) {
                // A die played this turn took its charge effect along under its hidden hand card,
                // so inactive objects are searched too.
                var anim = item.GetComponentInChildren<Animator>(true);
                anim.Play("Disappear");
            }
            // The 4 s delay gives the Disappear animation time to play before every charge effect
            // is returned to the pool.
            Observable.Timer(TimeSpan.FromSeconds(4)).Subscribe(_ => _PoolManager.DespawnAllOfItem("ActiveAbility_5_c"));
        }

        private float GetCurrentAttackPercent() => GetAttackPercent(CurrentLevel);

        /// <summary>
        /// Grows linearly from the level-1 base. With a 0.2 base and 0.05 per level, level 3 gives
        /// 0.2 + 2 × 0.05 = 0.3.
        /// </summary>
        private float GetAttackPercent(int level) => _attackPercent + (level - 1) * _upgradePercent;

        public override string NextLevelCompareDesc {
            get {
                float percent = GetAttackPercent(CurrentLevel + 1);
                return ConstructUpgradeDesc(new[] { true },
                    GetCompareValue(percent.ToAbsPercent(), GetCurrentAttackPercent().ToAbsPercent()));
            }
        }

        public override string CurrentLevelCompareDesc {
            get {
                // Compares the current level against the one below it, while NextLevelCompareDesc
                // compares the next level against the current one.
                float percent = GetAttackPercent(CurrentLevel - 1);
                return ConstructUpgradeDesc(new[] { true },
                    GetCompareValue(GetCurrentAttackPercent().ToAbsPercent(), percent.ToAbsPercent()));
            }
        }

        public override string Description {
            get {
                float percent = GetCurrentAttackPercent();
                return ConstructDescription(percent.ToAbsPercent());
            }
        }
    }
}
