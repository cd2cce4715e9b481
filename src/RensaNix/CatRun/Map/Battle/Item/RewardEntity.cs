/*
 * A reward whose buff values are the sum of one seeded roll per acquisition, so that RewardData
 * and the seeds are enough to rebuild it, and Merge folds in another acquisition's seeds. Install
 * turns the summed buffs into equipment modifiers on Owner's attributes and Uninstall removes
 * them; SetOwner must come first. Helpers format the buff lines for one reward or for several
 * combined.
 */
using System.Collections.Generic;
using System.Linq;
using I2.Loc;
using UnityEngine;
using RensaNix.CatRun.Data;
using RensaNix.CatRun.Data.Base;
using RensaNix.CatRun.Data.Reward;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.Map.Battle.Item
{
    /// <summary>
    /// 奖励实体: 一种奖励(RewardData)及其每次获得时掷出的增益数值.
    /// 每次获得记一个随机种子, 由种子掷出各增益的数值, 所以存档只需 Id 和种子.
    /// 增益的 Id 是属性(AttributeName)的值, 参数[0]为加到该属性上的数值; 安装后以装备修饰器作用于拥有者.
    /// </summary>
    public class RewardEntity
    {
        /// <summary>
        /// 同一 TrueId 的奖励最多获得的次数
        /// </summary>
        public const int MaxAmount = 3;

        private readonly RewardData _data;
        private readonly List<BaseValueData> _buffs;
        private readonly List<AttributeModifier> _modifiers = new List<AttributeModifier>();

        public int Id => _data.Id;
        public int TrueId => _data.TrueId;
        public Sprite Image => _data.Image;

        /// <summary>
        /// 每次获得一个种子, 个数即合并次数
        /// </summary>
        public List<int> Seeds { get; } = new List<int>();

        public RoleState Owner { get; private set; }

        public bool IsInstalled { get; private set; }

        private RewardEntity(RewardData data, IEnumerable<int> seeds)
        {
            _data = data;
            // Each buff starts at zero with as many parameters as its template, so the seeded
            // rolls below add up from nothing.
            _buffs = data.Buffs.Select(buff => new BaseValueData { Id = buff.Id, Parameters = new float[buff.Parameters.Length] }).ToList();
            foreach (int seed in seeds)
            {
                AddSeed(seed);
            }
        }

        /// <summary>
        /// 新获得的奖励, 掷出新的数值
        /// </summary>
        public static RewardEntity ToEntity(RewardData data)
        {
            // The seed is drawn from the shared random source; all later values come only from the
            // seed.
            return new RewardEntity(data, new[] { ZzRandom.Range(0, int.MaxValue) });
        }

        /// <summary>
        /// 由存档还原
        /// </summary>
        public static RewardEntity ToEntity(ArchiveRoleData.ArchiveReward archive)
        {
            var dataManager = GameManagerEntry.GetManager<DataManager>();
            return new RewardEntity(dataManager.RewardDataCache[archive.Id], archive.Seeds);
        }

        public void SetOwner(RoleState owner)
        {
            Owner = owner;
        }

        /// <summary>
        /// 这些同 TrueId 的奖励是否已获得到上限
        /// </summary>
        public bool IsReachMaxAmount(List<RewardEntity> sameTrueId)
        {
            // Counts acquisitions, not entities: two entities with 2 and 1 seeds give 3, which
            // reaches MaxAmount. The receiver counts only if it is in the list.
            return sameTrueId.Sum(reward => reward.Seeds.Count) >= MaxAmount;
        }

        /// <summary>
        /// 合并同一奖励的又一次获得: 数值相加, 已安装的随之更新
        /// </summary>
        public void Merge(RewardEntity other)
        {
            // The modifiers carry the old totals, so they are removed before the values change and
            // rebuilt afterwards only if they were installed.
            bool installed = IsInstalled;
            Uninstall();
            // Only other's seeds are taken, and they are rolled against this reward's buff
            // templates.
            other.Seeds.ForEach(AddSeed);
            if (installed)
            {
                Install();
            }
        }

        /// <summary>
        /// 把各增益加到拥有者的属性上
        /// </summary>
        public void Install()
        {
            if (IsInstalled)
            {
                return;
            }
            IsInstalled = true;
            foreach (BaseValueData buff in _buffs)
            {
                // Only Parameters[0] of each buff is applied, to the attribute whose AttributeName
                // value equals the buff Id.
                var modifier = new AttributeModifier(buff.Parameters[0]);
                Owner.GetAttribute((AttributeName)buff.Id).AddModifier(ModifierType.Equipment, modifier);
                _modifiers.Add(modifier);
            }
        }

        public void Uninstall()
        {
            // When nothing is installed the list is empty, so this only clears the flag.
            _modifiers.ForEach(modifier => modifier.Owner.RemoveModifier(ModifierType.Equipment, modifier));
            _modifiers.Clear();
            IsInstalled = false;
        }

        /// <summary>
        /// 奖励卡上的说明: 每个增益一行
        /// </summary>
        public string GetContentDescription()
        {
            // One line per template buff, in template order, even where the summed value is zero.
            return string.Join("\n", _buffs.Select(GetBuffDescription));
        }

        /// <summary>
        /// 所有奖励的增益按属性合并后的说明, 一个属性一行; 没有奖励时为空串
        /// </summary>
        public static string GetMergeTips(IEnumerable<RewardEntity> rewards)
        {
            var merged = new List<BaseValueData>();
            foreach (BaseValueData buff in rewards.SelectMany(reward => reward._buffs))
            {
                BaseValueData same = merged.Find(data => data.Id == buff.Id);
                if (same == null)
                {
                    // The first buff of each attribute is cloned, so merging later buffs into it
                    // leaves the rewards' own values unchanged; lines follow the order in which
                    // attributes first appear.
                    merged.Add(new BaseValueData { Id = buff.Id, Parameters = (float[])buff.Parameters.Clone() });
                }
                else
                {
                    same.Merge(buff);
                }
            }
            return string.Join("\n", merged.Select(GetBuffDescription));
        }

        /// <summary>
        /// 由种子掷出各增益这一次的数值(BaseRangeData.CreateValueData), 加到已有数值上
        /// </summary>
        private void AddSeed(int seed)
        {
            Seeds.Add(seed);
            ZzRandom.WithSeed(seed, () =>
            {
                for (int i = 0; i < _buffs.Count; i++)
                {
                    // _buffs[i] pairs with _data.Buffs[i] because the constructor built _buffs
                    // from that same list.
                    _buffs[i].Merge(_data.Buffs[i].CreateValueData());
                }
            });
        }

        /// <summary>
        /// 一个增益的说明, 如 "Attack +3"; 暴击等比例属性以百分数显示
        /// </summary>
        private static string GetBuffDescription(BaseValueData buff)
        {
            var attribute = (AttributeName)buff.Id;
            float value = buff.Parameters[0];
            // For these three attributes the value is shown times 100 as a percent, so 0.15
            // becomes +15%.
            bool isPercent = attribute == AttributeName.Crit || attribute == AttributeName.PhysicalDamage ||
                             attribute == AttributeName.PhysicalDamageTaken;
            // The format always shows a sign and at most one decimal: 3 gives +3, 2.5 gives +2.5,
            // and 0 gives +0.
            string valueText = isPercent ? (value * 100).ToString("+0.#;-0.#") + "%" : value.ToString("+0.#;-0.#");
            // The value appears only if the localized text under Data/Buff/ plus the attribute
            // name contains a {0} placeholder.
            return string.Format(ScriptLocalization.Get("Data/Buff/" + attribute), valueText);
        }
    }
}
