namespace RensaNix.CatRun.Role
{
    /// <summary>
    /// 手上/场上骰子的变动, 界面按它播放动画
    /// </summary>
    public enum DiceChangeAction
    {
        Add,
        Remove,
        Destroy
    }
}
