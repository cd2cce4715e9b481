/*
 * Configures one reward: its id, a TrueId shared by rewards that are counted together, the active
 * ability ids it suits, its sprite, and ranged buffs. The column widths set its layout in the
 * inspector table.
 */
using System;
using System.Collections.Generic;
using Sirenix.OdinInspector;
using UnityEngine;
using RensaNix.CatRun.Data.Base;

namespace RensaNix.CatRun.Data.Reward
{
    [Serializable]
    public class RewardData
    {
        [TableColumnWidth(150)] public int Id;

        [TableColumnWidth(100)] public int TrueId;

        [TableColumnWidth(200)] public List<int> ActiveAbilityFilter;

        [PreviewField(150, ObjectFieldAlignment.Center)]
        [TableColumnWidth(200)]
        public Sprite Image;

        [TableColumnWidth(350)] public List<BaseRangeData> Buffs;

        #region Override

        public override string ToString()
        {
            return Id.ToString();
        }

        #endregion

        #region method

        /// <summary>
        /// Checks only whether the given active ability id is in the filter list; RewardManager
        /// passes the player's first active ability.
        /// </summary>
        public bool IsSuitableClass(int activeAbilityId)
        {
            return ActiveAbilityFilter.Contains(activeAbilityId);
        }

        #endregion
    }
}
