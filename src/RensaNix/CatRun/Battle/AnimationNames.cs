/*
 * Animator state names used to play the passive ability icon's cast, shake, persist and idle
 * animations.
 */
namespace RensaNix.CatRun.Battle
{
    public static class AnimationNames
    {
        public static class UIPassiveAbility
        {
            public static string Cast = "Cast";
            public static string Shake = "Shake";
            public static string Persist = "Persist";
            public static string Idle = "Idle";
        }
    }
}
