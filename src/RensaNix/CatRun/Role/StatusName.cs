namespace RensaNix.CatRun.Role
{
    /// <summary>
    /// 角色状态名
    /// </summary>
    public enum StatusName
    {
        None,
        Freeze
    }
}
