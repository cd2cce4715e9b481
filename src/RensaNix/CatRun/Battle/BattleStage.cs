/*
 * Stages in the order the battle flow sets them: the turns, then comparison, duel and turn end.
 */
namespace RensaNix.CatRun.Battle
{
    /// <summary>
    /// 战斗一个回合里的阶段; 名字即术语 CodeText/BattleStage/BattleStage_X
    /// </summary>
    public enum BattleStage
    {
        TakeAction,
        MonsterTurn,
        BeforeComparePoint,
        ComparePoint,
        AfterComparePoint,
        Duel,
        AfterDuel,
        TurnEnd
    }
}
