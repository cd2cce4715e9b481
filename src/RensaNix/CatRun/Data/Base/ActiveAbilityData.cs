/*
 * Holds one active ability's definition as edited in the inspector (id, icon, name and localized
 * texts) and maps its numeric Id onto the ActiveAbilityType enum.
 */
using I2.Loc;
using System;
using UnityEngine;
using RensaNix.CatRun.Ability.Active;

namespace RensaNix.CatRun.Data.Base
{
    [Serializable]
    public class ActiveAbilityData
    {
        [Sirenix.OdinInspector.TableColumnWidthAttribute(50)]
        public int Id;
        [Sirenix.OdinInspector.PreviewField]
        [Sirenix.OdinInspector.TableColumnWidthAttribute(150)]
        public Sprite Icon;
        [Sirenix.OdinInspector.TableColumnWidthAttribute(100)]
        public string Name;
        [Sirenix.OdinInspector.PropertyOrder(2)]
        [RensaNix.CatRun.Attributes.ShowLocalization]
        public LocalizedString Description;
        [RensaNix.CatRun.Attributes.ShowLocalization]
        [Sirenix.OdinInspector.PropertyOrder(3)]
        public LocalizedString UpgradeDesc;
        /// <summary>
        /// Not serialized, so it is not saved with the data and stays null after loading until code
        /// assigns it.
        /// </summary>
        [NonSerialized]
        [HideInInspector]
        public float[] Parameters;

        public RensaNix.CatRun.Ability.ActiveAbilityType GetAbilityType()
        {
            // Plain cast with no check: an Id that matches no enum member still converts without
            // error.
            return (RensaNix.CatRun.Ability.ActiveAbilityType)Id;
        }
    }
}
