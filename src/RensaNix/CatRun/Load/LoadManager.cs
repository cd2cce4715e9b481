/*
 * Switches scenes by starting Unity's asynchronous load and returning at once, with no progress or
 * completion handle.
 */
using UnityEngine.SceneManagement;
using RensaNix.CatRun.GameFramework.Template;

namespace RensaNix.CatRun.Load
{
    /// <summary>
    /// 切换场景: 异步加载, 调用方先打开的 Loading 界面一直显示到新场景替换旧场景
    /// </summary>
    public class LoadManager : SingletonBehaviour<LoadManager>
    {
        public void Load(string sceneName)
        {
            SceneManager.LoadSceneAsync(sceneName);
        }
    }
}
