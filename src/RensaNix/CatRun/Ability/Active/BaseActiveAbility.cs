/*
 * Base of the active abilities, cast by the player's button. RoleState.InstallActiveAbility
 * keeps one; in a battle the owner enters it (OnBattleStart) and calls its turn and round
 * hooks. After every hook of the owner's turn the ability checks again whether it can be cast
 * (CanUse: in battle, in its owner's turn) and tells its button through CanActivateEventListener
 * and UsageEventListener. The level raises its values; the texts come from the ability's data.
 */
using System;
using System.Collections;
using System.Linq;
using I2.Loc;
using UnityEngine;
using RensaNix.CatRun.Data.Base;
using RensaNix.CatRun.Data.Equip;
using RensaNix.CatRun.Dice;
using RensaNix.CatRun.Role;

namespace RensaNix.CatRun.Ability.Active
{
    /// <summary>
    /// Abstract: subclasses supply Type, the three description texts, Cast and CheckCanActivate.
    /// Owner, Enemy and SelfEffectRoot all go through _owner, so they throw until EnterBattle has
    /// run.
    /// </summary>
    public abstract class BaseActiveAbility : BaseAbility
    {
        /// <summary>
        /// Written only by subclasses, normally inside CheckCanActivate; read through CanActivate.
        /// </summary>
        protected bool _canActivate;

        /// <summary>
        /// Null until EnterBattle stores it. LeaveBattle does not clear it.
        /// </summary>
        private RoleEntity _owner;
        /// <summary>
        /// True from EnterBattle until LeaveBattle. CanUse combines it with the owner's IsInTurn.
        /// </summary>
        private bool _inBattle;

        public abstract ActiveAbilityType Type { get; }

        /// <summary>
        /// 主动技能数据的 Id 即其类型的值
        /// </summary>
        public override int Id => (int)Type;

        /// <summary>
        /// Together with MaxLevel, this decides whether RuntimeDesc appends the next-level
        /// comparison.
        /// </summary>
        public int CurrentLevel { get; set; } = 1;

        public int MaxLevel { get; set; } = 1;

        public bool CanActivate => _canActivate;

        public EventHandler<BaseActiveAbility> CanActivateEventListener { get; set; }

        public EventHandler<BaseActiveAbility> UsageEventListener { get; set; }

        public override RoleEntity Owner => _owner;

        protected RoleEntity Enemy => _owner.Enemy;

        /// <summary>
        /// 战斗中, 且是拥有者的回合
        /// </summary>
        protected bool CanUse => _inBattle && _owner.IsInTurn;

        public abstract string Description { get; }

        public abstract string NextLevelCompareDesc { get; }

        public abstract string CurrentLevelCompareDesc { get; }

        /// <summary>
        /// 按钮提示: 描述, 等级, 下一级的变化
        /// </summary>
        public string RuntimeDesc
        {
            get
            {
                // Example: at level 2 of 3 the text is the description, the level line, then
                // NextLevelCompareDesc. At level 3 of 3 the last line is dropped.
                string desc = Description + "\n" +
                              string.Format(ScriptLocalization.CodeText_BattleTips.ActiveAbility_LeveDesc, CurrentLevel, MaxLevel);
                return CurrentLevel < MaxLevel ? desc + "\n" + NextLevelCompareDesc : desc;
            }
        }

        protected override string MainDescription => RuntimeDesc;

        protected override Transform SelfEffectRoot => _owner.UIForm.EffectRoot;

        protected override T GetData<T>(Func<DiceAbilityData, T> dice, Func<PassiveAbilityData, T> passive,
            Func<ActiveAbilityData, T> active)
        {
            var cache = _DataManager?.ActiveAbilityCache;
            // When there is no DataManager or no entry for Id, this returns default, so string
            // lookups give null and ConstructUpgradeDesc returns an empty string.
            return cache != null && cache.TryGetValue(Id, out ActiveAbilityData data) ? active(data) : default;
        }

        public abstract void Cast(RoleEntity receiver);

        protected abstract void CheckCanActivate(bool forceCheck = false);

        protected void NotifyCanActivateEvent()
        {
            // The ability is passed both as sender and as event argument.
            CanActivateEventListener?.Invoke(this, this);
        }

        protected void NotifyUsageEvent()
        {
            UsageEventListener?.Invoke(this, this);
        }

        #region 描述

        protected string ConstructDescription(params object[] args)
        {
            return ConstructDesc(args);
        }

        /// <summary>
        /// 升级说明: 数据里的升级描述, 以 values 填入; flags 为真的值加粗
        /// </summary>
        protected string ConstructUpgradeDesc(bool[] flags, params object[] values)
        {
            // Only the active selector is ever used here, so the other two just return null.
            string format = GetData(data => null, data => null, data => (string)data.UpgradeDesc);
            if (string.IsNullOrEmpty(format))
            {
                return string.Empty;
            }
            // Example: flags {true} with values (3, 5) gives "<b>3</b>" and 5. Values beyond the
            // flags array stay plain.
            object[] texts = values.Select((value, i) => i < flags.Length && flags[i] ? (object)$"<b>{value}</b>" : value).ToArray();
            return string.Format(format, texts);
        }

        protected string ConstructUpgradeDesc(bool flag, params object[] values)
        {
            // A single flag can bold only the first value.
            return ConstructUpgradeDesc(new[] { flag }, values);
        }

        /// <summary>
        /// "旧值→新值"
        /// </summary>
        protected string GetCompareValue(object newVal, object oldVal)
        {
            // The new value comes first in the parameters but last in the text: GetCompareValue(5,
            // 3) gives "3→5".
            return $"{oldVal}→{newVal}";
        }

        #endregion

        #region 由角色调用

        public void EnterBattle(RoleEntity owner)
        {
            // The owner is stored before OnBattleStart, so the hook can already use Owner and
            // Enemy.
            _owner = owner;
            _inBattle = true;
            OnBattleStart();
            // The check is forced after the hook so the button reflects the new battle state.
            CheckCanActivate(true);
        }

        public void LeaveBattle()
        {
            // OnBattleEnd runs while _inBattle is still true. Only after that is the flag cleared,
            // so the following check sees CanUse as false.
            OnBattleEnd();
            _inBattle = false;
            CheckCanActivate(true);
        }

        public IEnumerator TurnStart()
        {
            // Waits for the subclass's turn-start coroutine before rechecking and notifying the
            // button.
            yield return OnTurnStart();
            CheckCanActivate(true);
            NotifyUsageEvent();
        }

        public void TurnEnd()
        {
            OnTurnEnd();
            CheckCanActivate(true);
            NotifyUsageEvent();
        }

        public IEnumerator RoundEndClear()
        {
            // Unlike the turn hooks, this neither rechecks activation nor notifies.
            yield return OnRoundEndClear();
        }

        public void PlayCard(DiceEntity diceEntity)
        {
            BeforePlayCard(diceEntity);
        }

        #endregion

        #region 时机

        protected virtual void OnBattleStart()
        {
        }

        public virtual void OnBattleEnd()
        {
        }

        protected virtual IEnumerator OnTurnStart()
        {
            yield break;
        }

        protected virtual void OnTurnEnd()
        {
        }

        /// <summary>
        /// OnRoundStart and OnRoundEnd are public and have no wrapper here that rechecks activation
        /// afterward.
        /// </summary>
        public virtual void OnRoundStart(int round)
        {
        }

        public virtual IEnumerator OnRoundEnd()
        {
            yield break;
        }

        protected virtual IEnumerator OnRoundEndClear()
        {
            yield break;
        }

        protected virtual void BeforePlayCard(DiceEntity diceEntity)
        {
        }

        protected virtual IEnumerator CastCoroutine()
        {
            yield break;
        }

        #endregion
    }
}
