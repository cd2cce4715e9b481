/*
 * Stand-in for the Unity engine's runtime services: Time on the FrameLoop's simulated clock,
 * Input from keys that the host presses, Debug logging, Application, Screen, PlayerPrefs kept in
 * a file in the working folder, and Resources read from the Resources folder beside the program.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace UnityEngine
{
    public static partial class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float fixedDeltaTime { get; set; } = FrameLoop.Step;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; private set; }
        /// <summary>
        /// The simulated clock is also used for this value, so it moves only as frames advance,
        /// unlike Unity, which reports real elapsed time.
        /// </summary>
        public static float realtimeSinceStartup => unscaledTime;

        internal static void Advance(float step)
        {
            unscaledTime += step;
            deltaTime = step * timeScale;
            time += deltaTime;
            frameCount++;
        }

        internal static void Reset()
        {
            time = deltaTime = unscaledTime = 0f;
            timeScale = 1f;
            frameCount = 0;
        }
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27
    }

    public static partial class Input
    {
        private static readonly HashSet<KeyCode> _queued = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> _held = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> _up = new HashSet<KeyCode>();

        /// <summary>The host presses a key: it is down in the next frame and up in the frame after.</summary>
        public static void PressKey(KeyCode key) => _queued.Add(key);

        internal static void BeginFrame()
        {
            _up.Clear();
            _up.UnionWith(_held);
            _held.Clear();
            _held.UnionWith(_queued);
            _queued.Clear();
        }

        internal static void Reset()
        {
            _queued.Clear();
            _held.Clear();
            _up.Clear();
        }

        public static bool GetKeyUp(KeyCode key) => _up.Contains(key);
    }

    public enum LogType
    {
        Error,
        Warning,
        Log,
        Exception
    }

    public static partial class Debug
    {
        /// <summary>Plain logs go to the error stream only when this is set; warnings and errors always do.</summary>
        public static bool Verbose;

        private static void Write(LogType type, string text)
        {
            Application.RaiseLog(text, type);
            if (type != LogType.Log || Verbose) Console.Error.WriteLine("[" + type + "] " + text);
        }

        public static void Log(object message) => Write(LogType.Log, message?.ToString());
        public static void LogWarning(object message) => Write(LogType.Warning, message?.ToString());
        public static void LogError(object message) => Write(LogType.Error, message?.ToString());
        public static void LogException(Exception exception) => Write(LogType.Exception, exception.ToString());
    }

    public static partial class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        public static bool isPlaying => true;

        /// <summary>Set by Quit; the host ends when it sees it.</summary>
        public static bool QuitRequested { get; internal set; }

        public static void Quit() => QuitRequested = true;

        /// <summary>
        /// The stack trace argument is always empty here, whereas Unity passes the call stack text.
        /// </summary>
        internal static void RaiseLog(string text, LogType type) => logMessageReceived?.Invoke(text, "", type);
    }

    public static partial class Screen
    {
        /// <summary>
        /// The size is fixed here, unlike Unity, which reports the actual window or display size.
        /// </summary>
        public static int width => 1920;
        public static int height => 1080;
    }

    /// <summary>Kept in PlayerPrefs.json in the working folder, written at each change.</summary>
    public static partial class PlayerPrefs
    {
        private static Dictionary<string, object> _values;

        private static string FilePath => Path.Combine(Environment.CurrentDirectory, "PlayerPrefs.json");

        private static Dictionary<string, object> Values
        {
            get
            {
                if (_values == null)
                {
                    _values = File.Exists(FilePath)
                        ? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(FilePath))
                        : new Dictionary<string, object>();
                }
                return _values;
            }
        }

        private static void Set(string key, object value)
        {
            Values[key] = value;
            // Every change writes the whole file at once, whereas Unity keeps changes in memory
            // until Save is called or the application quits.
            Save();
        }

        public static void Save() => File.WriteAllText(FilePath, JsonConvert.SerializeObject(Values, Formatting.Indented));

        /// <summary>Reads the file again, as a new start of the program does.</summary>
        public static void Reload() => _values = null;

        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static void DeleteKey(string key)
        {
            if (Values.Remove(key)) Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        public static void SetInt(string key, int value) => Set(key, (long)value);
        public static void SetFloat(string key, float value) => Set(key, (double)value);
        public static void SetString(string key, string value) => Set(key, value);

        public static int GetInt(string key, int defaultValue = 0) =>
            Values.TryGetValue(key, out object v) && v is long l ? (int)l : defaultValue;

        public static float GetFloat(string key, float defaultValue = 0f) =>
            Values.TryGetValue(key, out object v) && v is double d ? (float)d : defaultValue;

        public static string GetString(string key, string defaultValue = "") =>
            Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
    }

    public partial class TextAsset : Object
    {
        public TextAsset(string text) => this.text = text;

        public string text { get; }

        public override string ToString() => text;
    }

    public partial class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(Type type)
        {
            var so = (ScriptableObject)Cloner.CreateInstance(type);
            // The new instance takes the type's name here, unlike Unity, where a fresh instance
            // has an empty name.
            so.name = type.Name;
            return so;
        }
    }

    /// <summary>
    /// Reads the Resources folder beside the program: a TextAsset from a text file of that name,
    /// a ScriptableObject from its JSON file, and art (sprites, textures, materials, clips) as a
    /// blank placeholder of that name.
    /// </summary>
    public static partial class Resources
    {
        public static string Root = Path.Combine(AppContext.BaseDirectory, "Resources");

        private static string FindFile(string path)
        {
            string dir = Path.Combine(Root, Path.GetDirectoryName(path) ?? "");
            if (!Directory.Exists(dir)) return null;
            string[] files = Directory.GetFiles(dir, Path.GetFileName(path) + ".*");
            return files.Length > 0 ? files[0] : null;
        }

        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));

        public static Object Load(string path, Type type)
        {
            Object result;
            if (type == typeof(TextAsset))
            {
                string file = FindFile(path);
                if (file == null) return null;
                result = new TextAsset(File.ReadAllText(file));
            }
            else if (typeof(ScriptableObject).IsAssignableFrom(type))
            {
                string file = FindFile(path);
                if (file == null) return null;
                ScriptableObject so = ScriptableObject.CreateInstance(type);
                JsonConvert.PopulateObject(File.ReadAllText(file), so);
                result = so;
            }
            else
            {
                // Types other than TextAsset and ScriptableObject yield a blank object even when
                // no file of that name exists, unlike Unity, which returns null for a missing
                // asset.
                result = (Object)Cloner.CreateInstance(type);
            }
            result.name = Path.GetFileName(path);
            return result;
        }
    }
}
