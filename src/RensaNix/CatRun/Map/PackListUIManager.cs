using System.Collections.Generic;
using System.Linq;
using RensaNix.CatRun.Data.Item;
using RensaNix.CatRun.Data;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.GameFramework.LoadSave;
using RensaNix.CatRun.GameFramework.Template;

namespace RensaNix.CatRun.Map
{
    /// <summary>
    /// The pack: its cells (AllDrags, set in the scene), one item each; battle items go in the
    /// battle cells. The save keeps what the cells hold.
    /// </summary>
    public class PackListUIManager : GameManagerComponent
    {
        public List<DragItem> AllDrags = new List<DragItem>();

        private void Start()
        {
            AllDrags.ForEach(d => d.Changed += () =>
                SingletonBehaviour<LoadSave>.Instance.MapArchive.Items = AllDrags.Select(c => c.Info.ItemInfo?.Id ?? 0).ToList());
        }

        /// <summary>Puts back the items that the save kept in each cell.</summary>
        public void LoadCells(List<int> itemIds)
        {
            var items = GameManagerEntry.GetManager<DataManager>().ItemCache;
            for (int i = 0; i < itemIds.Count && i < AllDrags.Count; i++)
            {
                if (itemIds[i] != 0) AllDrags[i].SetItem(items[itemIds[i]]);
            }
        }

        public List<DragItem> GetAllBattleItems()
        {
            return AllDrags.Where(d => d.IsBattle).ToList();
        }

        public bool HasItems(int id, int count)
        {
            return AllDrags.Count(d => d.Info.ItemInfo?.Id == id) >= count;
        }

        /// <summary>Takes count items of that id out of the pack, or none when it holds fewer.</summary>
        public bool CleanItems(int id, int count)
        {
            if (!HasItems(id, count)) return false;
            foreach (DragItem cell in AllDrags.Where(d => d.Info.ItemInfo?.Id == id).Take(count).ToList())
            {
                cell.CleanInfo();
            }
            return true;
        }

        public void CleanAllCells()
        {
            AllDrags.ForEach(d => d.CleanInfo());
        }

        public bool IfFull()
        {
            return FirstEmpty(false) == null;
        }

        public bool IfFullBattle()
        {
            return FirstEmpty(true) == null;
        }

        /// <summary>Puts an item in the first free cell of its kind; false when there is none.</summary>
        public bool AddItem(ItemData item)
        {
            DragItem cell = FirstEmpty(item.IsBattle);
            cell?.SetItem(item);
            return cell != null;
        }

        /// <summary>A move lost an item (curse 5): the last filled cell is emptied.</summary>
        public void DropLastItem()
        {
            AllDrags.LastOrDefault(d => !d.Info.IsEmpty)?.CleanInfo();
        }

        private DragItem FirstEmpty(bool battle)
        {
            return AllDrags.FirstOrDefault(d => d.IsBattle == battle && d.Info.IsEmpty);
        }
    }
}
