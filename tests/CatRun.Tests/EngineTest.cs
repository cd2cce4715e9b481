using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RensaNix.CatRun.Tests
{
    /// <summary>Each test starts on a fresh engine: no objects, the clock at zero, no saved prefs.</summary>
    public abstract class EngineTest : IDisposable
    {
        protected EngineTest()
        {
            FrameLoop.Reset();
            PlayerPrefs.DeleteAll();
        }

        public void Dispose() => FrameLoop.Reset();

        protected static void Frames(int count)
        {
            for (int i = 0; i < count; i++) FrameLoop.Frame();
        }
    }
}
