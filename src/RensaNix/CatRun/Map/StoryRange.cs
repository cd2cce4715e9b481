namespace RensaNix.CatRun.Map
{
    /// <summary>
    /// The story groups of the main events: group g holds the main event ids from g * 100 up to,
    /// not including, (g + 1) * 100. Level n's stories are group FirstLevelGroup + n.
    /// </summary>
    public static class StoryRange
    {
        public const int FirstLevelGroup = 10;

        public static int[] ToRange(this int group)
        {
            return new[] { group * 100, (group + 1) * 100 };
        }
    }
}
