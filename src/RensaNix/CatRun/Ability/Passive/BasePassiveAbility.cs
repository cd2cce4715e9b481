/*
 * Base of the passive abilities a role carries. RoleState.InstallPassiveAbility installs one in
 * its role state (OnActivate runs while it is effective); in a battle the role entity enters it
 * (InitOnBattleStart, then OnActivateInBattle) and calls its hooks, which run only while it is
 * effective. ToggleActivate, from its icon, switches it on and off. Its icon plays the cast,
 * persist and idle animations.
 */
using System;
using System.Collections;
using UnityEngine;
using RensaNix.CatRun.Battle;
using RensaNix.CatRun.Data.Base;
using RensaNix.CatRun.Data.Equip;
using RensaNix.CatRun.Dice;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.UI;

namespace RensaNix.CatRun.Ability.Passive
{
    /// <summary>
    /// Tracks three conditions: installed (a role state is set), in battle, and effective. Whenever
    /// one of them changes while the others allow it, it runs the matching activate or deactivate
    /// pair. Subclasses override the protected timing hooks and need not check effectiveness
    /// themselves, because the public entry points gate every hook on IsEffective. Data lookups use
    /// only the passive-ability cache. An ability built by Create has its parameters parsed before
    /// anything installs it.
    /// </summary>
    public abstract class BasePassiveAbility : BaseAbility
    {
        /// <summary>
        /// 被动技能从哪里来: Attach 为角色自带(职业, 怪物, 存档)
        /// </summary>
        public enum PassiveAbilityAttachType
        {
            Attach
        }

        /// <summary>
        /// 安装到的角色状态
        /// </summary>
        protected RoleState _roleState;

        /// <summary>
        /// Set by EnterBattle and not cleared by LeaveBattle, so Owner, the SelfEffectRoot fallback
        /// and GetAbilityTarget need a battle entered at least once.
        /// </summary>
        private RoleEntity _owner;
        /// <summary>
        /// True only between EnterBattle and LeaveBattle; it decides whether toggling IsEffective
        /// also runs the in-battle hooks.
        /// </summary>
        private bool _inBattle;
        /// <summary>
        /// Starts on, so Install and EnterBattle run their activation hooks unless the flag was
        /// switched off first.
        /// </summary>
        private bool _isEffective = true;

        public abstract PassiveAbilityType Type { get; }

        public PassiveAbilityAttachType AttachType { get; set; }

        public override RoleEntity Owner => _owner;

        /// <summary>
        /// 战斗里显示它的图标, 没有图标时为 null
        /// </summary>
        public UITipsPassiveAbility UITipsPassiveAbility { get; private set; }

        /// <summary>
        /// 是否开启; 已安装时切换会执行开启/关闭的效果
        /// </summary>
        public bool IsEffective
        {
            get => _isEffective;
            set
            {
                // Setting the same value does nothing, so an activate or deactivate hook never
                // runs twice in a row.
                if (_isEffective == value)
                {
                    return;
                }
                _isEffective = value;
                // Before Install only the flag changes; Install reads it later.
                if (_roleState == null)
                {
                    return;
                }
                if (value)
                {
                    OnActivate();
                    if (_inBattle) OnActivateInBattle();
                }
                else
                {
                    // Turning off undoes activation in reverse order: the battle part first, then
                    // the role-state part.
                    if (_inBattle) OnDeactivateInBattle();
                    OnDeactivate();
                }
            }
        }

        /// <summary>
        /// 已安装到角色上, 可以起作用
        /// </summary>
        public bool Usable => _roleState != null;

        public abstract string Description { get; }

        protected override string MainDescription => Description;

        /// <summary>
        /// Effects go on the icon when one is bound, otherwise on the owner's UI form, which needs
        /// Owner set by EnterBattle.
        /// </summary>
        protected override Transform SelfEffectRoot =>
            UITipsPassiveAbility != null ? UITipsPassiveAbility.EffectRoot : Owner.UIForm.EffectRoot;

        protected override T GetData<T>(Func<DiceAbilityData, T> dice, Func<PassiveAbilityData, T> passive,
            Func<ActiveAbilityData, T> active)
        {
            // Only the passive selector is used; without a DataManager or with an Id absent from
            // the cache the result is default(T), e.g. null for a string.
            var cache = _DataManager?.PassiveAbilityCache;
            return cache != null && cache.TryGetValue(Id, out PassiveAbilityData data) ? passive(data) : default;
        }

        public abstract string CompareDesc(BasePassiveAbility other, CompareType type);

        /// <summary>
        /// 按数据 Id 找到被动技能的类型, 创建它并读入参数
        /// </summary>
        public static BasePassiveAbility Create(PassiveAbilityValueData valueData, float[] parameters,
            PassiveAbilityAttachType attachType)
        {
            // Indexing the cache directly throws KeyNotFoundException for an unknown Id.
            PassiveAbilityData data = _DataManager.PassiveAbilityCache[valueData.Id];
            var ability = GameManagerEntry.GetManager<AbilityManager>()
                .CreatePassiveAbility(valueData.Id, data.GetAbilityType(), attachType);
            ability.ParseParameters(parameters);
            return ability;
        }

        public void ToggleActivate()
        {
            // Goes through the setter, so the activate or deactivate hooks run.
            IsEffective = !IsEffective;
        }

        public void BindUI(UITipsPassiveAbility ui)
        {
            UITipsPassiveAbility = ui;
        }

        #region 由角色调用

        public void Install(RoleState roleState)
        {
            // From here Usable is true and later IsEffective changes run their hooks.
            _roleState = roleState;
            if (IsEffective)
            {
                OnActivate();
            }
        }

        public void EnterBattle(RoleEntity owner)
        {
            _owner = owner;
            _inBattle = true;
            // InitOnBattleStart runs even when the ability is off; only OnActivateInBattle depends
            // on IsEffective.
            InitOnBattleStart();
            if (IsEffective)
            {
                OnActivateInBattle();
            }
        }

        public void LeaveBattle()
        {
            // Only the in-battle half is undone here; OnDeactivate is not called, so the
            // role-state effect stays while installed.
            if (IsEffective)
            {
                OnDeactivateInBattle();
            }
            _inBattle = false;
            // Until BindUI is called again, icon animations do nothing and effects fall back to
            // the owner's UI form.
            UITipsPassiveAbility = null;
        }

        public IEnumerator TurnEnd()
        {
            // When off, the enumerator ends at once, so callers can yield it in every case.
            if (IsEffective)
            {
                yield return OnTurnEnd();
            }
        }

        public IEnumerator ComparePoint()
        {
            if (IsEffective)
            {
                yield return AfterComparePoint();
            }
        }

        public IEnumerator RoundEnd()
        {
            if (IsEffective)
            {
                yield return OnRoundEnd();
            }
        }

        public void DiceCreate(DiceEntity diceEntity)
        {
            if (IsEffective)
            {
                OnDiceCreate(diceEntity);
            }
        }

        #endregion

        #region 时机

        protected virtual void OnActivate()
        {
        }

        protected virtual void OnDeactivate()
        {
        }

        protected virtual void OnActivateInBattle()
        {
        }

        protected virtual void OnDeactivateInBattle()
        {
        }

        protected virtual void InitOnBattleStart()
        {
        }

        protected virtual IEnumerator OnTurnEnd()
        {
            yield break;
        }

        protected virtual IEnumerator AfterComparePoint()
        {
            yield break;
        }

        protected virtual IEnumerator OnRoundEnd()
        {
            yield break;
        }

        protected virtual void OnDiceCreate(DiceEntity diceEntity)
        {
        }

        #endregion

        #region 图标动画

        protected Coroutine PlayCastAnimation()
        {
            // Returns null without an icon; yielding null in a Unity coroutine waits one frame, so
            // callers can yield the result either way.
            return UITipsPassiveAbility != null
                ? UITipsPassiveAbility.PlayAnimation(AnimationNames.UIPassiveAbility.Cast)
                : null;
        }

        protected void PlayPersistAnimation()
        {
            if (UITipsPassiveAbility != null)
            {
                UITipsPassiveAbility.PlayAnimationImmediate(AnimationNames.UIPassiveAbility.Persist, 0);
            }
        }

        protected void PlayIdleAnimation()
        {
            if (UITipsPassiveAbility != null)
            {
                UITipsPassiveAbility.PlayAnimationImmediate(AnimationNames.UIPassiveAbility.Idle, 0);
            }
        }

        #endregion

        protected RoleEntity GetAbilityTarget(AbilityTarget target)
        {
            // Any value other than AbilityTarget.Owner picks the enemy.
            return target == AbilityTarget.Owner ? Owner : Owner.Enemy;
        }
    }
}
