/*
 * The main-menu scene: the game's managers.
 */
using RensaNix.CatRun.Audio;
using RensaNix.CatRun.Battle;
using UnityEngine;

namespace RensaNix.CatRun.Host
{
    public static class MainMenuScene
    {
        public static void Build()
        {
            var managers = new GameObject("GameManager");
            managers.AddComponent<AudioManager>();
            managers.AddComponent<CoroutineTaskManager>();
        }
    }
}
