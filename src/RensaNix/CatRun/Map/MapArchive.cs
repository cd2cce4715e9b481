using System;
using System.Collections.Generic;
using RensaNix.CatRun.Data;

namespace RensaNix.CatRun.Map
{
    /// <summary>
    /// The run on the map as the save keeps it (LoadSave.MapArchive): the level, coins, food and
    /// what the equipment bar's and the pack's cells hold (ids, 0 for empty). Player and the bars
    /// write into it as the run changes.
    /// </summary>
    [Serializable]
    public class MapArchive
    {
        public const int StartMoney = 10;
        public const int StartStarve = 10;

        public int Level;
        public int Money = StartMoney;
        public int Starve = StartStarve;
        public int MaxStarve = StartStarve;
        public List<int> Equipments = new List<int>();
        public List<int> Items = new List<int>();

        /// <summary>After a death the run starts over: the first level, full HP and food, the start coins.</summary>
        public void StartOver(ArchiveRoleData role)
        {
            Level = 0;
            Money = StartMoney;
            Starve = MaxStarve = StartStarve;
            role.CurrentHp = role.BaseHp;
        }
    }
}
