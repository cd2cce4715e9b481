/*
 * Runs a skill that destroys one ready hand die, or two if a roll against the level's probability
 * succeeds, and also destroys one random enemy site die if the enemy has any. Cast wraps the
 * coroutine in an observable that locks the skill button while it runs, and queues it with the
 * coroutine task manager. Availability is rechecked whenever the owner's hand or ready dice
 * change, through listeners added at battle start and removed at battle end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using Sirenix.Utilities;
using UniRx;
using UnityEngine;
using RensaNix.CatRun.Battle;
using RensaNix.CatRun.Battle.Utility;
using RensaNix.CatRun.Dice;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Utility;
using Object = UnityEngine.Object;

namespace RensaNix.CatRun.Ability.Active {
    public class DestroyBothDice : BaseActiveAbility {
        public override ActiveAbilityType Type { get; } = ActiveAbilityType.DestroyBothDice;

        private float _additionalProb;
        private float _upgradeProb;

        private const float _ParticleAWait = 0.2f;
        private const float _ParticleBWait = 0.3f;
        /// <summary>
        /// Kept so OnBattleEnd can dispose a cast that is still running.
        /// </summary>
        private ObservableYieldInstruction<Unit> _castDisposable = null;

        public override void ParseParameters(float[] parameters) {
            base.ParseParameters(parameters);
            CheckParameters(2);
            _additionalProb = parameters[0];
            _upgradeProb = parameters[1];
        }

        protected override void CheckCanActivate(bool forceCheck = false) {
            // Needs at least one ready hand die, since the cast destroys at least one.
            if (CanUse && Owner.ReadyHandDices.Count > 0) {
                _canActivate = true;
                NotifyCanActivateEvent();
            }
            else {
                _canActivate = false;
                NotifyCanActivateEvent();
            }
        }

        public override void Cast(RoleEntity receiver) {
            // The button stays locked from the moment of subscription until completion, so the
            // player cannot recast in the middle of the animation.
            _castDisposable = Observable.ToObservable(CastCoroutine())
                .DoOnSubscribe(OnCastStart)
                .DoOnCompleted(OnCastEnd)
                .DoOnError(Debug.Log)
                .ToYieldInstruction();
            Debug.Log("Active2 Add Task");
            var coroutineTaskManager = GameManagerEntry.GetManager<CoroutineTaskManager>();
            coroutineTaskManager.AddTask(_castDisposable);
        }

        private void OnCastStart() {
            Owner.UIForm.UIActiveAbilityButton.LockInteractable = true;
        }

        private void OnCastEnd() {
            Owner.UIForm.UIActiveAbilityButton.LockInteractable = false;
        }

        protected override IEnumerator CastCoroutine() {
            var readyHandDices = Owner.ReadyHandDices;
            if (readyHandDices.Count <= 0) {
                yield break;
            }

            _PoolManager.Spawn("ActiveAbility_2_a", Owner.UIForm.EffectRoot);
            yield return new WaitForSeconds(_ParticleAWait);
            int count = 1;
            // The roll only adds the optional second die. With a probability of 0.3, a roll of
            // 0.25 gives 2 dice.
            if (ZzRandom.Value <= GetCurrentProb()) {
                count++;
            }

            // Caps the count at the number of ready dice. A roll for 2 dice with only 1 ready
            // destroys just that one.
            if (readyHandDices.Count < count) {
                count = readyHandDices.Count;
            }

            // ToList copies the ready list, so the shuffle and Take do not reorder the owner's
            // list.
            var tmpDices = readyHandDices.ToList().Scramble().Take(count).ToArray();
            // Clearing OnClick keeps the chosen dice from being played during the wait before they
            // are removed.
            tmpDices.ForEach(dice => { dice.UIHandDice.OnClick = null; });
            foreach (var dice in tmpDices) {
                ParticleToDice(dice.UIHandDice.Root);
            }

            DiceEntity siteDice = null;
            if (Owner.Enemy.SiteDices.Count > 0) {
                var randomIndex = ZzRandom.Range(0, Owner.Enemy.SiteDices.Count);
                siteDice = Owner.Enemy.SiteDices[randomIndex];
                ParticleToDice(siteDice.UISiteDice.Root);
            }

            // This wait equals the particle flight time in ParticleToDice, so the dice are removed
            // as the particles arrive.
            yield return new WaitForSeconds(_ParticleBWait);
            tmpDices.ForEach(dice => { Owner.RemoveHandDice(dice, DiceEntity.DiceConsumeType.Destroy); });
            if (siteDice != null) {
                Owner.Enemy.RemoveSiteDice(siteDice, DiceEntity.DiceConsumeType.Destroy);
            }

            var handUpdate = Owner.UpdateHandDicesUI();
            var enemySiteUpdate = Owner.Enemy.UIForm.UpdateSiteUI();
            yield return handUpdate;
            yield return enemySiteUpdate;
            // The hand has shrunk, so availability and usage are refreshed once the UI updates
            // finish.
            CheckCanActivate();
            NotifyUsageEvent();
        }

        private void ParticleToDice(Transform targetTrans) {
            var manager = _PoolManager;
            var effect = manager.Spawn("ActiveAbility_2_b", Owner.UIForm.EffectRoot);
            var targetPos = targetTrans.position;
            // The destination is taken when the effect spawns. The impact particle is placed at
            // the target's position when the flight ends.
            effect.DOMove(targetPos, _ParticleBWait)
                .OnComplete(() => {
                    var particle = manager.Spawn("ActiveAbility_2_c", Owner.UIForm.EffectRoot);
                    particle.transform.position = targetTrans.position;
                });
        }

        protected override void OnBattleStart() {
            Owner.HandDicesChangeListener += HandleHandDicesChange;
            Owner.ReadyHandDiceListener += HandleHandDicesChange;
        }

        /// <summary>
        /// Adapts the listeners' (object, int) signature to the parameterless check. The int value
        /// is ignored.
        /// </summary>
        private void HandleHandDicesChange(object sender, int e) {
            HandleHandDicesChange();
        }

        private void HandleHandDicesChange() {
            CheckCanActivate();
            NotifyUsageEvent();
        }

        public override void OnBattleEnd() {
            _castDisposable?.Dispose();
            Owner.HandDicesChangeListener -= HandleHandDicesChange;
            Owner.ReadyHandDiceListener -= HandleHandDicesChange;
        }

        protected override IEnumerator OnTurnStart() {
            NotifyUsageEvent();
            yield break;
        }

        private float GetCurrentProb() => GetProb(CurrentLevel);

        /// <summary>
        /// At level 1 this is the base chance for the extra die, and each level adds _upgradeProb.
        /// With 0.2 and 0.1, level 3 gives 0.4.
        /// </summary>
        private float GetProb(int level) => _additionalProb + (level - 1) * _upgradeProb;

        public override string NextLevelCompareDesc {
            get {
                float val = GetProb(CurrentLevel + 1);
                return ConstructUpgradeDesc(new[] { true }, GetCompareValue(ToAbsPercent(val), ToAbsPercent(GetCurrentProb())));
            }
        }

        public override string CurrentLevelCompareDesc {
            get {
                float val = GetProb(CurrentLevel - 1);
                // Compares the current chance against the previous level's chance, for the
                // description of the level just reached.
                return ConstructUpgradeDesc(new[] { true }, GetCompareValue(ToAbsPercent(GetCurrentProb()), ToAbsPercent(val)));
            }
        }

        public override string Description {
            get {
                float val = GetCurrentProb();
                return ConstructDescription(ToAbsPercent(val));
            }
        }
    }
}
