/*
 * Stand-in for the Unity engine's coroutine types: Coroutine, the yield instructions
 * (WaitForSeconds, WaitForEndOfFrame, WaitForFixedUpdate, CustomYieldInstruction) and
 * AsyncOperation. The FrameLoop resumes each coroutine when what it waits for has happened.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class YieldInstruction
    {
    }

    public sealed partial class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour Owner;
        internal readonly Stack<IEnumerator> Stack = new Stack<IEnumerator>();
        internal bool Done;
        internal int ResumeFrame;
        internal float ResumeTime;
        internal bool WaitEndOfFrame;
        internal Coroutine WaitFor;
        internal AsyncOperation WaitOperation;

        internal Coroutine(MonoBehaviour owner, IEnumerator root)
        {
            Owner = owner;
            Stack.Push(root);
        }
    }

    public sealed partial class WaitForSeconds : YieldInstruction
    {
        internal readonly float Seconds;

        public WaitForSeconds(float seconds) => Seconds = seconds;
    }

    public sealed partial class WaitForEndOfFrame : YieldInstruction
    {
    }

    /// <summary>Resumes the coroutine at the next frame's fixed step.</summary>
    public sealed partial class WaitForFixedUpdate : YieldInstruction
    {
    }

    /// <summary>Runs as a nested IEnumerator: it yields a frame while keepWaiting is true.</summary>
    public abstract partial class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current => null;

        public bool MoveNext() => keepWaiting;

        public virtual void Reset() { }
    }

    public partial class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }

        public event Action<AsyncOperation> completed;

        internal void Complete()
        {
            isDone = true;
            completed?.Invoke(this);
        }
    }
}
