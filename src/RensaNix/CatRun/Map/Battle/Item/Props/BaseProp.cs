/*
 * Base of battle props: CreateProp instantiates a subclass and passes it the item's parameters,
 * which ParseParameters reads into fields. BindUI must come before any effect is cast, because
 * effects are rooted at the bound item slot. Use runs the subclass's UseCoroutine on the
 * BattlePropsManager component, since a prop is a plain object that cannot run coroutines. Owner
 * and Enemy are read from BattleManager on every access.
 */
using System.Collections;
using UnityEngine;
using RensaNix.CatRun.Ability;
using RensaNix.CatRun.Ability.Effects;
using RensaNix.CatRun.Battle;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.UI;

namespace RensaNix.CatRun.Map.Battle.Item.Props
{
    /// <summary>
    /// 战斗道具: 由 BattlePropsManager.CreateProp 按道具 Id 创建并传入参数, 绑定道具栏后 Use 使用.
    /// 使用者为玩家, 对手为当前敌人.
    /// </summary>
    public abstract class BaseProp
    {
        public abstract int Id { get; }

        /// <summary>
        /// 道具数据里的参数(ItemData.otherParam)
        /// </summary>
        protected float[] Parameters;

        private UIBattleInteractiveItem _ui;

        private BattleManager _BattleManager => GameManagerEntry.GetManager<BattleManager>();

        protected RoleEntity Owner => _BattleManager.PlayerEntity;

        protected RoleEntity Enemy => _BattleManager.EnemyEntity;

        public void SetParameters(float[] parameters)
        {
            Parameters = parameters;
            ParseParameters();
        }

        /// <summary>
        /// 从 Parameters 读出道具需要的数值
        /// </summary>
        public virtual void ParseParameters()
        {
        }

        protected void CheckParameters(int count)
        {
            // Only logs an error and returns; it does not stop the caller.
            if (Parameters == null || Parameters.Length < count)
            {
                Debug.LogError($"Prop {Id} needs {count} parameters");
            }
        }

        public void BindUI(UIBattleInteractiveItem ui)
        {
            _ui = ui;
        }

        public Coroutine Use()
        {
            Debug.Log("Use Prop:" + Id);
            // The returned Coroutine lets a caller yield until the prop's use has finished.
            return GameManagerEntry.GetManager<BattlePropsManager>().StartCoroutine(UseCoroutine());
        }

        protected abstract IEnumerator UseCoroutine();

        /// <summary>
        /// 放出特效: Self 目标为道具栏的这一格
        /// </summary>
        protected IEnumerator CastEffect(EffectMode mode, EffectTarget[] targets, string[] effectNames, float[] delays)
        {
            return BaseAbility.CastEffect(mode, targets, effectNames, delays, _ui.EffectRoot, Owner, Enemy);
        }
    }
}
