/*
 * Stand-in for UniRx (Reactive Extensions for Unity). It hands its work on to System.Reactive:
 * the operators forward to System.Reactive.Linq, and the time-based ones run on a virtual-time
 * scheduler that the FrameLoop's clock moves on, as UniRx runs them on Unity's main thread.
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
    }

    /// <summary>Both a source and an observer: what it is told, its subscribers are told.</summary>
    public partial class Subject<T> : IObservable<T>, IObserver<T>
    {
        private readonly rx::System.Reactive.Subjects.Subject<T> _subject = new rx::System.Reactive.Subjects.Subject<T>();

        public void OnNext(T value) => _subject.OnNext(value);

        public void OnError(Exception error) => _subject.OnError(error);

        public void OnCompleted() => _subject.OnCompleted();

        public IDisposable Subscribe(IObserver<T> observer) => _subject.Subscribe(observer);
    }

    public static partial class ObservableExtensions
    {
        public static IDisposable Subscribe<T>(this IObservable<T> source, Action<T> onNext) =>
            rx::System.ObservableExtensions.Subscribe(source, onNext, e => Debug.LogException(e));
    }

    /// <summary>Subscribes at once; a coroutine that yields it waits until the sequence ends.</summary>
    public partial class ObservableYieldInstruction<T> : IEnumerator<T>
    {
        private readonly IDisposable _subscription;

        public ObservableYieldInstruction(IObservable<T> source)
        {
            _subscription = rx::System.ObservableExtensions.Subscribe(source,
                v => Result = v,
                e =>
                {
                    Error = e;
                    IsDone = true;
                },
                () => IsDone = true);
        }

        public bool IsDone { get; private set; }

        public bool HasError => Error != null;

        public Exception Error { get; private set; }

        public T Result { get; private set; }

        public T Current => default;

        object IEnumerator.Current => null;

        public bool MoveNext() => !IsDone;

        public void Reset() { }

        public void Dispose() => _subscription.Dispose();
    }
}
