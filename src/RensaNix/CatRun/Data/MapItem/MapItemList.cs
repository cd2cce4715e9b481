/*
 * Declares an asset listing MapItemData entries, and the serializable MapItemData itself. Each
 * entry holds a name, a duration, a list of ints and a list of localized descriptions.
 */
using System;
using System.Collections.Generic;
using I2.Loc;
using Sirenix.OdinInspector;
using UnityEngine;
using RensaNix.CatRun.Attributes;
using RensaNix.CatRun.Map;

namespace RensaNix.CatRun.Data.MapItem
{
    [CreateAssetMenu(menuName = "DataBase/MapItem")]
    public class MapItemList : ScriptableObjectP
    {
        public List<MapItemData> Datas;

        /// <summary>
        /// Orders entries by name with string.CompareTo, which is culture-sensitive and throws if
        /// item1.name is null.
        /// </summary>
        private int SortByItemDataId(MapItemData item1, MapItemData item2)
        {
            return item1.name.CompareTo(item2.name);
        }
    }

    [Serializable]
    public class MapItemData
    {
        public string name;
        public float duration;
        public List<int> itemList;
        [ShowLocalization]
        public List<LocalizedString> desc;
    }
}
