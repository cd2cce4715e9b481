/*
 * Declares an asset listing SwitchInfo records, and the record itself, whose fields start at fixed
 * defaults for new entries.
 */
using System;
using System.Collections.Generic;
using I2.Loc;
using UnityEngine;
using RensaNix.CatRun.Attributes;
using RensaNix.CatRun.Map;

namespace RensaNix.CatRun.Data.Story
{
    [CreateAssetMenu(menuName = "DataBase/SwitchInfo")]
    public class SwitchInfoList : ScriptableObjectP
    {
        public List<SwitchInfo> Datas;
        /// <summary>
        /// Orders entries by ascending index.
        /// </summary>
        private int SortByItemDataId(SwitchInfo item1, SwitchInfo item2)
        {
            return item1.index.CompareTo(item2.index);
        }
    }

    [Serializable]
    public class SwitchInfo
    {
        /// <summary>
        /// Defaults: index is 0, eventIndex and putIndex are -1, and detail and cellCount are null
        /// in code.
        /// </summary>
        public int index = 0;
        [ShowLocalization]
        public LocalizedString[] detail = null;
        public int eventIndex = -1;
        public int[] cellCount = null;
        public int putIndex = -1;
    }
}
