/*
 * Stand-in for Demigiant's DOTween: a tween moves a value from where it starts to its end value
 * over its duration, eased, at each frame of the FrameLoop's clock, then calls its OnComplete.
 * Tweens can be killed by id or target, and a coroutine can wait for one to complete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
    public delegate T DOGetter<out T>();

    public delegate void DOSetter<in T>(T pNewValue);

    public delegate void TweenCallback();

    public enum Ease
    {
        Unset,
        Linear,
        OutQuad,
        InCubic,
        OutCubic,
        InOutCubic
    }

    public enum PathType
    {
        Linear,
        CatmullRom
    }

    public enum PathMode
    {
        Ignore,
        Full3D
    }

    public abstract partial class Tween
    {
        internal object Id;
        internal object Target;
        internal TweenCallback Completed;
        internal Ease EaseType = Ease.OutQuad;
        internal float Duration;
        internal float Elapsed;
        internal bool Started;

        public bool IsActive() => DOTween.Active.Contains(this);

        internal abstract void Begin();

        internal abstract void Apply(float eased);

        /// <summary>Moves the tween on by dt; true once it has completed.</summary>
        internal bool Tick(float dt)
        {
            if (!Started)
            {
                Started = true;
                Begin();
            }
            Elapsed += dt;
            float t = Duration <= 0f ? 1f : Mathf.Clamp01(Elapsed / Duration);
            Apply(DOVirtual.Evaluate(EaseType, t));
            return t >= 1f;
        }
    }

    public partial class Tweener : Tween
    {
        private readonly Action _begin;
        private readonly Action<float> _apply;

        internal Tweener(Action begin, Action<float> apply)
        {
            _begin = begin;
            _apply = apply;
        }

        internal override void Begin() => _begin();

        internal override void Apply(float eased) => _apply(eased);
    }

    /// <summary>Waits while the tween is still running.</summary>
    internal sealed partial class TweenCompletion : CustomYieldInstruction
    {
        private readonly Tween _tween;

        public TweenCompletion(Tween tween) => _tween = tween;

        public override bool keepWaiting => _tween.IsActive();
    }

    public static partial class DOTween
    {
        internal static readonly List<Tween> Active = new List<Tween>();

        static DOTween()
        {
            FrameLoop.Updated += Update;
            FrameLoop.ResetHandlers += () => Active.Clear();
        }

        private static void Update()
        {
            foreach (Tween tween in Active.ToList())
            {
                if (!Active.Contains(tween)) continue;
                if (tween.Target is UnityEngine.Object o && o == null)
                {
                    Active.Remove(tween);
                    continue;
                }
                if (!tween.Tick(Time.deltaTime)) continue;
                Active.Remove(tween);
                tween.Completed?.Invoke();
            }
        }

        internal static Tweener Start<T>(DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration,
            Func<T, T, float, T> lerp, object target = null)
        {
            T start = default;
            var tween = new Tweener(() => start = getter(), eased => setter(lerp(start, endValue, eased)))
            {
                Duration = duration,
                Target = target
            };
            Active.Add(tween);
            return tween;
        }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration) =>
            Start(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t);

        public static Tweener To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration) =>
            Start(getter, setter, endValue, duration, (a, b, t) => (int)Math.Round(a + (b - a) * t));

        public static Tweener To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration) =>
            Start(getter, setter, endValue, duration, (a, b, t) =>
                new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t));

        /// <summary>Kills the tweens whose id or target is the given object; returns how many.</summary>
        public static int Kill(object targetOrId, bool complete = false)
        {
            List<Tween> killed = Active.Where(t => Equals(t.Id, targetOrId) || Equals(t.Target, targetOrId)).ToList();
            foreach (Tween tween in killed) tween.Kill(complete);
            return killed.Count;
        }
    }

    public static partial class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.Completed = action;
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.EaseType = ease;
            return t;
        }

        public static T SetId<T>(this T t, object id) where T : Tween
        {
            t.Id = id;
            return t;
        }
    }

    public static partial class TweenExtensions
    {
        /// <summary>Stops the tween; with complete, it first jumps to its end and calls OnComplete.</summary>
        public static void Kill(this Tween t, bool complete = false)
        {
            if (!DOTween.Active.Remove(t)) return;
            if (!complete) return;
            t.Tick(float.PositiveInfinity);
            t.Completed?.Invoke();
        }

        public static CustomYieldInstruction WaitForCompletion(this Tween t) => new TweenCompletion(t);
    }

    public static partial class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration) =>
            DOTween.Start(() => target.position, v => target.position = v, endValue, duration, Vector3.LerpUnclamped, target);

        public static Tweener DOMoveX(this Transform target, float endValue, float duration) =>
            DOTween.Start(() => target.position.x,
                x => target.position = new Vector3(x, target.position.y, target.position.z), endValue, duration,
                (a, b, t) => a + (b - a) * t, target);

        /// <summary>Moves along the points, the start included, at an even pace between them.</summary>
        public static Tweener DOPath(this Transform target, Vector3[] path, float duration,
            PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D, int resolution = 10)
        {
            var points = new List<Vector3>();
            var tween = new Tweener(() =>
            {
                points.Clear();
                points.Add(target.position);
                points.AddRange(path);
            }, eased =>
            {
                // Each segment between points takes an equal share of the duration, whatever its
                // length. With three points, an eased value of 0.75 gives scaled = 1.5, which is
                // halfway along the second segment. DOTween moves along a path at constant speed
                // by distance and curves a CatmullRom path. This stub ignores pathType, pathMode
                // and resolution and always moves in straight lines.
                float scaled = eased * (points.Count - 1);
                int i = Mathf.Clamp((int)scaled, 0, points.Count - 2);
                target.position = Vector3.LerpUnclamped(points[i], points[i + 1], scaled - i);
            })
            {
                Duration = duration,
                Target = target,
                EaseType = Ease.Linear
            };
            if (path.Length == 0) return tween;
            DOTween.Active.Add(tween);
            return tween;
        }

        public static Tweener DOFade(this UnityEngine.UI.Graphic target, float endValue, float duration) =>
            DOTween.Start(() => target.color.a, a =>
            {
                Color c = target.color;
                c.a = a;
                target.color = c;
            }, endValue, duration, (a, b, t) => a + (b - a) * t, target);

        public static int DOKill(this Component target, bool complete = false) => DOTween.Kill(target, complete);
    }

    public static partial class DOVirtual
    {
        internal static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.OutQuad: return 1f - (1f - t) * (1f - t);
                case Ease.InCubic: return t * t * t;
                case Ease.InOutCubic: return t < 0.5f ? 4f * t * t * t : 1f - (float)Math.Pow(-2f * t + 2f, 3) / 2f;
                case Ease.OutCubic: return 1f - (float)Math.Pow(1f - t, 3);
                default: return 1f - (1f - t) * (1f - t);
            }
        }

        public static float EasedValue(float from, float to, float lifetimePercentage, Ease easeType) =>
            from + (to - from) * Evaluate(easeType, lifetimePercentage);
    }
}
