/*
 * Serialized data records for passive abilities. PassiveAbilityData holds the table entry that
 * links an Id to an execution type, an icon, vocabularies, effect data and localized text, with
 * Odin attributes controlling the table layout. PassiveAbilityValueData pairs an ability Id with
 * its float parameters, which ParseParameters later reads.
 */
using System;
using System.Linq;
using I2.Loc;
using Sirenix.OdinInspector;
using UnityEngine;
using RensaNix.CatRun.Ability;
using RensaNix.CatRun.Ability.Condition;
using RensaNix.CatRun.Attributes;

namespace RensaNix.CatRun.Data.Base
{
    [Serializable]
    public class PassiveAbilityData
    {
        [TableColumnWidth(50, true)] public int Id;
        [TableColumnWidth(100, true)] public int ExecutionId;

        [TableColumnWidth(150, true)]
        [PreviewField(100, ObjectFieldAlignment.Center)]
        public Sprite Icon;
        [TableColumnWidth(100, true)] public string Name;

        [TableColumnWidth(250, true)]
        [ShowVocabulary]
        public Vocabulary[] Vocabularies;

        [TableColumnWidth(600, true)]
        [PropertyOrder(1)]
        public AbilityEffectData EffectData;

        [PropertyOrder(1)]
        [ShowLocalization]
        public LocalizedString Description;
        [TableColumnWidth(300, true)]
        [Multiline(4)]
        [PropertyOrder(2)]
        public string Comment;

        public PassiveAbilityType GetAbilityType()
        {
            // ExecutionId is cast straight to the enum, so the stored numbers must match
            // PassiveAbilityType values.
            return (PassiveAbilityType)ExecutionId;
        }
    }
    
    [Serializable]
    public class PassiveAbilityValueData
    {
        /// <summary>
        /// Float values read by each ability's ParseParameters in order; each ability checks their
        /// count.
        /// </summary>
        [LinkPassiveAbility]
        public int Id;
        public float[] Parameters;

        public bool IsEquals(PassiveAbilityValueData data)
        {
            // Ids and lengths must match first, and then each pair of values is compared with
            // Mathf.Approximately, so values that differ only by float rounding still count as
            // equal. The length check matters because Zip stops at the shorter array. A null
            // Parameters array on either side throws.
            return Id == data.Id && Parameters.Length == data.Parameters.Length &&
                   Parameters.Zip(data.Parameters, Mathf.Approximately).All(result => result);
        }
    }
}
