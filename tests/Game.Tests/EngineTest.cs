using System;
using UnityEngine;
using Xunit;

// The engine stand-in's state is global: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    // Base of every test that touches the engine: each test starts from a clean engine state.
    public abstract class EngineTest : IDisposable
    {
        protected EngineTest() { FrameDriver.Reset(); }
        public virtual void Dispose() { FrameDriver.Reset(); }

        protected static bool Logged(string part) { lock (Debug.lines) return Debug.lines.Exists(l => l.Contains(part)); }
    }
}
