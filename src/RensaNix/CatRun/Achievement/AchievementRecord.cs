/*
 * Stand-in for the Steam achievements and stats service: the game's achievement calls
 * (SteamUtils, BattleAchievementManager) only record here what they would have sent, so that
 * nothing else is observable.
 */
using System.Collections.Generic;

namespace RensaNix.CatRun.Achievement
{
    public static class AchievementRecord
    {
        /// <summary>
        /// 解锁过的成就名, 按解锁顺序
        /// </summary>
        public static List<string> Unlocked { get; } = new List<string>();

        /// <summary>
        /// 统计数值, 按名字累加
        /// </summary>
        public static Dictionary<string, int> Stats { get; } = new Dictionary<string, int>();

        public static void Unlock(string name)
        {
            if (!Unlocked.Contains(name))
            {
                Unlocked.Add(name);
            }
        }

        public static void AddStat(string name, int amount)
        {
            Stats.TryGetValue(name, out int value);
            Stats[name] = value + amount;
        }
    }
}
