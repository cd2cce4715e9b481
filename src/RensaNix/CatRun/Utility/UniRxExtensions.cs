/*
 * Spaces items at least interval apart by emitting each one, then waiting interval before the
 * next.
 */
using System;
using UniRx;
using UnityEngine;

namespace RensaNix.CatRun.Utility
{
    public static class UniRxExtensions
    {
        public static IObservable<T> MinInterval<T>(this IObservable<T> source, TimeSpan interval)
        {

            return source.Select(i => Observable.Empty<T>().Delay(interval).StartWith(i)).Concat();

        }
    }
}
