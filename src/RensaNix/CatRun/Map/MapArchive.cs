using System;
using RensaNix.CatRun.Data;

namespace RensaNix.CatRun.Map
{
    /// <summary>
    /// The run on the map as the save keeps it (LoadSave.MapArchive): the level, coins, food and
    /// the chosen curses. Player writes into it as the run changes.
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
        public CurseSave Curses;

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
