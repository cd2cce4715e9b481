/*
 * Stand-in for the Unity engine's SceneManager: loading a scene by name unloads the objects of the
 * current one (all but those kept with DontDestroyOnLoad) and runs the builder that the host
 * registered for that name, which makes the scene's objects as the scene file would.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public partial struct Scene
    {
        public string name { get; internal set; }
    }

    public enum LoadSceneMode
    {
        Single
    }

    public static partial class SceneManager
    {
        /// <summary>The host's builders, one a scene name.</summary>
        public static readonly Dictionary<string, Action> Builders = new Dictionary<string, Action>();

        private static Scene _active;
        private static (string name, AsyncOperation op)? _pending;

        static SceneManager()
        {
            FrameLoop.FrameEnded += () =>
            {
                if (_pending == null) return;
                var (name, op) = _pending.Value;
                _pending = null;
                Load(name);
                op.Complete();
            };
            FrameLoop.ResetHandlers += () =>
            {
                _pending = null;
                _active = default;
            };
        }

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() => _active;

        /// <summary>Inside a frame the scene loads when the frame ends; outside one, at once.</summary>
        public static void LoadScene(string sceneName)
        {
            if (FrameLoop.InFrame) LoadSceneAsync(sceneName);
            else Load(sceneName);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var op = new AsyncOperation();
            _pending = (sceneName, op);
            return op;
        }

        private static void Load(string sceneName)
        {
            if (!Builders.TryGetValue(sceneName, out Action build))
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            FrameLoop.UnloadScene();
            _active = new Scene { name = sceneName };
            FrameLoop.BeginDeferral();
            try
            {
                build();
            }
            finally
            {
                FrameLoop.EndDeferral();
            }
            sceneLoaded?.Invoke(_active, LoadSceneMode.Single);
        }
    }
}
