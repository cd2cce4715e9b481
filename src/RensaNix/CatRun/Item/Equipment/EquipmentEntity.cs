using System;
using System.Collections.Generic;
using UnityEngine;
using RensaNix.CatRun.Data;
using RensaNix.CatRun.Data.Equip;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Role;

namespace RensaNix.CatRun.Item.Equipment
{
    /// <summary>
    /// A piece of equipment the player holds or may get, made from its EquipmentData. Worn, it adds
    /// its HP, attack, armor and crit to the role as equipment modifiers.
    /// </summary>
    public class EquipmentEntity
    {
        private readonly EquipmentData _data;
        private readonly List<AttributeModifier> _modifiers = new List<AttributeModifier>();

        public EquipmentEntity(EquipmentData data)
        {
            _data = data;
        }

        public int Id => _data.Id;
        public string Name => _data.Name;
        public Sprite Icon => _data.Icon;
        public int Price => _data.Price;
        public int Hp => _data.Hp;
        public int Attack => _data.Attack;
        public int InitArmor => _data.InitArmor;
        public float Crit => _data.Crit;
        public bool Legend => _data.Legend;

        public void Install(RoleState role)
        {
            Add(role, AttributeName.Hp, Hp);
            Add(role, AttributeName.Attack, Attack);
            Add(role, AttributeName.Armor, InitArmor);
            Add(role, AttributeName.Crit, Crit);
        }

        public void Uninstall()
        {
            _modifiers.ForEach(modifier => modifier.Owner.RemoveModifier(ModifierType.Equipment, modifier));
            _modifiers.Clear();
        }

        private void Add(RoleState role, AttributeName name, float value)
        {
            if (value == 0) return;
            var modifier = new AttributeModifier(value);
            role.GetAttribute(name).AddModifier(ModifierType.Equipment, modifier);
            _modifiers.Add(modifier);
        }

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
