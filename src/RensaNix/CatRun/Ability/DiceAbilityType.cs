namespace RensaNix.CatRun.Ability
{
    //骰子技能类型, 数值与骰子技能数据的 ExecutionId 一致
    public enum DiceAbilityType
    {
        TakeAttack = 1,
        AttackUp,
        RandomRetossSiteDice,
        RandomDestroySiteDice,
        ReplenishHandDice,
        ToMaxPointWhenLess,
        RetossSelfMinDice,
        RetossEnemyMaxDice,
        ReduceEnemyTotalPoint,
        RepatriateSiteDice,
        ToMinPoint,
        ReplenishDiceBeenDestroy,
        BackToHand
    }
}
