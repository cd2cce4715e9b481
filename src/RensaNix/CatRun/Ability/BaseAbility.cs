/*
 * What the three kinds of ability share: the id and parameters from the data, the texts built
 * from the data's localized description and its vocabularies, the helpers that format and compare
 * values for those texts, and the ability's effect (CastParseEffect), played from the data's
 * AbilityEffectData through the pool.
 */
using System;
using System.Collections;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using RensaNix.CatRun.Ability.Condition;
using RensaNix.CatRun.Ability.Effects;
using RensaNix.CatRun.Battle.Utility;
using RensaNix.CatRun.Data;
using RensaNix.CatRun.Data.Base;
using RensaNix.CatRun.Data.Equip;
using RensaNix.CatRun.Dice;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Map.GameFramework.Pool;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.Ability
{
    public abstract class BaseAbility
    {
        /// <summary>
        /// 与另一个同类技能比较时箭头的方向: Forward 为 "自己→对方", Backward 为 "对方→自己"
        /// </summary>
        public enum CompareType
        {
            Forward,
            Backward
        }

        /// <summary>
        /// Seconds a projectile effect takes to fly to its target in CastEffect.
        /// </summary>
        private const float _ProjectileTime = 0.3f;

        private PoolManager _poolManager;

        /// <summary>
        /// 数据里的 Id
        /// </summary>
        public virtual int Id { get; set; }

        /// <summary>
        /// 最近一次 ParseParameters 读入的参数
        /// </summary>
        protected float[] Parameters { get; private set; }

        public abstract RoleEntity Owner { get; }

        public Sprite Icon => GetData(data => data.Icon, data => data.Icon, data => data.Icon);

        /// <summary>
        /// Looked up on first access, then cached in _poolManager. Unity's != null also treats a
        /// destroyed manager as missing.
        /// </summary>
        protected PoolManager _PoolManager =>
            _poolManager != null ? _poolManager : _poolManager = GameManagerEntry.GetManager<PoolManager>();

        /// <summary>
        /// 提示里的主描述
        /// </summary>
        protected abstract string MainDescription { get; }

        /// <summary>
        /// 特效放在 EffectTarget.Self 时的位置
        /// </summary>
        protected abstract Transform SelfEffectRoot { get; }

        /// <summary>
        /// 本技能的数据: 骰子技能, 被动技能或主动技能三者之一, 取数据里的一项
        /// </summary>
        protected abstract T GetData<T>(Func<DiceAbilityData, T> dice, Func<PassiveAbilityData, T> passive,
            Func<ActiveAbilityData, T> active);

        /// <summary>
        /// Not cached; it is looked up on every access. Callers use ?. on it, so a missing manager
        /// yields empty or default results.
        /// </summary>
        protected static DataManager _DataManager => GameManagerEntry.GetManager<DataManager>();

        public virtual void ParseParameters(float[] parameters)
        {
            // Stores the array reference and replaces any earlier one.
            Parameters = parameters;
        }

        protected void CheckParameters(int count)
        {
            // Example: CheckParameters(2) with one parameter, or with none set, throws "<TypeName>
            // needs 2 parameters".
            if (Parameters == null || Parameters.Length < count)
            {
                throw new ArgumentException($"{GetType().Name} needs {count} parameters");
            }
        }

        /// <summary>
        /// 主描述和它用到的关键词的解释, 一条一行
        /// </summary>
        public string[] GetFullDescriptions()
        {
            // Active abilities pass null here, so they get only their main description.
            Vocabulary[] vocabularies = GetData(data => data.Vocabularies, data => data.Vocabularies, data => null);
            var vocabularyCache = _DataManager?.VocabularyCache;
            // Vocabularies with no cache entry are skipped silently.
            var descriptions = (vocabularies ?? new Vocabulary[0])
                .Where(vocabulary => vocabularyCache != null && vocabularyCache.ContainsKey(vocabulary))
                .Select(vocabulary => vocabularyCache[vocabulary].GetFullDescription());
            // The main description comes first and is left out when empty, so the result can be an
            // empty array.
            return new[] { MainDescription }.Where(text => !string.IsNullOrEmpty(text)).Concat(descriptions).ToArray();
        }

        /// <summary>
        /// 数据里的本地化描述, 以 args 填入 {0}, {1}...
        /// </summary>
        protected string ConstructDesc(params object[] args)
        {
            string format = GetData(data => (string)data.Description, data => (string)data.Description,
                data => (string)data.Description);
            // An empty format gives an empty string. Fewer args than the format's placeholders
            // makes string.Format throw FormatException.
            return string.IsNullOrEmpty(format) ? string.Empty : string.Format(format, args);
        }

        #region 数值文字

        protected static string ToPercent(float value)
        {
            return ProbabilityUtility.FloatToPercent(value, 2, true);
        }

        protected static string ToAbsPercent(float value)
        {
            return value.ToAbsPercent();
        }

        protected static int ToAbsInt(int value)
        {
            // Math.Abs(int.MinValue) throws OverflowException.
            return Math.Abs(value);
        }

        protected static string GetLoaderTypeDesc(DiceLoaderType type)
        {
            return DiceLoaderDesc.GetDesc(type);
        }

        protected static string CompareInt(CompareType type, int value, int other)
        {
            return Compare(type, value.ToString(), other.ToString());
        }

        protected static string CompareAbsInt(CompareType type, int value, int other)
        {
            // Taking the absolute values first means -3 and 3 compare as equal and print as "3".
            return CompareInt(type, Math.Abs(value), Math.Abs(other));
        }

        protected static string ComparePercent(CompareType type, float value, float other)
        {
            return Compare(type, ToPercent(value), ToPercent(other));
        }

        protected static string CompareAbsPercent(CompareType type, float value, float other)
        {
            return Compare(type, ToAbsPercent(value), ToAbsPercent(other));
        }

        protected static string CompareLoaderType(CompareType type, DiceLoaderType value, DiceLoaderType other)
        {
            return Compare(type, GetLoaderTypeDesc(value), GetLoaderTypeDesc(other));
        }

        /// <summary>
        /// 相同时只写一个值, 不同时写 "3→5"
        /// </summary>
        private static string Compare(CompareType type, string value, string other)
        {
            // Example: "3" and "5" give "3→5" for Forward and "5→3" for Backward. "3" and "3" give
            // just "3".
            if (value == other)
            {
                return value;
            }
            return type == CompareType.Forward ? value + "→" + other : other + "→" + value;
        }

        #endregion

        /// <summary>
        /// 按数据(AbilityEffectData)放出特效(见 CastEffect), 之后调用 onEffect. Self 目标放在
        /// effectRoot, 默认为技能自身处
        /// </summary>
        protected IEnumerator CastParseEffect(Transform effectRoot = null, Action onEffect = null)
        {
            // Active abilities return null here, so they play no effect, but onEffect is still
            // invoked.
            AbilityEffectData effectData = GetData(data => data.EffectData, data => data.EffectData, data => null);
            if (effectData?.EffectNames != null)
            {
                // Owner.Enemy is dereferenced here, so Owner must be set whenever effect names
                // exist.
                yield return CastEffect(effectData.Mode, effectData.EffectTargets, effectData.EffectNames,
                    effectData.Delays, effectRoot != null ? effectRoot : SelfEffectRoot, Owner, Owner.Enemy);
            }
            // Runs after every effect has finished, or right away when there are none.
            onEffect?.Invoke();
        }

        /// <summary>
        /// 依次放出特效, 每个先等它的延迟, 放在它的目标处; Projectile 方式的特效从 selfRoot 飞向目标.
        /// 缺少的目标为 Self, 缺少的延迟为 0
        /// </summary>
        public static IEnumerator CastEffect(EffectMode mode, EffectTarget[] targets, string[] effectNames,
            float[] delays, Transform selfRoot, RoleEntity owner, RoleEntity enemy)
        {
            // This is a static method, so it cannot use the instance's cached _PoolManager.
            var poolManager = GameManagerEntry.GetManager<PoolManager>();
            for (int i = 0; i < effectNames.Length; i++)
            {
                // Example: with delays {0.5} and three effects, the first waits 0.5 s and the
                // other two start without waiting.
                float delay = delays != null && i < delays.Length ? delays[i] : 0;
                if (delay > 0)
                {
                    yield return new WaitForSeconds(delay);
                }
                EffectTarget target = targets != null && i < targets.Length ? targets[i] : EffectTarget.Self;
                Transform targetRoot = GetEffectRoot(target, selfRoot, owner, enemy);
                if (mode == EffectMode.Projectile)
                {
                    // The projectile spawns at selfRoot and tweens to the target. Each flight
                    // completes before the next effect starts. A failed spawn skips the flight.
                    Transform projectile = poolManager.Spawn(effectNames[i], selfRoot);
                    if (projectile != null)
                    {
                        yield return projectile.DOMove(targetRoot.position, _ProjectileTime).WaitForCompletion();
                    }
                }
                else
                {
                    // Non-projectile effects spawn at the target without waiting, and the spawned
                    // instance is not kept.
                    poolManager.Spawn(effectNames[i], targetRoot);
                }
            }
        }

        private static Transform GetEffectRoot(EffectTarget target, Transform selfRoot, RoleEntity owner, RoleEntity enemy)
        {
            // The default branch covers EffectTarget.Self and any other value, placing the effect
            // at selfRoot.
            switch (target)
            {
                case EffectTarget.Owner:
                    return owner.UIForm.EffectRoot;
                case EffectTarget.Enemy:
                    return enemy.UIForm.EffectRoot;
                case EffectTarget.OwnerTotalPoint:
                    return owner.UIForm.TextTotalPoint.transform;
                case EffectTarget.EnemyTotalPoint:
                    return enemy.UIForm.TextTotalPoint.transform;
                default:
                    return selfRoot;
            }
        }
    }
}
