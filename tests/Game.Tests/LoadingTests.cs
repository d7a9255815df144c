/*
 * Covers the startup's loading path on temporary streaming and persistent folders. It tests
 * LoadingScene's cleanup and scene switch, GameDataMgr's player-data lifecycle, and the unpack,
 * preload and loading-tip services, first from C# and then through their Lua bindings. Unpack and
 * preload are checked frame by frame with FrameDriver, since both spread their work over frames
 * and report counts and progress as they go. WritePathData supplies the preload's path table. The
 * loading-tip test watches AssetManager's pending loads and the preload's completion to see when
 * the spinner shows.
 */
using System.IO;
using asset;
using assetloader;
using Scene;
using SLua;
using sluaAux;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The loading scene, the game data, and the asset services that the startup runs: unpack,
    // preload and the loading spinner.
    public class LoadingTests : AppFolderTest
    {
        /// <summary>
        /// Writes count lines of the form "Prefabs/itemN.prefab=items" into the path-data file in
        /// the streaming folder; only entries the test also adds to Resources exist as assets.
        /// </summary>
        private void WritePathData(int count)
        {
            var lines = new string[count];
            for (int i = 0; i < count; i++) lines[i] = "Prefabs/item" + i + ".prefab=items";
            File.WriteAllLines(Path.Combine(streaming, AssetLoaderMgr.PATH_DATA_FILE), lines);
        }

        [Fact]
        public void LoadingSceneClearsUnusedAssetsAndChangesToTargetScene()
        {
            Resources.Add("a", new ScriptableObject());
            Resources.Add("b", new ScriptableObject());
            AssetManager assets = AssetManager.getInstance();
            assets.loadAssetAsync("a.prefab", null);
            assets.loadAssetAsync("b.prefab", null);
            // Three frames let both asynchronous loads finish before a's reference count is
            // dropped.
            FrameDriver.Run(3);
            assets.minusAssetbundleRefCount("a.prefab");

            var root = new GameObject("Scene");
            root.AddComponent<LoadingScene>();
            // Adding LoadingScene unloads the asset whose count was dropped at once, and keeps b,
            // which is still referenced.
            Assert.False(assets.isAssetbundleLoaded("a.prefab"));
            Assert.True(assets.isAssetbundleLoaded("b.prefab"));

            // The switch to the main scene happens between 0.4 s and 0.6 s after the loading scene
            // starts; by then the loading scene's root has been destroyed and the Singleton object
            // remains.
            FrameDriver.RunFor(0.4f);
            Assert.Null(GameSceneManager.getInstance().curSceneName);
            FrameDriver.RunFor(0.2f);
            Assert.Equal(SceneName.s_MainScene, GameSceneManager.getInstance().curSceneName);
            Assert.True(root == null);
            Assert.True(GameObject.Find("Singleton") != null);
        }

        [Fact]
        public void GameDataMgrCreatesClearsAndDropsThePlayerData()
        {
            GameDataMgr.InitData();
            QuanoRia_PlayerData data = GameDataMgr.PLAYER_DATA;
            data.NoticeSwitch = true;
            // ClearAllData resets the fields of the same player-data object; InitData then
            // replaces that object, and ClearAll leaves none.
            GameDataMgr.ClearAllData();
            Assert.Same(data, GameDataMgr.PLAYER_DATA);
            Assert.False(data.NoticeSwitch);
            GameDataMgr.InitData();
            Assert.NotSame(data, GameDataMgr.PLAYER_DATA);
            GameDataMgr.ClearAll();
            Assert.Null(GameDataMgr.PLAYER_DATA);
        }

        [Fact]
        public void UnpackCopiesTheShippedFilesOneAFrameThenFinishes()
        {
            File.WriteAllText(Path.Combine(streaming, "version.txt"), "7");
            Directory.CreateDirectory(Path.Combine(streaming, "bundles"));
            // There are two shipped files, so the unpack counts 2 and copies one per frame: after
            // one step, 1 file is loaded and progress is 1/2.
            File.WriteAllText(Path.Combine(streaming, "bundles", "items"), "x");
            UnpackResourcesAsset unpack = AssetSingleton<UnpackResourcesAsset>.getInstance();
            UnpackResources unpacker = UnpackResources.getInstance();
            int finished = 0;
            unpack.EventFinished += () => finished++;

            Assert.False(unpack.IsUnpacked());
            unpack.StartUnpack();
            Assert.Equal(2, unpacker.getLoadingCount());
            FrameDriver.Step();
            Assert.Equal(1, unpacker.getLoadedCount());
            Assert.Equal(0.5f, unpacker.getProgress());
            FrameDriver.Run(3);
            Assert.Equal(1, finished);
            Assert.True(unpack.IsUnpacked());
            // Files keep their relative path under the persistent folder, and the local version is
            // read from the copied version.txt.
            Assert.Equal("x", File.ReadAllText(Path.Combine(persistent, "bundles", "items")));
            Assert.Equal("7", VersionData.GetLocalVersion());
        }

        [Fact]
        public void PreloadLoadsThePathTableAFewAtATimeAndPauses()
        {
            WritePathData(12);
            // Only item11 exists as an asset; the other eleven entries still count toward the 12
            // to load.
            Resources.Add("Prefabs/item11", new ScriptableObject());
            PreloadCacheResourcesAsset preload = PreloadCacheResourcesAsset.getInstance();
            PreloadCacheResources preloader = PreloadCacheResources.getInstance();
            int finished = 0;
            preload.EventFinished += () => finished++;

            preload.StartPreload();
            Assert.Equal(12, preloader.getLoadingCount());
            FrameDriver.Step();
            // After one step, five loads are pending with the task manager, so the table is fed in
            // batches of five.
            Assert.Equal(5, TaskManager.getInstance().GetNeedLoadCount());
            preloader.Pause();
            FrameDriver.Run(10);
            // While paused, no batch follows: ten frames later the count is still the first five.
            Assert.Equal(5, preloader.getLoadedCount());
            preloader.Continue();
            FrameDriver.Run(20);
            Assert.Equal(1, finished);
            Assert.True(preload.IsPreloaded());
            // Progress reaches 1 and the preload finishes exactly once, although eleven entries
            // have no asset behind them.
            Assert.Equal(1f, preloader.getProgress());
            Assert.True(AssetManager.getInstance().isAssetbundleLoaded("Prefabs/item11.prefab"));
        }

        [Fact]
        public void UnpackAndPreloadRunFromLua()
        {
            // The streaming folder, which also serves as the script folder here, holds two files,
            // x and the path table, so the unpack counts 2.
            File.WriteAllText(Path.Combine(streaming, "x"), "x");
            WritePathData(8);
            luaSvrManager.luaScriptsPath = streaming;
            luaSvrManager svr = Utils.Singleton<luaSvrManager>.getInstance();
            bool loaded = false;
            svr.StartLuaSvr(() => loaded = true);
            Assert.True(FrameDriver.RunUntil(() => loaded, 100));
            LuaState lua = svr.GetLuaState();
            // Evaluates a Lua expression and returns its first result.
            System.Func<string, object> run = code => lua.doString("return " + code);

            lua.doString("UnpackResources.StartUnpack()");
            Assert.Equal(2, System.Convert.ToInt32(run("UnpackResources.getLoadingCount()")));
            FrameDriver.Run(4);
            Assert.Equal(true, run("UnpackResources.IsUnpacked()"));
            Assert.Equal(2, System.Convert.ToInt32(run("UnpackResources.getLoadedCount()")));
            Assert.Equal(1.0, System.Convert.ToDouble(run("UnpackResources.getProgress()")));

            lua.doString("PreloadCacheResources.StartPreload()");
            FrameDriver.Step();
            lua.doString("PreloadCacheResources.Pause()");
            FrameDriver.Run(8);
            // The same batching applies from Lua: paused after one step, the loaded count stays at
            // the first five of eight.
            Assert.Equal(5, System.Convert.ToInt32(run("PreloadCacheResources.getLoadedCount()")));
            Assert.Equal(false, run("PreloadCacheResources.IsPreloaded()"));
            lua.doString("PreloadCacheResources.Continue()");
            FrameDriver.Run(8);
            Assert.Equal(true, run("PreloadCacheResources.IsPreloaded()"));
            Assert.Equal(8, System.Convert.ToInt32(run("PreloadCacheResources.getLoadingCount()")));

            // Even with the instance object destroyed, SetPreloaded called from Lua leaves
            // getInstance() reporting preloaded.
            Object.DestroyImmediate(PreloadCacheResources.Instance);
            lua.doString("PreloadCacheResources.SetPreloaded()");
            Assert.True(PreloadCacheResources.getInstance().IsPreloaded());
        }

        [Fact]
        public void LoadingTipShowsForLongLoadsAndStopsOnceThePreloadIsDone()
        {
            var canvas = new GameObject("LoadingTipCanvas");
            var tip = new GameObject("LoadingTip");
            tip.transform.SetParent(canvas.transform, false);
            // The tip object gets the child names that the canvas component looks up; only Back
            // carries an Image.
            foreach (string name in new[] { "Back", "Circle1", "Circle2", "Circle3", "Center1", "Center2" })
                new GameObject(name).transform.SetParent(tip.transform, false);
            tip.transform.Find("Back").gameObject.AddComponent<UnityEngine.UI.Image>();
            tip.SetActive(false);
            canvas.AddComponent<LoadingTipCanvasMono>();
            // Starts 45 loads of prefabs that do not exist, each with a fresh name so none is
            // already cached, which keeps the task manager busy.
            System.Action load = () => { for (int i = 0; i < 45; i++) AssetManager.getInstance().loadAssetAsync("Prefabs/" + System.Guid.NewGuid() + ".prefab", null); };

            load();
            FrameDriver.RunFor(0.45f);
            // The tip appears only after the loads have been pending for between 0.45 s and 0.6 s,
            // and it hides one step after the pending count reaches 0.
            Assert.False(tip.activeSelf);
            FrameDriver.RunFor(0.15f);
            Assert.True(tip.activeSelf);
            Assert.True(FrameDriver.RunUntil(() => TaskManager.getInstance().GetNeedLoadCount() == 0, 60));
            FrameDriver.Step();
            Assert.False(tip.activeSelf);

            // Each show turns the ring a full circle, the replay too (once the first turn is over).
            FrameDriver.RunFor(0.45f);
            Transform ring = tip.transform.Find("Circle1");
            // Sums the ring's z rotation step by step, with each delta wrapped into [-180,180) so
            // a pass through 0 counts as a small step: going from 350 to 10 gives
            // ((10-350)%360+540)%360-180 = 20. The +540 is needed because C#'s % keeps the sign of
            // a negative left side.
            System.Func<float, float> turn = s => { float sum = 0, z = ring.localEulerAngles.z; for (int i = 0; i < s * 60; i++) { FrameDriver.Step(); sum += ((ring.localEulerAngles.z - z) % 360 + 540) % 360 - 180; z = ring.localEulerAngles.z; } return sum; };
            load();
            float turned = turn(0.6f);
            Assert.True(tip.activeSelf);
            // Over 1.1 s of showing, the ring adds up to one full turn of 360 degrees.
            Assert.InRange(turned + turn(0.5f), 359f, 361f);
            WritePathData(60);
            PreloadCacheResourcesAsset.getInstance().StartPreload();
            Assert.True(FrameDriver.RunUntil(() => PreloadCacheResourcesAsset.getInstance().IsPreloaded(), 100));
            // Once a preload has completed, the tip is hidden, and later loads no longer bring it
            // back, even after 0.7 s.
            Assert.False(tip.activeSelf);
            load();
            FrameDriver.RunFor(0.7f);
            Assert.False(tip.activeSelf);
        }
    }
}
