/*
 * Implements an active ability that, when cast, costs the owner a level-scaled percentage of
 * health, makes both sides draw cards, and then places those cards automatically onto each side's
 * site until it is full. ParseParameters fills the fields that the level formulas and the draw
 * count use. OnBattleStart subscribes to the owner's HP attribute and to hand and site changes on
 * both sides, so availability is re-checked on every change; OnBattleEnd removes the same
 * subscriptions. Cast wraps CastCoroutine in an observable and registers it with
 * CoroutineTaskManager. OnCastStart and OnCastEnd lock and unlock the owner's ability button and
 * hand dice around the cast.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using RensaNix.CatRun.Battle.Utility;
using RensaNix.CatRun.Battle;
using RensaNix.CatRun.Dice;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.UI;
using UniRx;

namespace RensaNix.CatRun.Ability.Active
{
    // 主动技能：ActiveAbilityType.Active8
    // 效果：分为三步进行
    // 1、自身按生命百分比受到真实效果（params[0]，每升一级增加params[2]）
    // 2、双方各抽params[1]张牌
    // 3、双方自动选择所抽的牌
    public class Active8 : BaseActiveAbility
    {
        /// <summary>
        /// Level-1 percentage, taken from params[0].
        /// </summary>
        private float _hpPercent;
        /// <summary>
        /// Number of cards each side draws. The float parameter is truncated, so 2.9 becomes 2.
        /// </summary>
        private int _drawCards;

        /// <summary>
        /// Amount added for each level above 1; see GetHpPercent.
        /// </summary>
        private float _upgradeHpPercent;
        /// <summary>
        /// Kept so that OnBattleEnd can dispose a cast that is still running.
        /// </summary>
        private ObservableYieldInstruction<Unit> _castDisposable;

        public override ActiveAbilityType Type => ActiveAbilityType.Active8;

        public override void ParseParameters(float[] parameters)
        {
            base.ParseParameters(parameters);

            CheckParameters(3);

            _hpPercent = parameters[0];
            _drawCards = (int) parameters[1];
            _upgradeHpPercent = parameters[2];
        }

        protected override void CheckCanActivate(bool forceCheck = false)
        {
            var ownerFullHp = Owner.RoleState.IsFullHp();

            // A full hand or a full site on either side blocks the cast, as does the owner being
            // at full HP.
            _canActivate = CanUse &&
                           !ownerFullHp &&
                           !Enemy.IsFullHandDice() &&
                           !Owner.IsFullHandDice() &&
                           !Enemy.IsFullSiteCard() &&
                           !Owner.IsFullSiteCard();

            NotifyCanActivateEvent();
        }

        protected override void OnBattleStart()
        {
            var hp = Owner.RoleState.GetAttribute(AttributeName.Hp);
            hp.AddListener(HandleHpChange, true);
            Owner.HandDicesChangeListener += HandleCardChange;
            Owner.SiteDicesChangeListener += HandleCardChange;
            Enemy.HandDicesChangeListener += HandleCardChange;
            Enemy.SiteDicesChangeListener += HandleCardChange;
        }

        private void HandleHpChange(object sender, AttributeChangeEventArgs e)
        {
            CheckCanActivate();
            NotifyUsageEvent();
        }

        private void HandleCardChange(object sender, int e)
        {
            CheckCanActivate();
            NotifyUsageEvent();
        }

        public override void OnBattleEnd()
        {
            // Disposing first stops a pending cast before the listeners it relies on are removed.
            _castDisposable?.Dispose();
            var hp = Owner.RoleState.GetAttribute(AttributeName.Hp);
            hp.RemoveListener(HandleHpChange);
            Owner.HandDicesChangeListener -= HandleCardChange;
            Owner.SiteDicesChangeListener -= HandleCardChange;
            Enemy.HandDicesChangeListener -= HandleCardChange;
            Enemy.SiteDicesChangeListener -= HandleCardChange;
        }

        public override void Cast(RoleEntity receiver)
        {
            // ToYieldInstruction subscribes at once, so OnCastStart runs here. Errors are only
            // logged, and OnCastEnd runs only on normal completion.
            _castDisposable = CastCoroutine().ToObservable()
                .DoOnSubscribe(OnCastStart)
                .DoOnCompleted(OnCastEnd)
                .DoOnError(Debug.Log)
                .ToYieldInstruction();
            Debug.Log("Active8 Add Task");
            // Registering the instruction lets other code wait for this cast through
            // WaitForAllTasks.
            var coroutineTaskManager = GameManagerEntry.GetManager<CoroutineTaskManager>();
            coroutineTaskManager.AddTask(_castDisposable);
        }

        private void OnCastStart()
        {
            Owner.UIForm.UIActiveAbilityButton.LockInteractable = true;

            foreach (var diceEntity in Owner.HandDices)
            {
                diceEntity.UIHandDice.Interactable = false;
            }
        }

        private void OnCastEnd()
        {
            Owner.UIForm.UIActiveAbilityButton.LockInteractable = false;

            foreach (var diceEntity in Owner.HandDices)
            {
                diceEntity.UIHandDice.Interactable = true;
            }
        }

        protected override IEnumerator CastCoroutine()
        {
            _PoolManager.Spawn("ActiveAbility_7(8)_a", Owner.UIForm.EffectRoot);
            yield return new WaitForSeconds(0.5f);
            _PoolManager.Spawn("ActiveAbility_8_b", Owner.UIForm.EffectRoot);
            yield return new WaitForSeconds(0.5f);
            // The HP cost lands about one second into the cast, after the two half-second effect
            // waits.
            Owner.TakeTrueEffectPercent(GetCurrentHpPercent());

            var enemyCards = new List<DiceEntity>();
            var ownerCards = new List<DiceEntity>();
            // The owner's draw is started but not awaited, so both draws run at once. The enemy's
            // draw is awaited first and the owner's second. Drawn cards are made non-interactable
            // so the player cannot pick them mid-cast. The lists collect the drawn cards that the
            // loops below iterate.
            var ownerDraw = Owner.ReplenishDices(_drawCards, DrawCardType.Ability, false, ownerCards, card =>
            {
                card.UIHandDice.Interactable = false;
            }).ToYieldInstruction();
            yield return Enemy.ReplenishDices(_drawCards, DrawCardType.Ability, false, enemyCards, card =>
            {
                card.UIHandDice.Interactable = false;
            }).ToYieldInstruction();
            yield return ownerDraw;

            // The enemy's cards are placed before the owner's. Each loop stops as soon as that
            // side's site is full, and leaves the remaining drawn cards unselected.
            foreach (var diceEntity in enemyCards)
            {
                if (Enemy.IsFullSiteCard())
                {
                    break;
                }

                Enemy.SelectDiceByProgram(diceEntity);
            }

            foreach (var diceEntity in ownerCards)
            {
                if (Owner.IsFullSiteCard())
                {
                    break;
                }

                Owner.SelectDiceByProgram(diceEntity);
            }

            // The UI updates for both sides run concurrently, using the same start-then-await
            // pattern as the draws.
            var task = Owner.UpdateUIAfterSelectDice(true);
            yield return Enemy.UpdateUIAfterSelectDice(true);
            yield return task;
            // Hands, sites and HP have all changed, so availability is re-evaluated.
            CheckCanActivate();
            NotifyUsageEvent();
        }

        protected override IEnumerator OnTurnStart()
        {
            CheckCanActivate();
            NotifyUsageEvent();
            yield return null;
        }

        private float GetCurrentHpPercent()
        {
            return GetHpPercent(CurrentLevel);
        }

        /// <summary>
        /// With parameters 10, x, 5, level 3 gives 10 + 2 × 5 = 20, and level 1 gives the base
        /// value of 10.
        /// </summary>
        private float GetHpPercent(int level)
        {
            return _hpPercent + (level - 1) * _upgradeHpPercent;
        }

        public override string NextLevelCompareDesc =>
            ConstructUpgradeDesc(new[] {true},
                GetCompareValue(
                    ToAbsPercent(GetHpPercent(CurrentLevel + 1)),
                    ToAbsPercent(GetHpPercent(CurrentLevel))
                )
            );

        public override string CurrentLevelCompareDesc
        {
            get
            {
                // At level 1 this uses level 0, which gives the base value minus one upgrade step.
                var lastCount = GetHpPercent(CurrentLevel - 1);
                return ConstructUpgradeDesc(new[] {true},
                    GetCompareValue(
                        ToAbsPercent(GetHpPercent(CurrentLevel)),
                        ToAbsPercent(lastCount)
                    )
                );
            }
        }

        public override string Description =>
            ConstructDescription(
                ToAbsPercent(GetHpPercent(CurrentLevel)),
                _drawCards);
    }
}
