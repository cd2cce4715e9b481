/*
 * Stand-in for UniRx (Reactive Extensions for Unity). It hands its work on to System.Reactive:
 * the operators forward to System.Reactive.Linq, and the time-based ones run on a virtual-time
 * scheduler that the FrameLoop's clock moves on, as UniRx runs them on Unity's main thread.
 * Coroutines become observables run on UniRx's MainThreadDispatcher object, as UniRx runs them,
 * and a coroutine can wait on an observable (or on another coroutine) as a yield instruction.
 * NextFrame gives one Unit in the next frame of the FrameLoop (after that frame's coroutines,
 * where UniRx's frame stream runs), then the end of the sequence.
 */
extern alias rx;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using RxObservable = rx::System.Reactive.Linq.Observable;

namespace UniRx
{
    [Serializable]
    public partial struct Unit : IEquatable<Unit>
    {
        public static Unit Default => default;

        public bool Equals(Unit other) => true;

        public override bool Equals(object obj) => obj is Unit;

        public override int GetHashCode() => 0;

        public override string ToString() => "()";
    }

    /// <summary>The main thread's time: the FrameLoop's clock, moved on once a frame.</summary>
    internal static partial class FrameScheduler
    {
        private static rx::System.Reactive.Concurrency.HistoricalScheduler _instance;

        static FrameScheduler()
        {
            FrameLoop.Updated += () => Instance.AdvanceTo(DateTimeOffset.MinValue + TimeSpan.FromSeconds(UnityEngine.Time.time));
            FrameLoop.ResetHandlers += () => _instance = null;
        }

        internal static rx::System.Reactive.Concurrency.HistoricalScheduler Instance =>
            _instance ??= new rx::System.Reactive.Concurrency.HistoricalScheduler(
                DateTimeOffset.MinValue + TimeSpan.FromSeconds(UnityEngine.Time.time));
    }

    public static partial class Observable
    {
        public static IObservable<long> Timer(TimeSpan dueTime) => RxObservable.Timer(dueTime, FrameScheduler.Instance);

        public static IObservable<T> Empty<T>() => RxObservable.Empty<T>();

        public static IObservable<TR> Select<T, TR>(this IObservable<T> source, Func<T, TR> selector) =>
            RxObservable.Select(source, selector);

        public static IObservable<T> Delay<T>(this IObservable<T> source, TimeSpan dueTime) =>
            RxObservable.Delay(source, dueTime, FrameScheduler.Instance);

        public static IObservable<T> StartWith<T>(this IObservable<T> source, T value) => RxObservable.StartWith(source, value);

        public static IObservable<T> Concat<T>(this IObservable<IObservable<T>> sources) => RxObservable.Concat(sources);

        public static ObservableYieldInstruction<T> ToYieldInstruction<T>(this IObservable<T> source) =>
            new ObservableYieldInstruction<T>(source);

        public static IObservable<T> Merge<T>(params IObservable<T>[] sources) => RxObservable.Merge(sources);

        public static IObservable<T> Where<T>(this IObservable<T> source, Func<T, bool> predicate) =>
            RxObservable.Where(source, predicate);

        public static IObservable<T> DistinctUntilChanged<T>(this IObservable<T> source) =>
            RxObservable.DistinctUntilChanged(source);

        /// <summary>Passes a value, then drops the values that follow within dueTime.</summary>
        public static IObservable<T> ThrottleFirst<T>(this IObservable<T> source, TimeSpan dueTime) =>
            RxObservable.Create<T>(observer =>
            {
                DateTimeOffset? open = null;
                return rx::System.ObservableExtensions.Subscribe(source, value =>
                {
                    DateTimeOffset now = FrameScheduler.Instance.Now;
                    if (open != null && now < open) return;
                    open = now + dueTime;
                    observer.OnNext(value);
                }, observer.OnError, observer.OnCompleted);
            });

        /// <summary>Passes a value once dueTime has gone by without another one.</summary>
        public static IObservable<T> Throttle<T>(this IObservable<T> source, TimeSpan dueTime) =>
            RxObservable.Throttle(source, dueTime, FrameScheduler.Instance);

        public static IObservable<T> DoOnCompleted<T>(this IObservable<T> source, Action onCompleted) =>
            RxObservable.Do(source, _ => { }, onCompleted);

        public static IObservable<T> DoOnSubscribe<T>(this IObservable<T> source, Action onSubscribe) =>
            RxObservable.Defer(() =>
            {
                onSubscribe();
                return source;
            });

        public static IObservable<T> DoOnError<T>(this IObservable<T> source, Action<Exception> onError) =>
            RxObservable.Do(source, _ => { }, onError);

        /// <summary>Runs the coroutine when subscribed; Unit comes when it ends, then the end.</summary>
        public static IObservable<Unit> ToObservable(this IEnumerator coroutine) =>
            RxObservable.Create<Unit>(observer =>
            {
                MainThreadDispatcher dispatcher = MainThreadDispatcher.Instance;
                Coroutine running = dispatcher.StartCoroutine(Run(coroutine, observer));
                return rx::System.Reactive.Disposables.Disposable.Create(() =>
                {
                    if (dispatcher && running != null) dispatcher.StopCoroutine(running);
                });
            });

        private static IEnumerator Run(IEnumerator coroutine, IObserver<Unit> observer)
        {
            yield return coroutine;
            observer.OnNext(Unit.Default);
            observer.OnCompleted();
        }

        /// <summary>The coroutine waited on as a yield instruction; it starts at once.</summary>
        public static ObservableYieldInstruction<Unit> ToYieldInstruction(this IEnumerator coroutine) =>
            coroutine.ToObservable().ToYieldInstruction();

        public static IObservable<Unit> NextFrame() => RxObservable.Create<Unit>(observer =>
        {
            int frame = Time.frameCount;
            Action waiter = null;
            waiter = () =>
            {
                if (Time.frameCount <= frame) return;
                NextFrameWaiters.Remove(waiter);
                observer.OnNext(Unit.Default);
                observer.OnCompleted();
            };
            NextFrameWaiters.Add(waiter);
            return () => NextFrameWaiters.Remove(waiter);
        });
    }

    /// <summary>What waits for the next frame; run once a frame after the coroutines. A reset of the engine drops it.</summary>
    internal static class NextFrameWaiters
    {
        private static readonly List<Action> _waiters = new List<Action>();

        static NextFrameWaiters()
        {
            FrameLoop.Updated += () =>
            {
                foreach (Action waiter in _waiters.ToArray()) waiter();
            };
            FrameLoop.ResetHandlers += () => _waiters.Clear();
        }

        internal static void Add(Action waiter) => _waiters.Add(waiter);

        internal static void Remove(Action waiter) => _waiters.Remove(waiter);
    }

    /// <summary>Both a source and an observer: what it is told, its subscribers are told.</summary>
    public partial class Subject<T> : IObservable<T>, IObserver<T>, IDisposable
    {
        private readonly rx::System.Reactive.Subjects.Subject<T> _subject = new rx::System.Reactive.Subjects.Subject<T>();

        public void OnNext(T value) => _subject.OnNext(value);

        public void OnError(Exception error) => _subject.OnError(error);

        public void OnCompleted() => _subject.OnCompleted();

        public IDisposable Subscribe(IObserver<T> observer) => _subject.Subscribe(observer);

        public void Dispose() => _subject.Dispose();
    }

    public static partial class ObservableExtensions
    {
        public static IDisposable Subscribe<T>(this IObservable<T> source) =>
            rx::System.ObservableExtensions.Subscribe(source, _ => { }, e => Debug.LogException(e));

        public static IDisposable Subscribe<T>(this IObservable<T> source, Action<T> onNext) =>
            rx::System.ObservableExtensions.Subscribe(source, onNext, e => Debug.LogException(e));
    }

    /// <summary>Subscribes at once; a coroutine that yields it waits until the sequence ends.</summary>
    public partial class ObservableYieldInstruction<T> : IEnumerator<T>
    {
        private readonly IDisposable _subscription;

        public ObservableYieldInstruction(IObservable<T> source)
        {
            _subscription = rx::System.ObservableExtensions.Subscribe(source, _ => { }, _ => IsDone = true, () => IsDone = true);
        }

        public bool IsDone { get; private set; }

        public T Current => default;

        object IEnumerator.Current => null;

        public bool MoveNext() => !IsDone;

        public void Reset() { }

        public void Dispose() => _subscription.Dispose();
    }

    /// <summary>The object on which UniRx runs coroutines; made when first needed, kept across scenes.</summary>
    public partial class MainThreadDispatcher : MonoBehaviour
    {
        private static MainThreadDispatcher _instance;

        public static MainThreadDispatcher Instance
        {
            get
            {
                if (_instance == null)
                {
                    var go = new GameObject("MainThreadDispatcher");
                    DontDestroyOnLoad(go);
                    _instance = go.AddComponent<MainThreadDispatcher>();
                }
                return _instance;
            }
        }
    }
}
