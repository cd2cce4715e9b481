/*
 * Stand-in for the game's Steam achievement calls: each only records its achievement or stat in
 * AchievementRecord.
 */
using RensaNix.CatRun.Achievement;

namespace RensaNix.CatRun
{
    public static class SteamUtils
    {
        public static void UpdatePassFirstLevel()
        {
            AchievementRecord.AddStat("PassFirstLevel", 1);
        }

        public static void UnlockPassLevelMax()
        {
            AchievementRecord.Unlock("PassLevelMax");
        }

        public static void UnlockGetLegendInGolden()
        {
            AchievementRecord.Unlock("GetLegendInGolden");
        }

        public static void UnlockFirstTreasureIsMonster()
        {
            AchievementRecord.Unlock("FirstTreasureIsMonster");
        }
    }
}
