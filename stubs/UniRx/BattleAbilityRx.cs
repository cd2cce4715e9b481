/*
 * Stand-in for more of UniRx (Reactive Extensions for Unity), for the abilities: side effects on
 * subscription and on error, and a coroutine waited on as a yield instruction (it starts at once).
 */
extern alias rx;
using System;
using System.Collections;
using RxObservable = rx::System.Reactive.Linq.Observable;

namespace UniRx
{
    public static partial class Observable
    {
        public static IObservable<T> DoOnSubscribe<T>(this IObservable<T> source, Action onSubscribe) =>
            RxObservable.Defer(() =>
            {
                onSubscribe();
                return source;
            });

        public static IObservable<T> DoOnError<T>(this IObservable<T> source, Action<Exception> onError) =>
            RxObservable.Do(source, _ => { }, onError);

        public static ObservableYieldInstruction<Unit> ToYieldInstruction(this IEnumerator coroutine) =>
            coroutine.ToObservable().ToYieldInstruction();
    }
}
