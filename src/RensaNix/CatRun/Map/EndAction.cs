namespace RensaNix.CatRun.Map
{
    /// <summary>Called once when a window or an event of the map is done.</summary>
    public delegate void EndAction();
}
