/*
 * Base of the abilities a die carries. The die's owner calls the hooks: OnAddHand when the die
 * enters the hand (most roll their chance there), AfterDiceToss and CheckProbabilityAfterToss when
 * it is played and tossed, then Cast, which runs CastCoroutine only if the ability is castable;
 * OnTurnEndInSite at the end of its owner's turn while it lies on the site, and AfterDiceConsume
 * when it leaves the site or hand for good. The evaluations score the ability for the monster's
 * choice of dice.
 */
using System;
using System.Collections;
using UnityEngine;
using RensaNix.CatRun.Data.Base;
using RensaNix.CatRun.Data.Equip;
using RensaNix.CatRun.Dice;
using RensaNix.CatRun.Role;

namespace RensaNix.CatRun.Ability
{
    public abstract class BaseDiceAbility : BaseAbility
    {
        /// <summary>
        /// 带着本技能的骰子
        /// </summary>
        protected DiceEntity _diceEntity;

        public abstract DiceAbilityType Type { get; }

        /// <summary>
        /// 本次是否发动: 多由进入手上时的几率决定
        /// </summary>
        public bool IsCastable { get; protected set; }

        /// <summary>
        /// 发动时是否播放骰子的发动动画(界面据此高亮)
        /// </summary>
        public virtual bool HasAnimation { get; protected set; } = true;

        /// <summary>
        /// 怪物选骰子时给本技能的评分
        /// </summary>
        public AbilityEvaluation Evaluation { get; } = new AbilityEvaluation();

        public override RoleEntity Owner => _diceEntity?.Owner;

        public virtual string Desc => ConstructDesc();

        protected override string MainDescription => Desc;

        protected override Transform SelfEffectRoot => _diceEntity.GetEffectRoot();

        protected override T GetData<T>(Func<DiceAbilityData, T> dice, Func<PassiveAbilityData, T> passive,
            Func<ActiveAbilityData, T> active)
        {
            var cache = _DataManager?.DiceAbilityCache;
            return cache != null && cache.TryGetValue(Id, out DiceAbilityData data) ? dice(data) : default;
        }

        public void Bind(DiceEntity diceEntity)
        {
            _diceEntity = diceEntity;
        }

        public virtual string CompareInfo<T>(T other, CompareType type)
        {
            return Desc;
        }

        #region 时机

        public virtual void OnAddHand()
        {
        }

        public virtual void CheckProbabilityAfterToss()
        {
        }

        public virtual void AfterDiceToss(RoleEntity role, DiceEntity diceEntity)
        {
        }

        public virtual IEnumerator OnTurnEndInSite()
        {
            yield break;
        }

        public virtual void AfterDiceConsume(DiceEntity.DiceConsumeType type)
        {
        }

        public virtual void DeterminacyEvaluate()
        {
        }

        public virtual void NondeterminacyEvaluate()
        {
        }

        #endregion

        /// <summary>
        /// 发动: 不可发动时什么也不做
        /// </summary>
        public IEnumerator Cast(RoleEntity caster, RoleEntity receiver)
        {
            if (IsCastable)
            {
                yield return CastCoroutine(caster, receiver);
            }
        }

        protected virtual IEnumerator CastCoroutine(RoleEntity caster, RoleEntity receiver)
        {
            yield break;
        }

        /// <summary>
        /// 场上骰子的发动动画, 已开始; 骰子不在场上时为 null
        /// </summary>
        protected Coroutine AnimateCast()
        {
            return _diceEntity.UISiteDice?.PlayCastAnimation();
        }

        protected Coroutine AnimateUnhighlight()
        {
            return _diceEntity.UISiteDice?.PlayUnhighlight();
        }
    }
}
