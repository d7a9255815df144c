using System;
using System.IO;
using SLua;
using sluaAux;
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

        // Puts a blank clip in Resources at each path.
        protected static void Clips(params string[] paths) { foreach (string p in paths) Resources.Add(p, new AudioClip()); }

        protected static void Near(Vector3 want, Vector3 got, float eps = 1e-3f)
        {
            Assert.True(Vector3.Distance(want, got) < eps, "want " + want + " got " + got);
        }

        // A Lua state made by luaSvrManager, with the binder list registered, once the given
        // (relative path, source) script files have loaded.
        protected static LuaState StartLua(params string[] files)
        {
            string dir = Path.Combine(Path.GetTempPath(), "luatest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            for (int i = 0; i < files.Length; i += 2)
            {
                string p = Path.Combine(dir, files[i]);
                Directory.CreateDirectory(Path.GetDirectoryName(p));
                File.WriteAllText(p, files[i + 1]);
            }
            luaSvrManager.luaScriptsPath = dir;
            var svr = Utils.Singleton<luaSvrManager>.getInstance();
            bool done = false;
            svr.StartLuaSvr(() => done = true);
            Assert.True(FrameDriver.RunUntil(() => done, 100));
            Directory.Delete(dir, true);
            Assert.True(svr.IsLoaded);
            Assert.Equal(100, luaSvrManager._loadLuaPercent);
            return svr.GetLuaState();
        }
    }

    // Base of the tests that use the app's folders: each gets its own temporary streaming and
    // persistent folders, deleted afterwards.
    public abstract class AppFolderTest : EngineTest
    {
        protected readonly string dir = Path.Combine(Path.GetTempPath(), "app-test-" + Path.GetRandomFileName());
        protected readonly string streaming, persistent;

        protected AppFolderTest()
        {
            Application.streamingAssetsPath = streaming = Directory.CreateDirectory(Path.Combine(dir, "streaming")).FullName;
            Application.persistentDataPath = persistent = Directory.CreateDirectory(Path.Combine(dir, "persistent")).FullName;
        }

        public override void Dispose()
        {
            base.Dispose();
            Directory.Delete(dir, true);
        }
    }
}
