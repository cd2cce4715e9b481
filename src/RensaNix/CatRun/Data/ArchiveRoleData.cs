/*
 * Holds a player's saved run state as a JSON record and rebuilds a live PlayerRole from it.
 * ToPlayerRole looks up the class by Class in DataManager and builds a RoleState from the stored
 * base stats. It then restores card points, rewards, dice abilities, passive abilities and active
 * abilities onto that role, in that order. The nested Archive classes are the saved shapes of
 * rewards and abilities; active abilities keep only an id and levels, and their parameters are
 * read back from the class data.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using UnityEngine;
using RensaNix.CatRun.Ability;
using RensaNix.CatRun.Ability.Active;
using RensaNix.CatRun.Ability.Passive;
using RensaNix.CatRun.Battle;
using RensaNix.CatRun.Data.Base;
using RensaNix.CatRun.Data.Class;
using RensaNix.CatRun.Dice;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Map.Battle.Item;
using RensaNix.CatRun.Role;
using PassiveAbilityValueData = RensaNix.CatRun.Data.Base.PassiveAbilityValueData;

namespace RensaNix.CatRun.Data
{
    /// <summary>
    /// 玩家存档数据
    /// </summary>
    [JsonObject]
    public class ArchiveRoleData
    {
        //玩家选择的职业
        public int Class;

        //当前血量
        public int CurrentHp;

        //基础血量
        public int BaseHp;

        //基础攻击力
        public int BaseAttack;

        //暴击率
        public float Crit;

        //初始护甲
        public int InitArmor;

        //暴击倍率
        public float CritMultiple;

        //防御减伤比例
        public float DefenseDamageTaken;

        //牌点
        public List<CardPointData> CardPointDatas;

        //骰子能力
        public List<DiceAbilityValueData> DiceAbilities;

        //被动能力
        public List<ArchivePassiveAbility> PassiveAbilities;

        //主动能力
        public List<ArchiveActiveAbility> ActiveAbilities;

        //奖励
        public List<ArchiveReward> Rewards;

        #region method

        /// <summary>
        /// The class lookup runs first because its name, image and configured active abilities are
        /// all used further down.
        /// </summary>
        public PlayerRole ToPlayerRole()
        {
            var dataManager = GameManagerEntry.GetManager<DataManager>();
            var classData = dataManager.ClassCache[Class];
            var role = new RoleState(classData.Name, BaseHp, BaseAttack, Crit, InitArmor,
                CritMultiple, DefenseDamageTaken);

            var player = new PlayerRole(role);
            player.ClassId = Class;

            role.Image = classData.Image;

            // Each saved card point is converted with ToPointAmountValue, and the whole list is
            // set on the role in one call.
            role.SetCardPoint(CardPointDatas.Select(data => data.ToPointAmountValue()).ToList());

            // Rewards, dice, passive and active lists may each be null in a save and are then
            // skipped.
            if (Rewards != null)
            {
                foreach (var item in Rewards)
                {
                    var reward = RewardEntity.ToEntity(item);
                    role.AddReward(reward, false);
                }
            }

            var abilityManager = GameManagerEntry.GetManager<AbilityManager>();
            if (DiceAbilities != null)
            {
                foreach (var item in DiceAbilities)
                {
                    // Dice abilities are recreated with the Equip attach type, using their saved
                    // id, parameters and attach count.
                    var dice = DiceAbility.Create(DiceAbility.AttachType.Equip, item.Id, item.Parameters, item.AttachNum);
                    role.AddDiceAbility(dice);
                }
            }

            if (PassiveAbilities != null)
            {
                foreach (var item in PassiveAbilities)
                {
                    // Passive abilities keep their saved parameters and are rebuilt through a
                    // PassiveAbilityValueData with the Attach type.
                    var data = new PassiveAbilityValueData {Id = item.Id, Parameters = item.Parameters};
                    var passiveAbility = BasePassiveAbility.Create(data, data.Parameters,
                        BasePassiveAbility.PassiveAbilityAttachType.Attach);
                    role.InstallPassiveAbility(passiveAbility);
                }
            }

            if (ActiveAbilities != null)
            {
                for (var i = 0; i < ActiveAbilities.Count; i++)
                {
                    var item = ActiveAbilities[i];
                    var activeAbility = abilityManager.CreateActiveAbility((ActiveAbilityType)item.Id);
                    activeAbility.MaxLevel = item.MaxLevel;
                    activeAbility.CurrentLevel = item.CurrentLevel;

                    // The check only logs. The parameters below always come from the class's
                    // configured entry with the matching id, not from the save.
                    if (classData.ActiveAbilities.All(ability => ability.Id != activeAbility.Id))
                    {
                        Debug.LogError($"class {classData.Id} don't contain Active Id{activeAbility.Id}");
                    }
                    var abilityData = classData.ActiveAbilities.First(ability => ability.Id == item.Id);
                    activeAbility.ParseParameters(abilityData.Parameters);
                    role.InstallActiveAbility(activeAbility);
                }
            }

            return player;
        }


        [JsonObject]
        public class ArchiveReward
        {
            public int Id;

            public List<int> Seeds;

            /// <summary>
            /// Counts the entries in Seeds; for example, Seeds [4,9] gives 2.
            /// </summary>
            public int MergeTime => Seeds.Count;
        }

        [JsonObject]
        public class ArchiveActiveAbility
        {
            public int Id;

            public int MaxLevel;

            /// <summary>
            /// When the JSON omits this field, it keeps the initializer value of 1.
            /// </summary>
            public int CurrentLevel = 1;
        }

        [JsonObject]
        public class ArchivePassiveAbility
        {
            public int Id;

            public float[] Parameters;
        }

        #endregion
    }
}
