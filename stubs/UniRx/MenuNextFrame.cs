/*
 * Stand-in for UniRx's Observable.NextFrame: one Unit in the next frame of the FrameLoop (after
 * that frame's coroutines, where UniRx's frame stream runs), then the end of the sequence. A reset
 * of the engine drops what is still waiting.
 */
extern alias rx;
using System;
using System.Collections.Generic;
using UnityEngine;
using RxObservable = rx::System.Reactive.Linq.Observable;

namespace UniRx
{
    public static partial class Observable
    {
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

    /// <summary>What waits for the next frame; run once a frame after the coroutines.</summary>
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
}
