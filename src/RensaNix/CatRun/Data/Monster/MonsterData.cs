/*
 * Serializable record of one monster's definition, covering its assets, combat stats, drop and
 * reward tables, card-point settings and ability lists. Odin Inspector attributes lay the fields
 * out as grouped columns in an editor table. The game reads the plain public fields. Field
 * initializers give defaults only for newly created entries, and serialized values replace them.
 */
using System.Collections.Generic;
using I2.Loc;
using UnityEngine;
using Sirenix.OdinInspector;
using RensaNix.CatRun.Attributes;
using RensaNix.CatRun.Data.Base;
using RensaNix.CatRun.Role.State;
using RangeInt = RensaNix.CatRun.Data.Base.RangeInt;
namespace RensaNix.CatRun.Data.Monster
{
    [System.Serializable]
    public class MonsterData
    {
        #region Resources
        [VerticalGroup("Resources", order: 0), TableColumnWidth(200, resizable: false)]
        public int Id;
        [VerticalGroup("Resources", order: 0)]
        public int Species;
        /// <summary>
        /// Shown as a 100-pixel centered preview in the inspector.
        /// </summary>
        [VerticalGroup("Resources", order: 0), HideLabel, PreviewField(100, ObjectFieldAlignment.Center), Title("Image")]
        public Texture2D Image;
        /// <summary>
        /// AssetsOnly limits this field to project assets, so scene objects cannot be assigned.
        /// </summary>
        [VerticalGroup("Resources", order: 0), AssetsOnly, HideLabel, Title("Model")]
        public GameObject Model;
        #endregion

        #region Attribute
        [VerticalGroup("Attribute", order: 0)]
        public MonsterType Type;
        [VerticalGroup("Attribute", order: 0)]
        public string Name;
        [VerticalGroup("Attribute", order: 0)]
        public string AI;
        [VerticalGroup("Attribute", order: 0), TableColumnWidth(200, resizable: false)]
        public int MaxHp;
        /// <summary>
        /// Starts at 1 for new entries.
        /// </summary>
        [VerticalGroup("Attribute", order: 0)]
        public int DrawCards=1;
        [VerticalGroup("Attribute", order: 0)]
        public int Attack;
        [VerticalGroup("Attribute", order: 0)]
        public float Crit;
        [VerticalGroup("Attribute", order: 0)]
        public int InitArmor;
        [VerticalGroup("Attribute", order: 0)]
        public List<string> AttrLevelFormulas;
        #endregion

        #region Drops
        /// <summary>
        /// Specific equipment drops; the pools and the maximum count are stored separately below.
        /// </summary>
        [VerticalGroup("Drops", order: 0), HideLabel]
        [TableList(DrawScrollView = false), Title("Special"), VerticalGroup("Drops/Equipment/Content"), TitleGroup("Drops/Equipment", alignment: TitleAlignments.Centered, indent: true), TableColumnWidth(250, resizable: false)]
        public LevelItemDropData[] EquipmentDrops;
        [VerticalGroup("Drops"), Title("Max Equipment"), HideLabel, VerticalGroup("Drops/Equipment/Content"), TitleGroup("Drops/Equipment", alignment: TitleAlignments.Centered, indent: true)]
        public int MaxEquipmentDrops = 1;
        [Title("Pools"), HideLabel, VerticalGroup("Drops/Equipment/Content")]
        public int[] EquipmentPools;
        [Title("Special"), HideLabel, VerticalGroup("Drops/Prop/Content"), TitleGroup("Drops/Prop", alignment: TitleAlignments.Centered, indent: true)]
        [TableList(DrawScrollView = false)]
        public ItemDropData[] PropDrops;
        [VerticalGroup("Drops"), Title("Max Prop"), VerticalGroup("Drops/Prop/Content"), TitleGroup("Drops/Prop", alignment: TitleAlignments.Centered, indent: true), HideLabel]
        public int MaxPropDrops = 6;
        [Title("Pools"), HideLabel, VerticalGroup("Drops/Prop/Content")]
        public int[] PropPools;
        [Title("Max Rune"), VerticalGroup("Drops/Prop/Content"), VerticalGroup("Drops"), TitleGroup("Drops/Prop", alignment: TitleAlignments.Centered, indent: true), HideLabel]
        public int MaxRunes = 1;
        #endregion

        #region Reward
        [TableList(DrawScrollView = false), VerticalGroup("Reward/Content"), TitleGroup("Reward", alignment: TitleAlignments.Centered, indent: true), TableColumnWidth(250, resizable: false), Title("Special"), HideLabel]
        public ItemWeightData[] Rewards;
        [Title("Pools"), HideLabel]
        [VerticalGroup("Reward/Content")]
        public int[] RewardPools;
        /// <summary>
        /// RangeInt here is the project's Data.Base type: the using alias settles the clash with
        /// UnityEngine.RangeInt, since both namespaces are imported.
        /// </summary>
        [Title("Money"), HideLabel, VerticalGroup("Reward/Content")]
        public RangeInt Money;
        #endregion

        #region CardPoint
        [TitleGroup("CardPoint"), TableList(DrawScrollView = false), TableColumnWidth(300, resizable: true)]
        public List<CardPointData> CardPointDatas;
        [TitleGroup("CardPoint")]
        public List<string> CardAmountFormulas;
        /// <summary>
        /// An I2 Localization string; ShowLocalization is a project attribute applied to it.
        /// </summary>
        [TitleGroup("CardPoint"), HideLabel, Indent(1),ShowLocalization]
        [Title("Tips"), Space(20)]
        public LocalizedString Tips;
        #endregion

        /// <summary>
        /// Drawn as a 15-line text box placed under the CardPoint title.
        /// </summary>
        [TitleGroup("CardPoint"), HideLabel, Space(20), Title("Comment")]
        [Multiline(15)] 
        public string Comment;
        #region Ability
        /// <summary>
        /// Expanded = true opens the list in the inspector by default, and the same holds for
        /// PassiveAbilityDatas.
        /// </summary>
        [ListDrawerSettings(Expanded = true), TableColumnWidth(300, resizable: false)]
        public List<DAbilityLevelValueData> DiceAbilityDatas;
        [ListDrawerSettings(Expanded = true), TableColumnWidth(300, resizable: false)]
        public List<PAbilityLevelValueData> PassiveAbilityDatas;
        #endregion
    }
}
