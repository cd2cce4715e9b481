/*
 * Builds ability objects from their enum type. Init scans the assembly of each ability base class
 * for subclasses. It creates one instance of each to read its Type and maps that enum value to the
 * class. The Create methods then make a fresh object from that map and set its id, plus the attach
 * type for passive abilities. Init runs from Start, so a Create call before then fails because the
 * maps are still null. AbilityEvaluation is a separate tally of five score fields that can be
 * summed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using RensaNix.CatRun.Ability.Active;
using RensaNix.CatRun.Ability.Passive;
using RensaNix.CatRun.Attributes;
using RensaNix.CatRun.GameFramework.Base;

namespace RensaNix.CatRun.Ability
{
    public class AbilityEvaluation
    {
        public int Point;
        public int SelfHp;
        public int EnemyHp;
        public int SelfAttack;
        public int EnemyAttack;

        /// <summary>
        /// Adds each field of other into this object in place and leaves other unchanged. For
        /// example, Point 3 plus Point 2 leaves Point 5.
        /// </summary>
        public void Add(AbilityEvaluation other)
        {
            Point += other.Point;
            SelfHp += other.SelfHp;
            EnemyHp += other.EnemyHp;
            SelfAttack += other.SelfAttack;
            EnemyAttack += other.EnemyAttack;
        }
    }

    public class AbilityManager : GameManagerComponent
    {
        private Dictionary<DiceAbilityType, Type> _diceAbilityCache;
        private Dictionary<PassiveAbilityType, Type> _passiveAbilityCache;
        private Dictionary<ActiveAbilityType, Type> _activeAbilityCache;

        public Color HighlightColor;
        public Color ConditionHighlightColor;

        private void Start()
        {
            Init();
        }

        public void Init()
        {
            LoadDiceAbility();
            LoadPassiveAbility();
            LoadActiveAbility();
        }

        private void LoadDiceAbility()
        {
            _diceAbilityCache = new Dictionary<DiceAbilityType, Type>();
            var typeList =
                typeof(BaseDiceAbility).Assembly.GetTypes()
                    .Where(type => type.IsSubclassOf(typeof(BaseDiceAbility)));
            foreach (var type in typeList)
            {
                // This instance is made only to read its Type and is then dropped.
                var diceType = ((BaseDiceAbility)Activator.CreateInstance(type)).Type;
                if (_diceAbilityCache.ContainsKey(diceType))
                {
                    // After this log, the Add below still throws ArgumentException on the repeated
                    // key, which ends the load.
                    Debug.LogError(string.Format("Already has Dice Type {0}", (int)diceType));
                }

                _diceAbilityCache.Add(diceType, type);
            }
        }

        private void LoadPassiveAbility()
        {
            _passiveAbilityCache = new Dictionary<PassiveAbilityType, Type>();
            var typeList =
                typeof(BasePassiveAbility).Assembly.GetTypes()
                    .Where(type => type.IsSubclassOf(typeof(BasePassiveAbility)));
            foreach (var type in typeList)
            {
                var passiveType = ((BasePassiveAbility)Activator.CreateInstance(type)).Type;
                // There is no duplicate check here, so two classes with the same passive type make
                // Add throw.
                _passiveAbilityCache.Add(passiveType, type);
            }

        }

        private void LoadActiveAbility()
        {
            _activeAbilityCache = new Dictionary<ActiveAbilityType, Type>();
            var typeList =
                typeof(BaseActiveAbility).Assembly.GetTypes()
                    .Where(type => type.IsSubclassOf(typeof(BaseActiveAbility)));
            foreach (var type in typeList)
            {
                var activeType = ((BaseActiveAbility)Activator.CreateInstance(type)).Type;
                _activeAbilityCache.Add(activeType, type);
            }

        }

        public BaseDiceAbility CreateDiceAbility(DiceAbilityType type, int id)
        {
            // An unmapped type throws KeyNotFoundException, and a call before Init throws
            // NullReferenceException.
            Type abilityType = _diceAbilityCache[type];
            var diceAbility = (BaseDiceAbility)Activator.CreateInstance(abilityType);
            diceAbility.Id = id;
            return diceAbility;
        }

        public BasePassiveAbility CreatePassiveAbility(int id, PassiveAbilityType type, BasePassiveAbility.PassiveAbilityAttachType abilityAttach)
        {
            if (!_passiveAbilityCache.ContainsKey(type))
            {
                // Execution continues after this log, so the lookup below still throws
                // KeyNotFoundException.
                Debug.LogError("Can't find passive type:" + type);
            }
            Type abilityType = _passiveAbilityCache[type];
            var passiveAbility = (BasePassiveAbility)Activator.CreateInstance(abilityType);
            // Attach type and id are set after construction, so the ability's constructor cannot
            // use them.
            passiveAbility.AttachType = abilityAttach;
            passiveAbility.Id = id;
            return passiveAbility;
        }

        public BaseActiveAbility CreateActiveAbility(ActiveAbilityType type)
        {
            Type abilityType = _activeAbilityCache[type];
            return (BaseActiveAbility)Activator.CreateInstance(abilityType);
        }
    }
}
