/*
 * Holds a playable class's serialized stats and ability lists, and builds from them the starting
 * role record with one chosen active ability.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using RensaNix.CatRun.Data.Base;

namespace RensaNix.CatRun.Data.Class
{
    /// <summary>
    /// 职业: 初始属性, 牌点, 初始骰子与被动能力, 以及开局时可选的主动能力 (选其一)
    /// </summary>
    [Serializable]
    public class ClassData
    {
        public int Id;
        public string Name;
        public Texture2D Image;
        public UnityEngine.Object Model;

        public int BaseHp;
        public int BaseAttack;
        public float Crit;
        public int InitArmor;
        public float CritMultiple;
        public float DefenseDamageTaken;

        public List<CardPointData> CardPointDatas;
        public List<DiceAbilityValueData> DiceAbilities;
        public List<PassiveAbilityValueData> PassiveAbilities;
        public List<ClassActiveAbility> ActiveAbilities;

        /// <summary>
        /// 新游戏的存档角色: 满血, 职业的属性与能力, 只带第 abilityIndex 个主动能力
        /// </summary>
        public ArchiveRoleData ToArchiveRoleData(int abilityIndex)
        {
            // An abilityIndex outside ActiveAbilities throws ArgumentOutOfRangeException.
            var ability = ActiveAbilities[abilityIndex];
            // Card points and ability entries are new objects, so editing the record leaves the
            // class asset alone, but each Parameters array is the same array reference, not a
            // copy. CurrentHp equals BaseHp.
            return new ArchiveRoleData
            {
                Class = Id,
                CurrentHp = BaseHp,
                BaseHp = BaseHp,
                BaseAttack = BaseAttack,
                Crit = Crit,
                InitArmor = InitArmor,
                CritMultiple = CritMultiple,
                DefenseDamageTaken = DefenseDamageTaken,
                CardPointDatas = CardPointDatas.Select(c => new CardPointData {Point = c.Point, Amount = c.Amount}).ToList(),
                DiceAbilities = DiceAbilities.Select(d => new DiceAbilityValueData
                    {Id = d.Id, Parameters = d.Parameters, AttachNum = d.AttachNum}).ToList(),
                PassiveAbilities = PassiveAbilities.Select(p => new ArchiveRoleData.ArchivePassiveAbility
                    {Id = p.Id, Parameters = p.Parameters}).ToList(),
                ActiveAbilities = new List<ArchiveRoleData.ArchiveActiveAbility>
                {
                    new ArchiveRoleData.ArchiveActiveAbility
                        {Id = ability.Id, MaxLevel = ability.MaxLevel, CurrentLevel = ability.StartLevel}
                },
                Rewards = new List<ArchiveRoleData.ArchiveReward>()
            };
        }
    }

    /// <summary>
    /// 职业可选的主动能力; Id 即 ActiveAbilityType 的值
    /// </summary>
    [Serializable]
    public class ClassActiveAbility
    {
        public int Id;
        /// <summary>
        /// Defaults to 1, and the new role's chosen ability starts at this level.
        /// </summary>
        public int StartLevel = 1;
        public int MaxLevel;
        public float[] Parameters;
    }
}
