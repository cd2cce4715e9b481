/*
 * A role's state, in and out of battle: its attributes (HP and armor with a current value; attack,
 * crit, damage dealt and taken as factors, the total point's plus-minus), its kinds of dice (card
 * points) and the dice, passive and active abilities it holds, and its rewards. It builds the dice
 * of a battle, evaluates and takes physical and true effects (armor first), and ends the Round
 * modifiers of a round.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using RensaNix.CatRun.Ability.Active;
using RensaNix.CatRun.Ability.Passive;
using RensaNix.CatRun.Battle.Utility;
using RensaNix.CatRun.Dice;
using RensaNix.CatRun.Map.Battle.Item;

namespace RensaNix.CatRun.Role
{
    /// <summary>
    /// Keeps its attributes in a dictionary keyed by AttributeName and reads them back through
    /// GetAttribute, so every attribute property below depends on the seven entries the constructor
    /// adds. The ability and reward lists are exposed as the live lists, so callers can also change
    /// them directly.
    /// </summary>
    public class RoleState
    {
        /// <summary>
        /// 玩家每回合补充的骰子数
        /// </summary>
        public const int PlayerDrawCards = 2;

        /// <summary>
        /// Passed as the third constructor argument of the TotalPointPlusMinus attribute, where the
        /// other strength attributes pass 0.
        /// </summary>
        private const float _MinTotalPointPlusMinus = -1000;

        /// <summary>
        /// Filled only by the constructor through AddAttribute, so the set of attribute names stays
        /// fixed for the object's life.
        /// </summary>
        private readonly Dictionary<AttributeName, RoleAttribute> _attributes = new Dictionary<AttributeName, RoleAttribute>();

        public RoleState(string name, int baseHp, int baseAttack, float crit, int initArmor, float critMultiple,
            float defenseDamageTaken)
        {
            Name = name;
            CritMultiple = critMultiple;
            DefenseDamageTaken = defenseDamageTaken;
            AddAttribute(new VariableAttribute(AttributeName.Hp, baseHp, 1));
            AddAttribute(new StrengthAttribute(AttributeName.Attack, baseAttack, 0));
            AddAttribute(new VariableAttribute(AttributeName.Armor, initArmor, 0));
            AddAttribute(new StrengthAttribute(AttributeName.Crit, crit, 0));
            // PhysicalDamage and PhysicalDamageTaken start at 1, the neutral factor for
            // ScaleDamage, so with no modifiers physical damage passes through unchanged.
            AddAttribute(new StrengthAttribute(AttributeName.PhysicalDamage, 1, 0));
            AddAttribute(new StrengthAttribute(AttributeName.PhysicalDamageTaken, 1, 0));
            AddAttribute(new StrengthAttribute(AttributeName.TotalPointPlusMinus, 0, _MinTotalPointPlusMinus));
            // Must come after the Crit attribute is added, since GetAttribute throws
            // KeyNotFoundException for a name that is not in the dictionary.
            CritCalc = new CritCalc(GetAttribute(AttributeName.Crit));
        }

        public string Name { get; }

        public Texture2D Image { get; set; }

        /// <summary>
        /// 暴击时攻击的倍数
        /// </summary>
        public float CritMultiple { get; }

        /// <summary>
        /// 防御(本回合没出骰子)时受到伤害的改变比例, 负数为减少
        /// </summary>
        public float DefenseDamageTaken { get; }

        public CritCalc CritCalc { get; }

        /// <summary>
        /// 每回合补充的骰子数
        /// </summary>
        public virtual int DrawCards => PlayerDrawCards;

        /// <summary>
        /// 骰子的种类: 最大点数和个数, 下标即骰子的槽位(DiceLoaderType)
        /// </summary>
        public List<(int Point, int Amount)> CardPoints { get; private set; } = new List<(int Point, int Amount)>();

        public List<DiceAbility> DiceAbilities { get; } = new List<DiceAbility>();

        public List<BasePassiveAbility> PassiveAbilities { get; } = new List<BasePassiveAbility>();

        public List<BaseActiveAbility> ActiveAbilities { get; } = new List<BaseActiveAbility>();

        public List<RewardEntity> RewardEntities { get; } = new List<RewardEntity>();

        #region 属性

        /// <summary>
        /// Hp, MaxHp, Armor and Attack cast the float values to int, which truncates toward zero,
        /// e.g. a current value of 12.7 reads as 12.
        /// </summary>
        public int Hp => (int)GetAttribute(AttributeName.Hp).CurrentValue;

        public int MaxHp => (int)GetAttribute(AttributeName.Hp).MaxValue;

        /// <summary>
        /// The guard returns 0 instead of dividing by a zero maximum; for example, Hp 30 of MaxHp
        /// 40 gives 0.75.
        /// </summary>
        public float HpPercent => MaxHp > 0 ? Hp / (float)MaxHp : 0;

        public int Armor => (int)GetAttribute(AttributeName.Armor).CurrentValue;

        public int Attack => (int)GetAttribute(AttributeName.Attack).CurrentValue;

        public float Crit => GetAttribute(AttributeName.Crit).CurrentValue;

        /// <summary>
        /// Uses the truncated Hp, so a current value of 0.5 already counts as dead.
        /// </summary>
        public bool IsDead => Hp <= 0;

        public RoleAttribute GetAttribute(AttributeName name)
        {
            return _attributes[name];
        }

        private void AddAttribute(RoleAttribute attribute)
        {
            // Dictionary.Add throws ArgumentException if an attribute with the same name was
            // already added.
            _attributes.Add(attribute.Name, attribute);
        }

        public bool IsFullHp()
        {
            return Hp >= MaxHp;
        }

        /// <summary>
        /// 设定当前生命(不超过上限)
        /// </summary>
        public void InitState(int currentHp)
        {
            // Writes the value straight to the attribute; any cap at the maximum comes from the
            // attribute itself, not from this method.
            GetAttribute(AttributeName.Hp).CurrentValue = currentHp;
        }

        /// <summary>
        /// 生命回满
        /// </summary>
        public void ResetState()
        {
            RoleAttribute hp = GetAttribute(AttributeName.Hp);
            hp.CurrentValue = hp.MaxValue;
        }

        /// <summary>
        /// 战斗开始: 护甲回满, 暴击几率重来
        /// </summary>
        public void ResetBattleState()
        {
            RoleAttribute armor = GetAttribute(AttributeName.Armor);
            armor.CurrentValue = armor.MaxValue;
            // HP is left untouched here, so it carries from one battle to the next unless
            // ResetState or InitState is called.
            CritCalc.Reset();
        }

        #endregion

        #region 效果

        /// <summary>
        /// 受到的物理效果经受伤比例修正后的值(负数为伤害)
        /// </summary>
        public int EvaluatePhysicalEffect(int effect)
        {
            return ScaleDamage(effect, AttributeName.PhysicalDamageTaken);
        }

        /// <summary>
        /// 造成的物理效果经伤害比例修正后的值
        /// </summary>
        public int EvaluateCastEffect(int effect)
        {
            return ScaleDamage(effect, AttributeName.PhysicalDamage);
        }

        /// <summary>
        /// 伤害(负数)乘以比例属性 factor, 四舍五入; 恢复不变
        /// </summary>
        private int ScaleDamage(int effect, AttributeName factor)
        {
            // Only negative values are scaled, so healing and other gains skip the damage factors.
            if (effect >= 0)
            {
                return effect;
            }
            // Example: an effect of -7 with a factor of 1.5 gives -10.5, and rounding away from
            // zero makes it -11.
            return (int)Math.Round(effect * GetAttribute(factor).CurrentValue, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 受到物理效果: 伤害先由护甲承受, 余下减生命. 返回生命与护甲合计的变化
        /// </summary>
        public int TakePhysicalEffect(int effect)
        {
            // The received effect is scaled by PhysicalDamageTaken before the armor split.
            int change = EvaluatePhysicalEffect(effect);
            if (change < 0)
            {
                // Example: change -10 with 4 armor absorbs 4, sets armor to 0 and passes -6 to
                // ChangeHp; with 15 armor it absorbs all 10 and HP gets 0.
                int absorbed = Math.Min(Armor, -change);
                GetAttribute(AttributeName.Armor).CurrentValue = Armor - absorbed;
                ChangeHp(change + absorbed);
            }
            else
            {
                ChangeHp(change);
            }
            // Returns the scaled change computed before any write, not values read back from the
            // attributes.
            return change;
        }

        /// <summary>
        /// 真实效果: 无视护甲与修正, 失去 damage 点生命(负数为恢复). 返回生命的变化
        /// </summary>
        public int TakeTrueEffect(int damage)
        {
            // Reads Hp before and after the write, so the result reflects what the attribute
            // actually stored; damage 5 becomes ChangeHp(-5).
            int hp = Hp;
            ChangeHp(-damage);
            return Hp - hp;
        }

        private void ChangeHp(int change)
        {
            // A zero change skips the write to the attribute entirely.
            if (change != 0)
            {
                GetAttribute(AttributeName.Hp).CurrentValue = Hp + change;
            }
        }

        /// <summary>
        /// 回合结束: Round 修饰器计一回合, 到时的和没有期限(-1, 只管本回合)的都移除
        /// </summary>
        public void EndRoundModifiers()
        {
            foreach (RoleAttribute attribute in _attributes.Values)
            {
                // Iterates a copy, so removing modifiers inside the loop does not alter the
                // sequence being enumerated.
                foreach (AttributeModifier modifier in attribute.GetAttributeModifiers(ModifierType.Round).ToList())
                {
                    // Tick runs before both tests, so they see the modifier's state after this
                    // round has been counted.
                    modifier.Tick();
                    if (modifier.IsTimeout() || modifier.RoundTime < 0)
                    {
                        attribute.RemoveModifier(ModifierType.Round, modifier);
                    }
                }
            }
        }

        #endregion

        #region 骰子与技能

        public void SetCardPoint(List<(int Point, int Amount)> cardPoints)
        {
            // Stores the caller's list reference, so later changes to that list also change the
            // dice that CreateDices builds.
            CardPoints = cardPoints;
        }

        public void AddDiceAbility(DiceAbility diceAbility)
        {
            DiceAbilities.Add(diceAbility);
        }

        public void InstallPassiveAbility(BasePassiveAbility ability)
        {
            PassiveAbilities.Add(ability);
            // Passive abilities are installed on this role here, while InstallActiveAbility only
            // adds to the list.
            ability.Install(this);
        }

        public void InstallActiveAbility(BaseActiveAbility ability)
        {
            ActiveAbilities.Add(ability);
        }

        /// <summary>
        /// 一场战斗的骰子: 每种牌点各 Amount 个; 骰子技能各装到 AttachNum 个随机的骰子上, 其余为普通骰子
        /// </summary>
        public List<DiceEntity> CreateDices(RoleEntity owner)
        {
            var kinds = new List<(int Point, DiceLoaderType Loader)>();
            for (int i = 0; i < CardPoints.Count; i++)
            {
                // Slots past Fourth all share the Fourth loader, so a sixth kind also gets Fourth.
                var loader = (DiceLoaderType)Math.Min(i, (int)DiceLoaderType.Fourth);
                // Example: CardPoints [(6, 3), (4, 2)] yields three point-6 entries with loader 0
                // and two point-4 entries with loader 1.
                kinds.AddRange(Enumerable.Repeat((CardPoints[i].Point, loader), CardPoints[i].Amount));
            }

            // Each dice ability contributes AttachNum separate ForDice instances, in list order;
            // an AttachNum of 0 contributes none.
            List<DiceAbility> abilities = DiceAbilities
                .SelectMany(ability => Enumerable.Range(0, ability.AttachNum).Select(_ => ability.ForDice()))
                .ToList();
            var dices = new List<DiceEntity>();
            foreach (var kind in kinds.Scramble())
            {
                // Abilities are handed out by position over the scrambled kinds. With 5 dice and 7
                // ability instances the last two go unused; with 2 instances, dice three to five
                // get a normal ability.
                DiceAbility ability = dices.Count < abilities.Count ? abilities[dices.Count] : DiceAbility.CreateNormal();
                var dice = new DiceEntity(owner, kind.Point, kind.Loader, ability);
                // Each passive's DiceCreate hook sees every dice before it enters the returned
                // list.
                PassiveAbilities.ForEach(passive => passive.DiceCreate(dice));
                dices.Add(dice);
            }
            return dices;
        }

        #endregion

        #region 奖励

        /// <summary>
        /// 获得奖励; merge 时同一奖励合并到已有的上
        /// </summary>
        public void AddReward(RewardEntity reward, bool merge)
        {
            // The owner is set even when the reward is then merged into a held one.
            reward.SetOwner(this);
            // Find returns the first held entity with the same Id; with merge false, a duplicate
            // is appended as a separate entry.
            RewardEntity held = merge ? RewardEntities.Find(entity => entity.Id == reward.Id) : null;
            if (held != null)
            {
                // The incoming reward is neither added to the list nor installed; only the held
                // one changes.
                held.Merge(reward);
                return;
            }
            RewardEntities.Add(reward);
            reward.Install();
        }

        public string GetMergeRewardTips()
        {
            // Builds the tips from every held reward entity.
            return RewardEntity.GetMergeTips(RewardEntities);
        }

        #endregion
    }
}
