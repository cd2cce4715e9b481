/*
 * Serializable data row for one dice ability. Its Odin Inspector attributes set the column widths,
 * grouping and display order in the editor table.
 */
using I2.Loc;
using Sirenix.OdinInspector;
using UnityEngine;
using RensaNix.CatRun.Attributes;
using RensaNix.CatRun.Data.Base;

namespace RensaNix.CatRun.Data.Equip
{
    [System.Serializable]
    public class DiceAbilityData
    {
        [TableColumnWidth(75)]
        [PropertyOrder(0)]
        public int Id;

        /// <summary>
        /// Shares order 0 with Id, so the two columns sit side by side at the front.
        /// </summary>
        [TableColumnWidth(75)]
        [PropertyOrder(0)]
        public int ExecutionId;

        [VerticalGroup("Attribute")]
        [PropertyOrder(1)]
        public int Priority;

        [VerticalGroup("Attribute")]
        [TableColumnWidth(150)]
        [PropertyOrder(2)]
        public string Name;

        [PreviewField(100, ObjectFieldAlignment.Center)]
        [TableColumnWidth(150)]
        public Sprite Icon;

        [ShowVocabulary]
        [TableColumnWidth(200)]
        [PropertyOrder(2)]
        public Ability.Condition.Vocabulary[] Vocabularies;

        [TableColumnWidth(600)]
        [PropertyOrder(3)]
        public Base.AbilityEffectData EffectData;

        /// <summary>
        /// Localized through I2 Localization rather than stored as plain text.
        /// </summary>
        [ShowLocalization]
        [PropertyOrder(10)]
        public LocalizedString Description;

        [TableColumnWidth(300)]
        [PropertyOrder(20)]
        [Multiline(4)]
        public string Comment;
    }
}
