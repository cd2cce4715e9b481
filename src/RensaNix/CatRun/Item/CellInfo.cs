using UnityEngine;
using RensaNix.CatRun.Data.Item;
using RensaNix.CatRun.Item.Equipment;

namespace RensaNix.CatRun.Item
{
    /// <summary>What a cell of the pack or the equipment bar holds: an item, or equipment, or nothing.</summary>
    public class CellInfo
    {
        public ItemData ItemInfo;
        public EquipmentEntity EquipInfo;

        public bool IsEmpty => ItemInfo == null && EquipInfo == null;

        public Sprite Image => ItemInfo != null ? ItemInfo.Image : EquipInfo?.Icon;

        public string Name => ItemInfo != null ? (string)ItemInfo.Name : EquipInfo?.Name;

        /// <summary>The coins the thing fetches when sold: half its price.</summary>
        public int SellPrice => (ItemInfo != null ? ItemInfo.Money : EquipInfo?.Price ?? 0) / 2;

        public void Clean()
        {
            ItemInfo = null;
            EquipInfo = null;
        }
    }
}
