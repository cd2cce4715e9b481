/*
 * Stand-in for the Unity engine's player loop: one frame at a time on a simulated clock with a
 * fixed step. A frame runs Start for new behaviours, FixedUpdate, Update, due Invokes and
 * coroutines, the plug-ins' per-frame work, LateUpdate, end-of-frame coroutines, and then the
 * destroys and the scene load that were asked for. It also sends the MonoBehaviour messages found
 * by name, whatever their access, as the engine does.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static partial class FrameLoop
    {
        public const float Step = 0.02f;

        private static readonly List<GameObject> _gameObjects = new List<GameObject>();
        private static readonly List<MonoBehaviour> _behaviours = new List<MonoBehaviour>();
        private static readonly List<Coroutine> _coroutines = new List<Coroutine>();
        private static readonly List<Invocation> _invocations = new List<Invocation>();
        private static readonly List<(Object target, float time)> _destroys = new List<(Object, float)>();
        private static readonly Dictionary<(Type, string), MethodInfo> _methods = new Dictionary<(Type, string), MethodInfo>();
        private static int _deferral;

        /// <summary>Per-frame work of the plug-in stand-ins (tweens, timers), run after the coroutines.</summary>
        public static event Action Updated;

        /// <summary>Run after the end of frame; a scene load asked for during the frame happens here.</summary>
        internal static event Action FrameEnded;

        public static bool InFrame { get; private set; }

        private class Invocation
        {
            public MonoBehaviour Target;
            public string Method;
            public float Due;
            public float Repeat;
        }

        internal static void Register(GameObject go) => _gameObjects.Add(go);

        internal static void Register(MonoBehaviour mb) => _behaviours.Add(mb);

        internal static IEnumerable<GameObject> AllGameObjects() => _gameObjects.Where(g => !g.IsDestroyed).ToList();

        internal static Type DefaultConcreteType(Type abstractType) =>
            abstractType == typeof(Renderer) ? typeof(MeshRenderer) : abstractType;

        /// <summary>
        /// While deferred, added components and activation changes run no messages, as when a scene
        /// or a prefab is read: the fields are filled first, then Awake and OnEnable run.
        /// </summary>
        public static void BeginDeferral() => _deferral++;

        public static void EndDeferral() => EndDeferral(true);

        internal static void EndDeferral(bool refresh)
        {
            _deferral--;
            if (_deferral == 0 && refresh)
            {
                foreach (GameObject go in AllGameObjects().Where(g => g.transform.parent == null))
                    RefreshActivation(go);
            }
        }

        /// <summary>
        /// Brings the messages of every behaviour under root in line with its state: Awake once its
        /// object is active, OnEnable when it becomes active and enabled, OnDisable when it stops
        /// being so. Coroutines stop when their object is deactivated.
        /// </summary>
        internal static void RefreshActivation(GameObject root)
        {
            if (_deferral > 0 || root == null) return;
            foreach (Transform t in root.transform.SelfAndDescendants().ToList())
            {
                GameObject go = t.gameObject;
                foreach (MonoBehaviour mb in go.Components.OfType<MonoBehaviour>().ToList())
                {
                    if (mb.IsDestroyed) continue;
                    bool active = go.activeInHierarchy;
                    if (active && !mb.AwakeCalled)
                    {
                        mb.AwakeCalled = true;
                        CallMessage(mb, "Awake", null);
                    }
                    if (mb.IsDestroyed) continue;
                    active = go.activeInHierarchy;
                    bool shouldEnable = active && mb.enabled;
                    if (shouldEnable && !mb.EnableCalled)
                    {
                        mb.EnableCalled = true;
                        CallMessage(mb, "OnEnable", null);
                    }
                    else if (!shouldEnable && mb.EnableCalled)
                    {
                        mb.EnableCalled = false;
                        CallMessage(mb, "OnDisable", null);
                    }
                    if (!go.activeInHierarchy) StopCoroutine(mb, c => true);
                }
            }
        }

        private static MethodInfo FindMethod(Type type, string name)
        {
            if (_methods.TryGetValue((type, name), out MethodInfo m)) return m;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(x => x.Name == name && !x.IsGenericMethodDefinition)
                    .OrderBy(x => x.GetParameters().Length).FirstOrDefault();
                if (m != null) break;
            }
            return _methods[(type, name)] = m;
        }

        internal static bool HasMessage(MonoBehaviour mb, string name) => FindMethod(mb.GetType(), name) != null;

        /// <summary>Calls a message by name; an exception is logged, as the engine does, and the loop goes on.</summary>
        internal static object CallMessage(MonoBehaviour mb, string name, object[] args)
        {
            MethodInfo m = FindMethod(mb.GetType(), name);
            if (m == null) return null;
            int count = m.GetParameters().Length;
            object[] actual = count == 0 ? null : (args ?? new object[count]).Take(count).ToArray();
            try
            {
                return m.Invoke(mb, actual);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return null;
            }
        }

        // ---------------------------------------------------------------- frames

        /// <summary>Runs one frame.</summary>
        public static void Frame()
        {
            InFrame = true;
            try
            {
                Time.Advance(Step);
                Input.BeginFrame();
                RunStarts();
                // FixedUpdate runs exactly once per frame here, in step with each Frame call,
                // whereas Unity runs it zero or more times a frame, as often as its fixed timestep
                // needs to keep up with the frame's time.
                foreach (MonoBehaviour mb in Live()) if (mb.EnableCalled) CallIfPresent(mb, "FixedUpdate");
                Physics.Simulate(Time.fixedDeltaTime);
                foreach (MonoBehaviour mb in Live()) if (mb.EnableCalled) CallIfPresent(mb, "Update");
                RunInvokes();
                ResumeCoroutines(endOfFrame: false);
                Updated?.Invoke();
                foreach (MonoBehaviour mb in Live()) if (mb.EnableCalled) CallIfPresent(mb, "LateUpdate");
                ResumeCoroutines(endOfFrame: true);
                RunDestroys();
            }
            finally
            {
                InFrame = false;
            }
            FrameEnded?.Invoke();
        }

        /// <summary>Runs frames until the clock has moved on by the given seconds.</summary>
        public static void Run(float seconds)
        {
            float end = Time.unscaledTime + seconds - Step * 0.5f;
            do Frame();
            while (Time.unscaledTime < end && !Application.QuitRequested);
        }

        private static List<MonoBehaviour> Live()
        {
            _behaviours.RemoveAll(b => b.IsDestroyed);
            return _behaviours.ToList();
        }

        private static void CallIfPresent(MonoBehaviour mb, string name)
        {
            if (!mb.IsDestroyed && HasMessage(mb, name)) CallMessage(mb, name, null);
        }

        private static void RunStarts()
        {
            for (int pass = 0; pass < 10; pass++)
            {
                var pending = Live().Where(b => b.EnableCalled && !b.StartCalled).ToList();
                if (pending.Count == 0) return;
                foreach (MonoBehaviour mb in pending)
                {
                    if (mb.IsDestroyed || !mb.EnableCalled || mb.StartCalled) continue;
                    mb.StartCalled = true;
                    if (CallMessage(mb, "Start", null) is IEnumerator routine) StartCoroutine(mb, routine);
                }
            }
        }

        // ---------------------------------------------------------------- invoke

        internal static void Invoke(MonoBehaviour mb, string method, float time, float repeat) =>
            _invocations.Add(new Invocation { Target = mb, Method = method, Due = Time.time + time, Repeat = repeat });

        internal static void CancelInvoke(MonoBehaviour mb, string method) =>
            _invocations.RemoveAll(i => i.Target == mb && (method == null || i.Method == method));

        private static void RunInvokes()
        {
            foreach (Invocation inv in _invocations.OrderBy(i => i.Due).ToList())
            {
                if (!_invocations.Contains(inv) || inv.Due > Time.time) continue;
                if (inv.Target.IsDestroyed)
                {
                    _invocations.Remove(inv);
                    continue;
                }
                if (inv.Repeat > 0) inv.Due += inv.Repeat;
                else _invocations.Remove(inv);
                CallMessage(inv.Target, inv.Method, null);
            }
        }

        // ---------------------------------------------------------------- coroutines

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) return null;
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine(owner, routine);
            _coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutine(MonoBehaviour owner, Func<Coroutine, bool> which)
        {
            foreach (Coroutine co in _coroutines.Where(c => c.Owner == owner && which(c)).ToList())
            {
                co.Done = true;
                _coroutines.Remove(co);
            }
        }

        private static void ResumeCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in _coroutines.ToList())
            {
                if (co.Done || co.Owner.IsDestroyed)
                {
                    _coroutines.Remove(co);
                    continue;
                }
                if (co.WaitEndOfFrame != endOfFrame) continue;
                if (co.ResumeFrame > Time.frameCount) continue;
                if (co.ResumeTime > Time.time) continue;
                if (co.WaitFor != null && !co.WaitFor.Done) continue;
                if (co.WaitOperation != null && !co.WaitOperation.isDone) continue;
                Advance(co);
            }
        }

        /// <summary>Runs a coroutine until its next wait; a nested IEnumerator runs at once.</summary>
        private static void Advance(Coroutine co)
        {
            co.WaitFor = null;
            co.WaitOperation = null;
            co.WaitEndOfFrame = false;
            co.ResumeTime = 0f;
            co.ResumeFrame = Time.frameCount + 1;
            while (!co.Done)
            {
                IEnumerator top = co.Stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Finish(co);
                    return;
                }
                if (co.Done) return;
                if (!moved)
                {
                    co.Stack.Pop();
                    if (co.Stack.Count == 0)
                    {
                        Finish(co);
                        return;
                    }
                    continue;
                }
                switch (top.Current)
                {
                    case WaitForSeconds w:
                        co.ResumeTime = Time.time + w.Seconds;
                        return;
                    case WaitForEndOfFrame _:
                        co.WaitEndOfFrame = true;
                        co.ResumeFrame = Time.frameCount;
                        return;
                    case Coroutine other:
                        if (other.Done) continue;
                        co.WaitFor = other;
                        return;
                    case AsyncOperation op:
                        if (op.isDone) continue;
                        co.WaitOperation = op;
                        return;
                    case IEnumerator nested:
                        co.Stack.Push(nested);
                        continue;
                    // Any other yielded value, null and WaitForFixedUpdate included, resumes at
                    // the next frame's coroutine pass after Update. Unity instead resumes
                    // WaitForFixedUpdate right after the physics step, before Update.
                    default:
                        return;
                }
            }
        }

        private static void Finish(Coroutine co)
        {
            co.Done = true;
            _coroutines.Remove(co);
        }

        // ---------------------------------------------------------------- destroy

        internal static void ScheduleDestroy(Object target, float time) => _destroys.Add((target, Time.time + time));

        private static void RunDestroys()
        {
            foreach (var d in _destroys.ToList())
            {
                if (d.time > Time.time) continue;
                _destroys.Remove(d);
                if (d.target) DestroyNow(d.target);
            }
        }

        internal static void DestroyNow(Object target)
        {
            switch (target)
            {
                case GameObject go:
                    var all = go.transform.SelfAndDescendants().ToList();
                    foreach (Transform t in all)
                        foreach (MonoBehaviour mb in t.gameObject.Components.OfType<MonoBehaviour>().ToList())
                            DisableForDestroy(mb);
                    foreach (Transform t in all)
                        foreach (MonoBehaviour mb in t.gameObject.Components.OfType<MonoBehaviour>().ToList())
                            DestroyBehaviour(mb);
                    go.transform.SetParentSilently(null, false);
                    foreach (Transform t in all)
                    {
                        foreach (Component c in t.gameObject.Components) c.IsDestroyed = true;
                        t.gameObject.IsDestroyed = true;
                    }
                    _gameObjects.RemoveAll(g => g.IsDestroyed);
                    break;
                case Transform _:
                    Debug.LogError("Destroying the transform component is not permitted.");
                    break;
                case MonoBehaviour mb:
                    DisableForDestroy(mb);
                    DestroyBehaviour(mb);
                    mb.gameObject.Components.Remove(mb);
                    mb.IsDestroyed = true;
                    break;
                case Component c:
                    c.gameObject.Components.Remove(c);
                    c.IsDestroyed = true;
                    break;
                default:
                    target.IsDestroyed = true;
                    break;
            }
        }

        private static void DisableForDestroy(MonoBehaviour mb)
        {
            if (!mb.EnableCalled) return;
            mb.EnableCalled = false;
            CallMessage(mb, "OnDisable", null);
        }

        private static void DestroyBehaviour(MonoBehaviour mb)
        {
            StopCoroutine(mb, c => true);
            CancelInvoke(mb, null);
            if (mb.AwakeCalled && !mb.IsDestroyed) CallMessage(mb, "OnDestroy", null);
        }

        /// <summary>Destroys every object that is not kept across scene loads.</summary>
        internal static void UnloadScene()
        {
            foreach (GameObject go in AllGameObjects().Where(g => g.transform.parent == null && !g.IsPersistent))
                if (go) DestroyNow(go);
        }

        /// <summary>Ends everything: every object is destroyed and the clock starts again.</summary>
        public static void Reset()
        {
            foreach (GameObject go in AllGameObjects().Where(g => g.transform.parent == null))
                if (go) DestroyNow(go);
            _gameObjects.Clear();
            _behaviours.Clear();
            _coroutines.Clear();
            _invocations.Clear();
            _destroys.Clear();
            _deferral = 0;
            Time.Reset();
            Input.Reset();
            Application.QuitRequested = false;
            ResetHandlers?.Invoke();
        }

        /// <summary>The plug-in stand-ins' own state that a reset clears.</summary>
        public static event Action ResetHandlers;
    }
}
