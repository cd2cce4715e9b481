/*
 * Event names the battle state machine waits on: ending the player's turn, fleeing, and confirming
 * death.
 */
namespace RensaNix.CatRun.Battle.Process
{
    /// <summary>
    /// 战斗流程的事件名
    /// </summary>
    public static class BattleEvents
    {
        public const string EndPlayerTurn = "EndPlayerTurn";
        public const string RunAway = "RunAway";
        public const string ConfirmDie = "ConfirmDie";
    }
}
