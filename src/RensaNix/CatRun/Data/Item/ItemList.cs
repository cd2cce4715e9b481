/*
 * Asset holding a list of ItemData, created from the DataBase/ItemList menu.
 */
using System.Collections.Generic;
using UnityEngine;
using RensaNix.CatRun.Map;

namespace RensaNix.CatRun.Data.Item
{
    [CreateAssetMenu(menuName = "DataBase/ItemList")]
    public class ItemList : ScriptableObjectP
    {
        //装备
        public List<ItemData> Datas;

        /// <summary>
        /// Comparison delegate that orders items by ascending Id.
        /// </summary>
        private int SortByItemDataId(ItemData item1, ItemData item2)
        {
            return item1.Id.CompareTo(item2.Id);
        }
    }
}
