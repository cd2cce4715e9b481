/*
 * Loads every data table from Resources in Awake, so other managers can read it from their Start,
 * and keeps each table as a cache keyed by id. It also turns a monster's data into its battle
 * state at a given level: the level formulas of the data ("2*level") add to the base values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using UnityEngine;
using RensaNix.CatRun.Ability.Condition;
using RensaNix.CatRun.Ability.Passive;
using RensaNix.CatRun.Data.Base;
using RensaNix.CatRun.Data.Class;
using RensaNix.CatRun.Data.Equip;
using RensaNix.CatRun.Data.Item;
using RensaNix.CatRun.Data.Monster;
using RensaNix.CatRun.Data.Pool;
using RensaNix.CatRun.Data.Reward;
using RensaNix.CatRun.Data.Story;
using RensaNix.CatRun.Dice;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Map;
using RensaNix.CatRun.Role;

namespace RensaNix.CatRun.Data
{
    /// <summary>
    /// Every table becomes a Dictionary through ToDictionary, so a duplicate key in any table
    /// throws during Awake. A missing asset fails when its Contents or Datas is read.
    /// ToMonsterState is the one computed path. It starts from a monster's base numbers, adds each
    /// level formula evaluated with System.Data's DataTable.Compute, and installs the leveled dice
    /// and passive abilities into a new MonsterState.
    /// </summary>
    public class DataManager : GameManagerComponent
    {
        /// <summary>
        /// Prefix for Load paths: "Class/ClassDataContainer" becomes
        /// "ScripableObject/Class/ClassDataContainer" under a Resources folder.
        /// </summary>
        private const string DataRoot = "ScripableObject/";
        /// <summary>怪物的暴击倍率与防御减伤 (怪物数据里没有这两项)</summary>
        private const float MonsterCritMultiple = 1.5f;
        private const float MonsterDefenseDamageTaken = -0.5f;

        public Dictionary<int, ClassData> ClassCache { get; private set; }
        public Dictionary<int, ActiveAbilityData> ActiveAbilityCache { get; private set; }
        public Dictionary<int, PassiveAbilityData> PassiveAbilityCache { get; private set; }
        public Dictionary<int, DiceAbilityData> DiceAbilityCache { get; private set; }
        public Dictionary<Vocabulary, VocabularyData> VocabularyCache { get; private set; }
        public Dictionary<int, MonsterData> MonsterCache { get; private set; }
        public Dictionary<int, RewardData> RewardDataCache { get; private set; }
        public Dictionary<int, ItemWeightPoolData> RewardPoolCache { get; private set; }
        public Dictionary<int, EquipmentData> EquipmentCache { get; private set; }
        public Dictionary<int, ItemData> ItemCache { get; private set; }
        public Dictionary<int, MainEvent> MainEventCache { get; private set; }

        protected override void Awake()
        {
            base.Awake();
            ClassCache = Load<ClassDataContainer>("Class/ClassDataContainer").Contents.ToDictionary(d => d.Id);
            ActiveAbilityCache = Load<ActiveAbilityDataContainer>("ActiveAbility/ActiveAbilityDataContainer").Contents.ToDictionary(d => d.Id);
            PassiveAbilityCache = Load<PassiveAbilityDataContainer>("PassiveAbility/PassiveAbilityDataContainer").Contents.ToDictionary(d => d.Id);
            DiceAbilityCache = Load<BaseDataContainer<DiceAbilityData>>("DiceAbility/DiceAbilityDataContainer").Contents.ToDictionary(d => d.Id);
            // The vocabulary table is keyed by its Vocabulary enum value instead of an Id.
            VocabularyCache = Load<BaseDataContainer<VocabularyData>>("Vocabulary/VocabularyDataContainer").Contents.ToDictionary(d => d.Vocabulary);
            MonsterCache = Load<BaseDataContainer<MonsterData>>("Monster/MonsterDataContainer").Contents.ToDictionary(d => d.Id);
            RewardDataCache = Load<BaseDataContainer<RewardData>>("Reward/RewardDataContainer").Contents.ToDictionary(d => d.Id);
            RewardPoolCache = Load<BaseDataContainer<ItemWeightPoolData>>("Reward/RewardPoolContainer").Contents.ToDictionary(d => d.Id);
            EquipmentCache = Load<EquipmentDataContainer>("Equipment/EquipmentDataContainer").Contents.ToDictionary(d => d.Id);
            // These two lists load from DataPath paths, not through DataRoot, and expose Datas
            // instead of Contents.
            ItemCache = Resources.Load<ItemList>(DataPath.ItemListL).Datas.ToDictionary(d => d.Id);
            MainEventCache = Resources.Load<MainEventList>(DataPath.MainEventListL).Datas.ToDictionary(d => d.Id);
        }

        private static T Load<T>(string path) where T : ScriptableObject
        {
            return Resources.Load<T>(DataRoot + path);
        }

        public ActiveAbilityData GetActiveAbilityData(int id)
        {
            // An unknown id throws KeyNotFoundException.
            return ActiveAbilityCache[id];
        }

        /// <summary>
        /// 带被动能力的装备放在被动装备栏
        /// </summary>
        public bool IsPassiveEquip(int equipId)
        {
            var passives = EquipmentCache[equipId].PassiveAbilities;
            // A null or empty passive list means a regular slot; an unknown equipId throws.
            return passives != null && passives.Count > 0;
        }

        /// <summary>
        /// The monster's battle state at the given level: each level formula (in "level") adds to
        /// its base value; AttrLevelFormulas are for MaxHp, Attack, Crit and InitArmor in that order.
        /// </summary>
        public RoleState ToMonsterState(MonsterData monsterData, int level)
        {
            var formulas = monsterData.AttrLevelFormulas;
            // Integer stats truncate the formula result toward zero, while Crit keeps the
            // fraction. With MaxHp 50 and formula "10*level+5" at level 2, MaxHp is 75; a result
            // of 2.7 added to Attack adds 2.
            var state = new MonsterState(monsterData.Type, monsterData.DrawCards, monsterData.Name,
                monsterData.MaxHp + (int) Evaluate(formulas, 0, level),
                monsterData.Attack + (int) Evaluate(formulas, 1, level),
                monsterData.Crit + Evaluate(formulas, 2, level),
                monsterData.InitArmor + (int) Evaluate(formulas, 3, level),
                MonsterCritMultiple, MonsterDefenseDamageTaken);
            state.Image = monsterData.Image;

            var cards = monsterData.CardPointDatas ?? new List<CardPointData>();
            // Card amounts match CardAmountFormulas by position: card i uses formula i, and cards
            // past the end of the list keep their base amount.
            state.SetCardPoint(cards.Select((card, i) =>
                (card.Point, card.Amount + (int) Evaluate(monsterData.CardAmountFormulas, i, level))).ToList());

            foreach (var dice in monsterData.DiceAbilityDatas ?? new List<DAbilityLevelValueData>())
            {
                // The single AttachNumFormulas string is wrapped in a list so Evaluate can read it
                // as index 0.
                var attachNum = dice.AttachNum + (int) Evaluate(new List<string> {dice.AttachNumFormulas}, 0, level);
                state.AddDiceAbility(DiceAbility.Create(DiceAbility.AttachType.Equip, dice.Id,
                    LevelParameters(dice.Parameters, dice.ParameterFormulas, level), attachNum));
            }

            foreach (var passive in monsterData.PassiveAbilityDatas ?? new List<PAbilityLevelValueData>())
            {
                // The same leveled array goes into the value data and into Create, which parses
                // it.
                var parameters = LevelParameters(passive.Parameters, passive.ParameterFormulas, level);
                var valueData = new PassiveAbilityValueData {Id = passive.Id, Parameters = parameters};
                var ability = BasePassiveAbility.Create(valueData, parameters,
                    BasePassiveAbility.PassiveAbilityAttachType.Attach);
                // Set before installing so Install runs OnActivate for the monster's passives.
                ability.IsEffective = true;
                state.InstallPassiveAbility(ability);
            }

            return state;
        }

        private static float[] LevelParameters(float[] parameters, List<string> formulas, int level)
        {
            // Each parameter adds the formula at its own index; a null array gives an empty one,
            // and extra formulas are ignored. Example: [3, 5] with ["level"] at level 4 gives [7,
            // 5].
            return (parameters ?? new float[0]).Select((p, i) => p + Evaluate(formulas, i, level)).ToArray();
        }

        /// <summary>
        /// The value of formulas[index] for the level, e.g. "2*level+1" at level 3 is 7; a missing
        /// or empty formula is 0.
        /// </summary>
        private static float Evaluate(List<string> formulas, int index, int level)
        {
            if (formulas == null || index >= formulas.Count || string.IsNullOrWhiteSpace(formulas[index]))
            {
                return 0f;
            }
            // Every "level" in the text becomes the number in invariant culture; DataTable.Compute
            // evaluates the arithmetic, and the result is converted to float. Text that Compute
            // cannot parse throws.
            string expression = formulas[index].Replace("level", level.ToString(CultureInfo.InvariantCulture));
            return Convert.ToSingle(new DataTable().Compute(expression, null), CultureInfo.InvariantCulture);
        }
    }
}
