/*
 * Builds the reward choices offered to the player and applies the one chosen. Candidates from a
 * pool id or weight list are filtered to those suited to the player's first active ability, minus
 * any whose TrueId group is already at its maximum. Up to SelectableRewardCount of them are drawn
 * by weight and turned into RewardEntity objects owned by the player. The cached managers and
 * reward table are set in Start, so the create calls rely on Start having run first. SelectReward
 * adds the entity at an index of the current list to the player's role.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using RensaNix.CatRun.Battle.Utility;
using RensaNix.CatRun.Data;
using RensaNix.CatRun.Data.Base;
using RensaNix.CatRun.Data.Pool;
using RensaNix.CatRun.Data.Reward;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.GameFramework.Christina;
using RensaNix.CatRun.Role;

namespace RensaNix.CatRun.Map.Battle.Item
{
    public class RewardManager : GameManagerComponent
    {
        #region variable

        /// <summary>
        /// A read-only view of the offered entities, replaced on each CreateRewards call.
        /// </summary>
        public IReadOnlyList<RewardEntity> RewardEntities => _rewardEntities;

        #endregion

        #region field
        private ChristinaManager _christinaManager;
        private DataManager _dataManager;

        private readonly List<RewardEntity> _rewardEntities = new List<RewardEntity>();
        private IReadOnlyDictionary<int, RewardData> _rewardDataCache;

        #endregion

        #region method

        private void Start()
        {
            _christinaManager = GameManagerEntry.GetManager<ChristinaManager>();
            _dataManager = GameManagerEntry.GetManager<DataManager>();
            _rewardDataCache = _dataManager.RewardDataCache;
        }

        public void CreateRewards(int poolId)
        {
            var poolData = _dataManager.RewardPoolCache[poolId];

            CreateRewards(poolData.Pool);
        }

        public void CreateRewards(List<ItemWeightData> rewardWeightDatas)
        {
            var rewardDatas = GetRewardDatas(rewardWeightDatas);
            CreateRewards(rewardDatas);
        }

        public void CreateRewards(List<RewardData> rewardDatas)
        {
            // Null or empty input still clears the list, so choices left from an earlier call are
            // not offered again.
            if (rewardDatas == null || rewardDatas.Count == 0)
            {
                _rewardEntities.Clear();
                return;
            }

            Debug.Log("Rewards:" + rewardDatas.Print());

            _rewardEntities.Clear();
            rewardDatas.ForEach(reward =>
            {
                var rewardEntity = RewardEntity.ToEntity(reward);
                rewardEntity.SetOwner(_christinaManager.Player);
                _rewardEntities.Add(rewardEntity);
            });
        }

        public List<RewardData> GetRewardDatas(List<ItemWeightData> rewardWeightDatas)
        {
            // An empty weight list returns null, which the list overload of CreateRewards turns
            // into an empty offer.
            if (rewardWeightDatas.Count == 0)
            {
                Debug.Log("Has not Reward Data");
                return null;
            }

            //第一步 过滤职业
            var filterRewards = FilterRewards(rewardWeightDatas);

            //第二步 通过权重随机
            var reachMaxRewardTrueIds = GetReachMaxAmountRewards();

            // Drops every candidate whose TrueId is in the maxed-out set from the previous step.
            filterRewards = filterRewards.Where(data =>
            {
                var rewardData = _rewardDataCache[data.Id];
                return !reachMaxRewardTrueIds.Contains(rewardData.TrueId);
            }).ToList();

            var weights = filterRewards.Select(data => data.Weight).ToList();
            // 合适的奖励不足 SelectableRewardCount 个时, 全部提供
            var selectableIndexs = WeightUtility.RandomGetIndexes(weights, Mathf.Min(RewardConfig.SelectableRewardCount, weights.Count));
            // Maps the drawn indexes back to ids in list order, not draw order; drawn [2,0] yields
            // the ids of entries 0 and then 2.
            var rewardIds = filterRewards.Select((data, index) => new {Index = index, data.Id})
                .Where(data => selectableIndexs.Contains(data.Index))
                .Select(data => data.Id).ToList();
            var datas = rewardIds.Select(id =>
            {
                if (!_rewardDataCache.ContainsKey(id))
                {
                    Debug.LogError("Can't find reward " + id);
                }
                return _rewardDataCache[id];
            }).ToList();

            if (rewardIds.Count() != datas.Count)
            {
                var ids = datas.Select(data => data.Id);
                var diffIds = rewardIds.Except(ids).ToList();
                Debug.LogError("Can not find rewards:" + diffIds.PrintInt());
            }

            return datas;
        }

        /// <summary>
        /// Groups the player's reward entities by TrueId and asks the first entity of each group
        /// whether the whole group has reached its maximum. It returns the TrueIds that are to be
        /// excluded.
        /// </summary>
        private List<int> GetReachMaxAmountRewards()
        {
            var role = _christinaManager.Player;
            return (from grp in role.RewardEntities.GroupBy(reward => reward.TrueId)
                let rewardEntities = grp.ToList()
                where rewardEntities[0].IsReachMaxAmount(rewardEntities)
                select grp.Key).ToList();
        }

        /// <summary>
        /// Needs the player's role to hold at least one active ability, because every check uses
        /// the ability at index 0.
        /// </summary>
        private List<ItemWeightData> FilterRewards(List<ItemWeightData> rewards)
        {
            var playerRole = _christinaManager.PlayerRole;
            return rewards.Where(reward =>
            {
                var rewardData= _dataManager.RewardDataCache[reward.Id];
                return rewardData.IsSuitableClass(playerRole.RoleState.ActiveAbilities[0].Id);
            }).ToList();
        }

        /// <summary>
        /// The index refers to the list built by the latest CreateRewards call.
        /// </summary>
        public void SelectReward(int index)
        {
            var rewardEntity = _rewardEntities[index];
            Debug.Log("Select Reward:" + rewardEntity.Id);
            _christinaManager.PlayerRole.RoleState.AddReward(rewardEntity, true);
        }

        #endregion
    }
}
