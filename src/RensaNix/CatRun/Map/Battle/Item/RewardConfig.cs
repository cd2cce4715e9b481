/*
 * Holds how many reward choices are offered at once; RewardManager reads it.
 */
namespace RensaNix.CatRun.Map.Battle.Item
{
    public static class RewardConfig
    {
        /// <summary>
        /// 选择区域拥有几个奖励
        /// </summary>
        public static int SelectableRewardCount = 3;
    }
}
