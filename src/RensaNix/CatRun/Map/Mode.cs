namespace RensaNix.CatRun.Map
{
    /// <summary>
    /// 游戏模式, 存为整数 (UnlockInfo.Cmode, PassInfo.Mode). 普通模式即简单模式: 没有诅咒
    /// </summary>
    public enum Mode
    {
        Simple = 0,
        Common = Simple,
        Hard = 1,
        Endless = 2
    }
}
