/*
 * Tracks running coroutine yield instructions so callers can wait until all of them have finished.
 * AddTask tags each instruction with an id from a static counter. WaitForAllTasks polls once per
 * frame and drops finished tasks until the list is empty. CleanTasks drops every task without
 * waiting.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UniRx;
using UnityEngine;
using UnityEngine.Profiling;
using RensaNix.CatRun.Battle.Utility;
using RensaNix.CatRun.GameFramework.Base;

namespace RensaNix.CatRun.Battle
{
    public class CoroutineTaskManager : GameManagerComponent
    {
        public class CoroutineTask
        {
            public int Id;
            public ObservableYieldInstruction<Unit> YieldInstruction;

            public CoroutineTask(int id, ObservableYieldInstruction<Unit> yieldInstruction)
            {
                Id = id;
                YieldInstruction = yieldInstruction;
            }
        }

        /// <summary>
        /// Because the counter is static, ids keep increasing across instances and battles. Ids
        /// appear only in log output.
        /// </summary>
        private static int IdSeed = 0;

        private List<CoroutineTask> _tasks;

        protected override void Awake()
        {
            base.Awake();
            _tasks = new List<CoroutineTask>();
        }

        public IEnumerator WaitForAllTasks()
        {
            Debug.Log("Current Tasks:" + _tasks.Select(task => task.Id).ToList().PrintInt());

            // Count is re-read each frame, so tasks added during the wait are also waited for.
            while (_tasks.Count != 0)
            {
                // Iterating backwards keeps RemoveAt from skipping the element that shifts into
                // the freed slot.
                for (var i = _tasks.Count - 1; i >= 0; i--)
                {
                    if (_tasks[i].YieldInstruction.IsDone)
                    {
                        _tasks.RemoveAt(i);
                    }
                }

                yield return null;
            }
        }

        public void AddTask(ObservableYieldInstruction<Unit> task)
        {
            int thisId = IdSeed++;
            Debug.Log("Add Task:" + thisId);

            var coroutineTask = new CoroutineTask(thisId, task);
            _tasks.Add(coroutineTask);
        }

        public bool HasTasks()
        {
            return _tasks.Count > 0;
        }

        public string GetTaskInfos()
        {
            return _tasks.Select(task => task.Id).ToList().PrintInt();
        }

        public void CleanTasks()
        {
            _tasks.Clear();
        }
    }
}
