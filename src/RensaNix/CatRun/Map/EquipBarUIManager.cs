using System.Collections.Generic;
using System.Linq;
using RensaNix.CatRun.Data;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.GameFramework.LoadSave;
using RensaNix.CatRun.GameFramework.Template;
using RensaNix.CatRun.Item.Equipment;

namespace RensaNix.CatRun.Map
{
    /// <summary>
    /// The equipment bar: its cells (DragItems, set in the scene), the active ones and the passive
    /// ones; equipment takes the first free cell of its kind. The save keeps what the cells hold.
    /// </summary>
    public class EquipBarUIManager : GameManagerComponent
    {
        public List<DragItem> DragItems = new List<DragItem>();

        public int NumOfItems => DragItems.Count;

        public List<EquipmentEntity> Equips => DragItems.Where(d => d.Info.EquipInfo != null).Select(d => d.Info.EquipInfo).ToList();

        private void Start()
        {
            DragItems.ForEach(d => d.Changed += () =>
                SingletonBehaviour<LoadSave>.Instance.MapArchive.Equipments = DragItems.Select(c => c.Info.EquipInfo?.Id ?? 0).ToList());
        }

        /// <summary>Wears again the equipment that the save kept in each cell.</summary>
        public void LoadCells(List<int> equipIds)
        {
            for (int i = 0; i < equipIds.Count && i < DragItems.Count; i++)
            {
                if (equipIds[i] != 0) LoadEquip(i, equipIds[i]);
            }
        }

        public void LoadEquip(int slot, int equipId)
        {
            DragItems[slot].SetEquip(EquipmentEntity.Create(equipId));
        }

        public void CleanAllCells()
        {
            DragItems.ForEach(d => d.CleanInfo());
        }

        public DragItem GetFirstEquipNullItem(bool isPassive)
        {
            return DragItems.FirstOrDefault(d => d.IsPassive == isPassive && d.Info.IsEmpty);
        }

        public DragItem EquipExist(int equipId)
        {
            return DragItems.FirstOrDefault(d => d.Info.EquipInfo?.Id == equipId);
        }

        /// <summary>Equips what the player got in a free cell of its kind, and records it; false when none is free.</summary>
        public bool AddEquip(EquipmentEntity equip)
        {
            DragItem cell = GetFirstEquipNullItem(GameManagerEntry.GetManager<DataManager>().IsPassiveEquip(equip.Id));
            if (cell == null) return false;
            cell.SetEquip(equip);
            GameDef.Get.Player.RecordEquip(equip);
            return true;
        }

        /// <summary>A move lost an equipment (curse 7): the last filled cell is emptied.</summary>
        public void DropLastEquip()
        {
            DragItems.LastOrDefault(d => !d.Info.IsEmpty)?.CleanInfo();
        }
    }
}
