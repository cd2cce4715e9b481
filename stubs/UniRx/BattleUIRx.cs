/*
 * Stand-in for more of UniRx (Reactive Extensions for Unity), for the battle's UI and controller:
 * the filtering and timing operators, coroutines as observables (run on UniRx's
 * MainThreadDispatcher object, as UniRx runs them), and a disposable Subject.
 */
extern alias rx;
using System;
using System.Collections;
using UnityEngine;
using RxObservable = rx::System.Reactive.Linq.Observable;

namespace UniRx
{
    public static partial class Observable
    {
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
    }

    public static partial class ObservableExtensions
    {
        public static IDisposable Subscribe<T>(this IObservable<T> source) =>
            rx::System.ObservableExtensions.Subscribe(source, _ => { }, e => Debug.LogException(e));
    }

    public partial class Subject<T> : IDisposable
    {
        public void Dispose() => _subject.Dispose();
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
