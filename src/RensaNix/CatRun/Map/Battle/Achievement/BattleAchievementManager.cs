/*
 * Stand-in for the battle's achievement counting: what the battle reports is only recorded in
 * AchievementRecord.
 */
using RensaNix.CatRun.Achievement;
using RensaNix.CatRun.Dice;
using RensaNix.CatRun.GameFramework.Base;

namespace RensaNix.CatRun.Map.Battle.Achievement
{
    public class BattleAchievementManager : GameManagerComponent
    {
        /// <summary>
        /// 玩家打出一个骰子
        /// </summary>
        public void RaisePlayCard(DiceEntity diceEntity)
        {
            AchievementRecord.AddStat("PlayCard", 1);
        }
    }
}
