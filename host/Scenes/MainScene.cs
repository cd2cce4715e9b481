/*
 * The "Main" scene: the run's map, with the battle's objects (BattleScene).
 */
using UnityEngine;

namespace RensaNix.CatRun.Host
{
    public static class MainScene
    {
        public static void Build()
        {
            new GameObject("Main");
            BattleScene.Build();
        }
    }
}
