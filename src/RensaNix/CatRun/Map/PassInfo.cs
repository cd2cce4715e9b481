using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using UnityEngine;
using RensaNix.CatRun.Data;
using RensaNix.CatRun.GameFramework.LoadSave;
using RensaNix.CatRun.Item.Equipment;

namespace RensaNix.CatRun.Map
{
    /// <summary>A clear record (LoadSave's Unlock.PassInfoList): who passed, in which mode, how fast, with what.</summary>
    [Serializable]
    public class PassInfo
    {
        public int Mode;
        public int HardLevel;
        /// <summary>Seconds played.</summary>
        public int Time;
        public string Username;
        public ArchiveRoleData PlayerInfo;
        public List<ArchiveEquipmentData> Equips = new List<ArchiveEquipmentData>();

        /// <summary>The record of the run just passed: a copy of the saved role and the worn equipment.</summary>
        public static PassInfo Of(LoadSave save, IEnumerable<EquipmentEntity> equips)
        {
            return new PassInfo
            {
                Mode = save.Unlock.Cmode,
                HardLevel = save.Unlock.HardLevel,
                Time = save.UpdateAllSeconds(false),
                Username = PlayerPrefs.GetString("UserName"),
                PlayerInfo = JsonConvert.DeserializeObject<ArchiveRoleData>(JsonConvert.SerializeObject(save.PlayerInfo)),
                Equips = equips.Select(e => e.ToArchive()).ToList()
            };
        }
    }
}
