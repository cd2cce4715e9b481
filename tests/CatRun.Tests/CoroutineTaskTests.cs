/*
 * Checks that CoroutineTaskManager's WaitForAllTasks, run from a coroutine, finishes only after
 * every task built from a UniRx timer has completed.
 */
using System;
using RensaNix.CatRun.Battle;
using UniRx;
using UnityEngine;
using Xunit;

namespace RensaNix.CatRun.Tests
{
    public class CoroutineTaskTests : EngineTest
    {
        [Fact]
        public void WaitForAllTasks_EndsOnlyWhenEveryTaskIsDone()
        {
            var manager = new GameObject("Tasks").AddComponent<CoroutineTaskManager>();
            manager.AddTask(Observable.Timer(TimeSpan.FromSeconds(0.2)).Select(_ => Unit.Default).ToYieldInstruction());
            manager.AddTask(Observable.Timer(TimeSpan.FromSeconds(0.5)).Select(_ => Unit.Default).ToYieldInstruction());
            bool done = false;
            manager.StartCoroutine(Wait());
            System.Collections.IEnumerator Wait()
            {
                yield return manager.WaitForAllTasks();
                done = true;
            }

            // At 0.3 s only the 0.2 s timer has fired, so the wait is still open; by 0.6 s the 0.5
            // s timer has fired too and no tasks remain.
            FrameLoop.Run(0.3f);
            Assert.False(done);
            Assert.True(manager.HasTasks());
            FrameLoop.Run(0.3f);
            Assert.True(done);
            Assert.False(manager.HasTasks());
        }
    }
}
