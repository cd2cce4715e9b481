namespace RensaNix.CatRun.Event
{
    /// <summary>
    /// What a map event changes (EventData.Type): the player's HP, coins or food, or, while it
    /// goes on, it keeps bad events away. The values are the numbers stored in the event data.
    /// </summary>
    public enum EventType
    {
        Hp = 0,
        Money = 1,
        Starve = 2,
        AvoidNegativeEvents = 3
    }
}
