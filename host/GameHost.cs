/*
 * Does Unity's part for the game: it registers the scenes' builders, starts the first scene, runs
 * the frame loop, routes typed input (click, hold, slide, key, wait) to the objects on screen, and
 * tells what the screen shows.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DigitalRubyShared;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace RensaNix.CatRun.Host
{
    public class GameHost
    {
        public const string FirstScene = "MainMenu";

        /// <summary>How long a hold lasts before the finger is lifted.</summary>
        public const float HoldSeconds = 1f;

        /// <summary>Registers the scenes, loads the first one and runs its first frame (Awake, Start).</summary>
        public void Start()
        {
            FrameLoop.Reset();
            Scenes.Register();
            SceneManager.LoadScene(FirstScene);
            FrameLoop.Frame();
        }

        public bool Quit => Application.QuitRequested;

        /// <summary>Carries out one command line and returns what it prints.</summary>
        public IEnumerable<string> Execute(string line)
        {
            string[] parts = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) return Array.Empty<string>();
            string arg = parts.Length > 1 ? parts[1].Trim() : "";
            switch (parts[0].ToLowerInvariant())
            {
                case "click": return Click(arg);
                case "hold": return Hold(arg);
                case "slide": return Slide(arg);
                case "key": return Key(arg);
                case "wait":
                    if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds) || seconds < 0)
                        return new[] { "wait needs a number of seconds" };
                    Wait(seconds);
                    return Array.Empty<string>();
                case "screen": return Screen();
                case "quit":
                    Application.Quit();
                    return Array.Empty<string>();
                default: return new[] { "unknown command: " + parts[0] + " (click, hold, slide, key, wait, screen, quit)" };
            }
        }

        public void Wait(float seconds) => FrameLoop.Run(seconds);

        /// <summary>The active object of that name, or whose path ends with it ("Parent/Child").</summary>
        public GameObject Find(string name) =>
            OnScreen().FirstOrDefault(go => go.name == name || PathOf(go).EndsWith("/" + name));

        /// <summary>
        /// A finger's tap: the pointer enters, the click reaches the object's click handlers (a
        /// Button, a Toggle) and its tap recognizers, and the pointer leaves.
        /// </summary>
        public IEnumerable<string> Click(string name)
        {
            GameObject go = Find(name);
            if (go == null) return new[] { "nothing named " + name + " on screen" };
            var data = new PointerEventData();
            EventSystem.current.SetSelectedGameObject(go);
            IPointerClickHandler[] handlers = Handlers<IPointerClickHandler>(go);
            TapGestureRecognizerComponentScript[] taps = Recognizers<TapGestureRecognizerComponentScript>(go);
            if (handlers.Length == 0 && taps.Length == 0) return new[] { name + " does not take a click" };
            foreach (IPointerEnterHandler handler in Handlers<IPointerEnterHandler>(go)) Send(() => handler.OnPointerEnter(data));
            foreach (IPointerClickHandler handler in handlers) Send(() => handler.OnPointerClick(data));
            foreach (TapGestureRecognizerComponentScript tap in taps) Send(() => tap.Raise(GestureRecognizerState.Ended));
            foreach (IPointerExitHandler handler in Handlers<IPointerExitHandler>(go)) Send(() => handler.OnPointerExit(data));
            FrameLoop.Frame();
            return Array.Empty<string>();
        }

        /// <summary>
        /// A finger held on the object for HoldSeconds: the pointer enters, its long-press
        /// recognizers begin, the clock runs on, they end, and the pointer leaves. Returns what
        /// showed on screen while the finger was down (a tip), since it is gone once it lifts.
        /// </summary>
        public IEnumerable<string> Hold(string name)
        {
            GameObject go = Find(name);
            if (go == null) return new[] { "nothing named " + name + " on screen" };
            var data = new PointerEventData();
            LongPressGestureRecognizerComponentScript[] presses = Recognizers<LongPressGestureRecognizerComponentScript>(go);
            IPointerEnterHandler[] enters = Handlers<IPointerEnterHandler>(go);
            if (presses.Length == 0 && enters.Length == 0) return new[] { name + " does not take a hold" };
            var before = new HashSet<string>(Screen());
            foreach (IPointerEnterHandler handler in enters) Send(() => handler.OnPointerEnter(data));
            foreach (LongPressGestureRecognizerComponentScript press in presses) Send(() => press.Raise(GestureRecognizerState.Began));
            FrameLoop.Run(HoldSeconds);
            List<string> shown = Screen().Where(line => !before.Contains(line)).ToList();
            foreach (LongPressGestureRecognizerComponentScript press in presses) Send(() => press.Raise(GestureRecognizerState.Ended));
            foreach (IPointerExitHandler handler in Handlers<IPointerExitHandler>(go)) Send(() => handler.OnPointerExit(data));
            FrameLoop.Frame();
            return shown;
        }

        /// <summary>A finger drags the slider (arg "NAME VALUE") to the value, which the slider clamps.</summary>
        public IEnumerable<string> Slide(string arg)
        {
            int space = arg.LastIndexOf(' ');
            if (space < 0 || !float.TryParse(arg.Substring(space + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out float value))
                return new[] { "slide needs a name and a value" };
            string name = arg.Substring(0, space).Trim();
            GameObject go = Find(name);
            if (go == null) return new[] { "nothing named " + name + " on screen" };
            Slider slider = go.GetComponent<Slider>();
            if (slider == null || !slider.IsInteractable()) return new[] { name + " does not take a slide" };
            Send(() => slider.value = value);
            FrameLoop.Frame();
            return Array.Empty<string>();
        }

        public IEnumerable<string> Key(string name)
        {
            if (!Enum.TryParse(name, true, out KeyCode key) || key == KeyCode.None)
                return new[] { "unknown key: " + name };
            Input.PressKey(key);
            FrameLoop.Frame();
            FrameLoop.Frame();
            return Array.Empty<string>();
        }

        /// <summary>
        /// Each active text with its object's name, each active button with whether it can be
        /// clicked, each slider with its value, and each object that takes a tap or a hold.
        /// </summary>
        public IEnumerable<string> Screen()
        {
            var lines = new List<string> { "-- " + SceneManager.GetActiveScene().name + " --" };
            foreach (GameObject go in OnScreen())
            {
                foreach (Component c in go.GetComponents<Component>())
                {
                    switch (c)
                    {
                        case Text t when t.enabled: lines.Add(go.name + ": " + t.text); break;
                        case TMP_Text t when t.enabled: lines.Add(go.name + ": " + t.text); break;
                        case Button b when b.enabled:
                            lines.Add("[" + go.name + "]" + (b.interactable ? "" : " (can't be clicked)"));
                            break;
                        case Toggle t when t.enabled: lines.Add("[" + (t.isOn ? "x" : " ") + "] " + go.name); break;
                        case Slider s when s.enabled:
                            lines.Add("[" + go.name + "] " + s.value.ToString("0.##", CultureInfo.InvariantCulture) + " (slide)");
                            break;
                    }
                }
                if (Recognizers<TapGestureRecognizerComponentScript>(go).Length > 0) lines.Add("[" + go.name + "] (tap)");
                if (Recognizers<LongPressGestureRecognizerComponentScript>(go).Length > 0) lines.Add("[" + go.name + "] (hold)");
            }
            return lines;
        }

        /// <summary>The active objects, parents before children, in the order they were made.</summary>
        private static IEnumerable<GameObject> OnScreen() =>
            UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.parent == null)
                .SelectMany(Walk).Select(t => t.gameObject).Where(g => g.activeInHierarchy);

        private static IEnumerable<Transform> Walk(Transform t) =>
            new[] { t }.Concat(Enumerable.Range(0, t.childCount).SelectMany(i => Walk(t.GetChild(i))));

        private static string PathOf(GameObject go) =>
            go.transform.parent == null ? go.name : PathOf(go.transform.parent.gameObject) + "/" + go.name;

        /// <summary>Sends one input event; an exception in the game's handler is logged and the run goes on, as the event system does.</summary>
        private static void Send(Action send)
        {
            try
            {
                send();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        /// <summary>The enabled recognizers on the object, or whose view is the object.</summary>
        private static T[] Recognizers<T>(GameObject go) where T : GestureRecognizerComponentScriptBase =>
            UnityEngine.Object.FindObjectsOfType<T>()
                .Where(r => r.isActiveAndEnabled && (r.GestureView == go || (r.GestureView == null && r.gameObject == go)))
                .ToArray();

        /// <summary>The handlers of the object, or of its nearest parent that has one, as the event system finds them.</summary>
        private static T[] Handlers<T>(GameObject go)
        {
            for (Transform t = go.transform; t != null; t = t.parent)
            {
                T[] found = t.GetComponents<T>().Where(h => !(h is Behaviour b) || b.isActiveAndEnabled).ToArray();
                if (found.Length > 0) return found;
            }
            return Array.Empty<T>();
        }
    }
}
