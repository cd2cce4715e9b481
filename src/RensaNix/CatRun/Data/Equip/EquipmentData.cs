/*
 * Serializable record of one piece of equipment: its price, flat stat bonuses and the ranges its
 * passive abilities draw from.
 */
using System;
using System.Collections.Generic;
using I2.Loc;
using UnityEngine;
using RensaNix.CatRun.Data.Base;

namespace RensaNix.CatRun.Data.Equip
{
    /// <summary>
    /// 装备: 价格, 附加属性; 带被动能力 (生成时随机取值) 的是被动装备; Legend 为传说装备
    /// </summary>
    [Serializable]
    public class EquipmentData
    {
        public int Id;
        public LocalizedString Name;
        public Sprite Icon;
        public int Price;
        public int Hp;
        public int Attack;
        public int InitArmor;
        /// <summary>
        /// Crit is a float, unlike the integer stats; installing the equipment adds each nonzero
        /// stat to the role as a modifier.
        /// </summary>
        public float Crit;
        public bool Legend;
        public List<PassiveAbilityRangeData> PassiveAbilities;
    }
}
