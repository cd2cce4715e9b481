/*
 * The battle's objects in the "Main" scene.
 */
namespace RensaNix.CatRun.Host
{
    public static class BattleScene
    {
        public static void Build()
        {
        }
    }
}
