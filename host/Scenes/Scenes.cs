/*
 * The scenes' builders, one a scene name: each makes the objects that the scene holds, named as
 * the code looks them up, with their serialized fields set, as Unity reads them from the scene.
 */
using RensaNix.CatRun.Audio;
using RensaNix.CatRun.Battle;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace RensaNix.CatRun.Host
{
    public static class Scenes
    {
        public static void Register()
        {
            SceneManager.Builders[GameHost.FirstScene] = BuildMainMenu;
        }

        /// <summary>The main-menu scene: the game's managers.</summary>
        private static void BuildMainMenu()
        {
            var managers = new GameObject("GameManager");
            managers.AddComponent<AudioManager>();
            managers.AddComponent<CoroutineTaskManager>();
        }
    }
}
