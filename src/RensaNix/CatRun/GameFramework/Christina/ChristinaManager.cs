/*
 * Holds the player's role for a run. LoadArchive rebuilds it from archived data through
 * PlayerRole.Load, sets the class model on the player UI, optionally fills the equip bar, applies
 * endless-mode faith modifiers and restores current HP. It then hooks the Hp attribute so every
 * change raises the player's OnUpdateHp. CreatePlayer instead assembles a role from the inspector
 * RoleData, with its passive, active and dice abilities and its rewards. The escape methods check
 * for and consume one pack item with EscapeItemId. Player and PlayerRole read _playerRole, so they
 * need a role to have been loaded or created first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sirenix.OdinInspector;
using UnityEngine;
using RensaNix.CatRun.Ability;
using RensaNix.CatRun.Ability.Active;
using RensaNix.CatRun.Battle;
using RensaNix.CatRun.Data;
using RensaNix.CatRun.Data.Base;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Map;
using RensaNix.CatRun.Map.Battle.Item;
using RensaNix.CatRun.Role;
using Random = UnityEngine.Random;

namespace RensaNix.CatRun.GameFramework.Christina
{
    public class ChristinaManager : GameManagerComponent
    {
        /// <summary>
        /// Pack item id that IfAbleToEscape requires and UseEscapeItem removes, one at a time.
        /// </summary>
        private const int EscapeItemId = 11;

        #region 角色
        
        #region 角色数据

        /// <summary>
        /// Inspector-authored role used by CreatePlayer; LoadEquipment also reads its equipment
        /// list, so even a role loaded from an archive takes preloaded equipment from here.
        /// </summary>
        [FoldoutGroup("Player Data")]
        [SerializeField]
        [HideInPlayMode]
        private RoleData _roleData;

        private PlayerRole _playerRole;

        /// <summary>
        /// Adopts the loaded role and fills the equip bar only when
        /// BattleManager.IsPreloadEquipment is set.
        /// </summary>
        private void LoadArchiveRoleData(PlayerRole data)
        {
            _playerRole = data;

            var battleManager = GameManagerEntry.GetManager<BattleManager>();
            if (battleManager.IsPreloadEquipment)
            {
                LoadEquipment();
            }
        }

        private void LoadEquipment()
        {
            var equipBarManager = GameManagerEntry.GetManager<EquipBarUIManager>();
            // Bounded by both the equipment list and the bar's slot count: with 5 equipments and 3
            // slots, only indices 0 to 2 are loaded and the rest are ignored.
            for (int i = 0; i < _roleData.Equipments.Count && i < equipBarManager.NumOfItems; ++i)
            {
                equipBarManager.LoadEquip(i, _roleData.Equipments[i]);
            }
        }

        #endregion

        /// <summary>
        /// Raised by UseEscapeItem with the escape item id as its argument.
        /// </summary>
        public event Action<int> OnUseAvoidBattle;

        public RoleState Player => _playerRole.RoleState;
        public PlayerRole PlayerRole => _playerRole;

        /// <summary>
        /// Boss nodes always refuse escape; elsewhere the result depends only on holding at least
        /// one escape item.
        /// </summary>
        public bool IfAbleToEscape()
        {
            if (BoardManager.GetCurrentNode().bBoss)
                return false;

            return GameManagerEntry.GetManager<PackListUIManager>().HasItems(EscapeItemId, 1);
        }

        public bool UseEscapeItem()
        {
            bool used = GameManagerEntry.GetManager<PackListUIManager>().CleanItems(EscapeItemId, 1);
            OnUseAvoidBattle?.Invoke(EscapeItemId);
            return used;
        }

        public void LoadArchive(ArchiveRoleData data)
        {
            BattleManager battleManager = GameManagerEntry.GetManager<BattleManager>();

            bool isTestRole = true;

            var classId = data.Class;
            var dataManager = GameManagerEntry.GetManager<DataManager>();
            // The class model comes from the archive's class id and is set on the player UI before
            // either branch builds the role.
            var classData = dataManager.ClassCache[classId];
            GameDef.Get.PlayerUI.SetPlayerMesh(classData.Model);

            if (false == isTestRole && battleManager.IsLoadCustomRole)
            {
                //如果是编辑器测试用，把RoleState注入进去
                CreatePlayer();
                _playerRole.RoleState.ResetState();
            }
            else
            {
                LoadArchiveRoleData(PlayerRole.Load(data));
                // Cleared before ApplyFaith so the new role gets fresh modifiers attached to its
                // own attributes, rather than value updates to modifiers held by a previous role.
                _faith.Clear();
                ApplyFaith();
                //角色当前生命
                _playerRole.RoleState.InitState(data.CurrentHp);
            }

            // Every later Hp change reaches UpdateHp, which re-raises the player's OnUpdateHp; the
            // direct invoke below covers the initial value.
            _playerRole.RoleState.GetAttribute(AttributeName.Hp).AddListener(UpdateHp, true);
            GameDef.Get.Player.OnUpdateHp?.Invoke();
        }

        /// <summary>The role's faith modifiers, one for each ability (EndlessUp), made by ApplyFaith.</summary>
        private readonly List<AttributeModifier> _faith = new List<AttributeModifier>();

        /// <summary>
        /// Endless mode: the role gets what its faith levels give, each ability to the attribute
        /// of the same index (HP, attack, armor, crit); a raised level updates its modifier.
        /// </summary>
        public void ApplyFaith()
        {
            // Outside endless mode nothing is added or changed, so existing modifiers keep their
            // last values.
            if (!LoadSave.LoadSave.Instance.IfEndlessMode()) return;
            int[] levels = LoadSave.LoadSave.Instance.Unlock.EndlessUpNewIns.AbiLevel;
            for (int i = 0; i < levels.Length; i++)
            {
                float gain = GameDef.Get.EndlessParamIns.Gain((EndlessUp)i, levels[i]);
                // The first call for a role adds one modifier per level entry, and later calls
                // only reset values. For example, levels {2,0,1,3} on an empty list add four
                // modifiers; raising level 0 to 3 and calling again just sets _faith[0] to the new
                // gain.
                if (i < _faith.Count)
                {
                    _faith[i].SetValue(gain);
                    continue;
                }
                _faith.Add(new AttributeModifier(gain));
                // Registered under ModifierType.Equipment on the attribute whose index equals the
                // ability index.
                Player.GetAttribute((AttributeName)i).AddModifier(ModifierType.Equipment, _faith[i]);
            }
        }

        /// <summary>
        /// Attribute listener signature; both arguments are ignored and only the player's HP event
        /// is raised.
        /// </summary>
        void UpdateHp(object sender, AttributeChangeEventArgs args)
        {
            GameDef.Get.Player.OnUpdateHp?.Invoke();
        }
        

        /// <summary>
        /// 生命恢复 到满
        /// </summary>
        public void RecoverMaxHp()
        {
            _playerRole.RoleState.ResetState();
            
        }

        /// <summary>
        /// 当前生命恢复 到存档至上限
        /// </summary>
        public void RecoverCurrentHp(ArchiveRoleData data)
        {
            _playerRole.RoleState.InitState(data.CurrentHp);
        }
        
        /// <summary>
        /// 根据roleData创建游戏里的人物
        /// </summary>
        private void CreatePlayer()
        {
            // Base stats come straight from the inspector RoleData, and the class image is looked
            // up below by its ClassId.
            var roleState = new RoleState(_roleData.Name, _roleData.BaseHp, _roleData.BaseAttack, _roleData.Crit, _roleData.InitArmor, _roleData.CritMultiple, _roleData.DefenseDamageTaken);

            _playerRole = new PlayerRole(roleState);
            _playerRole.ClassId = _roleData.ClassId;

            var dataManager = GameManagerEntry.GetManager<DataManager>();
            var classData = dataManager.ClassCache[_roleData.ClassId];
            roleState.Image = classData.Image;
            roleState.SetCardPoint(
                _roleData.CardPointDatas.Select(data => data.ToPointAmountValue()).ToList()
            );

            var abilityManager = GameManagerEntry.GetManager<AbilityManager>();
            //被动技能
            foreach (var passiveAbility in _roleData.PassiveAbilities)
            {
                var passiveAbilityValueData =
                    new PassiveAbilityValueData()
                    {
                        Id = passiveAbility.Id,
                        Parameters = passiveAbility.Parameters
                    };

                var ability = Ability.Passive.BasePassiveAbility.Create(passiveAbilityValueData, passiveAbilityValueData.Parameters,
                    Ability.Passive.BasePassiveAbility.PassiveAbilityAttachType.Attach);
                ability.IsEffective = true;

                _playerRole.RoleState.InstallPassiveAbility(ability);
            }

            //主动技能
            for (int i = 0; i < _roleData.ActiveAbilities.Count; i++)
            {
                // Active abilities are built by AbilityManager from the configured type, then
                // given their levels and parameters and installed in list order.
                var ability = abilityManager.CreateActiveAbility(_roleData.ActiveAbilities[i].Type);
                ability.CurrentLevel = _roleData.ActiveAbilities[i].CurrentLevel;
                ability.MaxLevel = _roleData.ActiveAbilities[i].MaxLevel;
                ability.ParseParameters(_roleData.ActiveAbilities[i].Parameters);

                _playerRole.RoleState.InstallActiveAbility(ability);
            }

            //骰子Buff
            foreach (var diceAbility in _roleData.DiceAbilities)
            {
                var ability = Dice.DiceAbility.Create(Dice.DiceAbility.AttachType.Equip, diceAbility.Id, diceAbility.Parameters, diceAbility.Num);
                roleState.AddDiceAbility(ability);
            }

            //道具
            foreach (var rewardId in _roleData.Rewards)
            {
                // Reward ids are resolved through RewardDataCache and converted to entities before
                // being added to the role.
                var rewardData = dataManager.RewardDataCache[rewardId];
                RewardEntity entity = RewardEntity.ToEntity(rewardData);
                roleState.AddReward(entity, true);
            }

            //是否预加载装备
            var battleManager = GameManagerEntry.GetManager<BattleManager>();
            if (battleManager.IsPreloadEquipment)
            {
                LoadEquipment();
            }
        }
        #endregion
    }
}
