using System;
using UnityEngine;
using RensaNix.CatRun.Data;
using RensaNix.CatRun.Data.Equip;
using RensaNix.CatRun.GameFramework.Base;

namespace RensaNix.CatRun.Item.Equipment
{
    /// <summary>A piece of equipment the player holds or may get, made from its EquipmentData.</summary>
    public class EquipmentEntity
    {
        public EquipmentEntity(EquipmentData data)
        {
            Data = data;
        }

        public EquipmentData Data { get; }

        public int Id => Data.Id;
        public string Name => Data.Name;
        public Sprite Icon => Data.Icon;
        public int Price => Data.Price;
        public int Hp => Data.Hp;
        public int Attack => Data.Attack;
        public int InitArmor => Data.InitArmor;
        public float Crit => Data.Crit;
        public bool Legend => Data.Legend;

        public static EquipmentEntity Create(int id)
        {
            return new EquipmentEntity(GameManagerEntry.GetManager<DataManager>().EquipmentCache[id]);
        }

        public ArchiveEquipmentData ToArchive()
        {
            return new ArchiveEquipmentData { Id = Id };
        }
    }

    /// <summary>Equipment as a save keeps it (in a pass record): its id.</summary>
    [Serializable]
    public class ArchiveEquipmentData
    {
        public int Id;

        /// <summary>The equipment's data, whose stats the pass record adds up.</summary>
        public EquipmentData ToGenerateEquipment()
        {
            return GameManagerEntry.GetManager<DataManager>().EquipmentCache[Id];
        }

        public EquipmentEntity CastToEquipmentEntity()
        {
            return new EquipmentEntity(ToGenerateEquipment());
        }
    }
}
