/*
 * The scenes' builders, one a scene name: each makes the objects that the scene holds, named as
 * the code looks them up, with their serialized fields set, as Unity reads them from the scene.
 */
using UnityEngine.SceneManagement;

namespace RensaNix.CatRun.Host
{
    public static class Scenes
    {
        public static void Register()
        {
            SceneManager.Builders[GameHost.FirstScene] = MainMenuScene.Build;
            SceneManager.Builders["Main"] = MainScene.Build;
        }
    }
}
