/*
 * Checks the loaded game data against the code. Each concrete ability class must be carried by
 * some class or monster in the data, each localised term the data names must resolve to text, and
 * a monster's state must add its level formula to its base stats. Each test builds its own
 * DataManager on a new GameObject, and EngineTest clears the engine between tests. TypesOf finds
 * the non-abstract subclasses of a base type in that type's assembly, creates one of each and
 * reads a single value off it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RensaNix.CatRun.Ability;
using RensaNix.CatRun.Ability.Active;
using RensaNix.CatRun.Ability.Passive;
using RensaNix.CatRun.Data;
using RensaNix.CatRun.Role;
using UnityEngine;
using Xunit;

namespace RensaNix.CatRun.Tests
{
    public class DataTests : EngineTest
    {
        /// <summary>
        /// The tests read the caches as soon as AddComponent returns, with no other loading step.
        /// </summary>
        private static DataManager LoadData() => new GameObject("Data").AddComponent<DataManager>();

        /// <summary>
        /// Activator.CreateInstance needs a public parameterless constructor, so an ability
        /// subclass without one makes the test throw instead of failing an assertion.
        /// </summary>
        private static IEnumerable<T> TypesOf<T, TBase>(Func<TBase, T> type) =>
            typeof(TBase).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(TBase)) && !t.IsAbstract)
                .Select(t => type((TBase)Activator.CreateInstance(t)));

        [Fact]
        public void EveryAbilityClass_IsCarriedByAClassOrAMonster()
        {
            DataManager data = LoadData();
            var classes = data.ClassCache.Values.ToList();
            var monsters = data.MonsterCache.Values.ToList();
            // The data must hold at least two classes, and every class must carry at least one
            // active ability.
            Assert.True(classes.Count >= 2);
            Assert.All(classes, c => Assert.NotEmpty(c.ActiveAbilities));

            // Active ability ids are cast straight to the enum, so an active class is covered only
            // when its Type equals an id that some class carries.
            var actives = classes.SelectMany(c => c.ActiveAbilities).Select(a => (ActiveAbilityType)a.Id).ToList();
            // Dice ids from classes and monsters are looked up in DiceAbilityCache, and the enum
            // value comes from the entry's ExecutionId, not from the id itself.
            var dice = classes.SelectMany(c => c.DiceAbilities.Select(d => d.Id))
                .Concat(monsters.SelectMany(m => m.DiceAbilityDatas.Select(d => d.Id)))
                .Select(id => (DiceAbilityType)data.DiceAbilityCache[id].ExecutionId).ToList();
            // Passives are resolved the same way, but their type comes from GetAbilityType on the
            // cached data instead of from a cast.
            var passives = classes.SelectMany(c => c.PassiveAbilities.Select(p => p.Id))
                .Concat(monsters.SelectMany(m => m.PassiveAbilityDatas.Select(p => p.Id)))
                .Select(id => data.PassiveAbilityCache[id].GetAbilityType()).ToList();

            Assert.All(TypesOf<ActiveAbilityType, BaseActiveAbility>(a => a.Type), t => Assert.Contains(t, actives));
            // A plain die (Normal) has an ability object but no data.
            Assert.All(TypesOf<DiceAbilityType, BaseDiceAbility>(a => a.Type).Where(t => t != DiceAbilityType.Normal),
                t => Assert.Contains(t, dice));
            Assert.All(TypesOf<PassiveAbilityType, BasePassiveAbility>(a => a.Type), t => Assert.Contains(t, passives));
        }

        [Fact]
        public void EveryTermTheDataNames_HasATranslation()
        {
            DataManager data = LoadData();
            var terms = data.ActiveAbilityCache.Values.SelectMany(a => new[] { a.Description, a.UpgradeDesc })
                .Concat(data.DiceAbilityCache.Values.Select(d => d.Description))
                .Concat(data.PassiveAbilityCache.Values.Select(p => p.Description))
                .Concat(data.VocabularyCache.Values.SelectMany(v => new[] { v.Phrase, v.Description }))
                .Concat(data.ItemCache.Values.SelectMany(i => new[] { i.Name, i.Description }))
                .Concat(data.EquipmentCache.Values.Select(e => e.Name));
            // The term key mTerm is passed as the failure message, so a failing run names the term
            // that came back empty.
            Assert.All(terms, t => Assert.False(string.IsNullOrEmpty(t.ToString()), t.mTerm));
        }

        [Fact]
        public void MonsterState_AddsTheLevelFormulasToTheBaseValues()
        {
            DataManager data = LoadData();
            // An AbilityManager is created and initialised before ToMonsterState is called.
            new GameObject("Abilities").AddComponent<AbilityManager>().Init();
            // Monster 1 at level 3 should get 12 base max HP plus 2 per level, 12 + 2 * 3 = 18.
            RoleState slime = data.ToMonsterState(data.MonsterCache[1], 3);
            Assert.Equal(12 + 2 * 3, slime.GetAttribute(AttributeName.Hp).MaxValue);
        }
    }
}
