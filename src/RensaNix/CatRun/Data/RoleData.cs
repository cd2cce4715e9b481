/*
 * Serializable test role: base stats, card points, passive, active and dice abilities, reward ids
 * and preloaded equipment ids. Two nested records hold the active and dice abilities in the form
 * the role keeps them.
 */
using System;
using System.Collections.Generic;
using RensaNix.CatRun.Ability;
using RensaNix.CatRun.Data.Base;

namespace RensaNix.CatRun.Data
{
    /// <summary>
    /// 编辑器里测试用的角色 (ChristinaManager 的 "Player Data"): 属性, 牌点, 能力, 奖励和预装的装备 id
    /// </summary>
    [Serializable]
    public class RoleData
    {
        public int ClassId;
        public string Name;
        public int BaseHp;
        public int BaseAttack;
        public float Crit;
        public int InitArmor;
        public float CritMultiple;
        public float DefenseDamageTaken;
        public List<CardPointData> CardPointDatas;
        public List<PassiveAbilityValueData> PassiveAbilities;
        public List<RoleActiveAbility> ActiveAbilities;
        public List<RoleDiceAbility> DiceAbilities;
        public List<int> Rewards;
        public List<int> Equipments;

        [Serializable]
        public class RoleActiveAbility
        {
            public ActiveAbilityType Type;
            /// <summary>
            /// A new entry starts at level 1 rather than 0.
            /// </summary>
            public int CurrentLevel = 1;
            public int MaxLevel;
            public float[] Parameters;
        }

        [Serializable]
        public class RoleDiceAbility
        {
            /// <summary>
            /// Id, Parameters and Num line up with the id, parameters and attach count that
            /// DiceAbility.Create takes.
            /// </summary>
            public int Id;
            public float[] Parameters;
            public int Num;
        }
    }
}
