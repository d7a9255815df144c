/*
 * Drives the sprite components frame by frame: atlas lookups through SpriteAtlasMono and
 * SpriteAtlasTools, the frame animations PListMonoSpriteRender and PListSimpleSpriteRender, and
 * SortingOrderMono's sorting offsets. The animations are built inactive, configured and then
 * activated. Watch steps the frame driver and records each change of the shown sprite, so the
 * asserts compare whole frame sequences. Several cases set callbacks and call methods from Lua
 * through SLua. The bundle case sets ClientDefine._IsFirstUseStreamingAssets and restores it in
 * finally, so later tests see it off.
 */
using System.Collections.Generic;
using System.Linq;
using SLua;
using UnityEngine;
using UnityEngine.U2D;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class SpriteTests : EngineTest
    {
        /// <summary>
        /// Local position given to the first frame object. Shown selects by it, so exactly one
        /// renderer under the animation may sit here.
        /// </summary>
        private static readonly Vector3 Pos = new Vector3(1, 2, 0);

        // A frame animation over an atlas that holds the frames run0..run11, its first frame object at Pos.
        private static PListMonoSpriteRender MakeMono(float frameSpeed)
        {
            var go = new GameObject("anim");
            // Adding the component while the object is inactive holds back its Awake until every
            // field below is set and SetActive(true) runs.
            go.SetActive(false);
            var first = new GameObject("f0");
            // A fresh GUID in the atlas name keeps every call's atlas distinct by name.
            var atlas = new SpriteAtlas(Frames("run", 0, 11).ToArray()) { name = "fx" + System.Guid.NewGuid().ToString("N") };
            first.AddComponent<SpriteRenderer>().sprite = atlas.GetSprite("run0");
            first.transform.SetParent(go.transform, false);
            first.transform.localPosition = Pos;
            var anim = go.AddComponent<PListMonoSpriteRender>();
            anim.atlas = atlas;
            anim.pListName = "run";
            anim.frameSpeed = frameSpeed;
            anim.bLoop = false;
            anim.bStartOnAwake = false;
            anim.spriteRenderFirst = first;
            go.SetActive(true);
            return anim;
        }

        // The renderer of the frame on show: the one child at the first frame's place.
        private static SpriteRenderer Shown(Component anim)
        {
            return anim.GetComponentsInChildren<SpriteRenderer>(true).Single(r => r.transform.localPosition == Pos);
        }

        // The frames shown, in order, while frames run until the condition holds.
        private static List<string> Watch(Component anim, System.Func<bool> until)
        {
            var seen = new List<string>();
            // The 2000-step cap ends the loop if the condition never holds. Consecutive repeats
            // are dropped, so a frame held for several steps is listed once per visit.
            for (int i = 0; i < 2000 && !until(); i++)
            {
                FrameDriver.Step();
                string name = Shown(anim).sprite.name;
                if (seen.Count == 0 || seen[seen.Count - 1] != name) seen.Add(name);
            }
            return seen;
        }

        private static IEnumerable<string> Frames(string prefix, int from, int to)
        {
            // Counts up or down and includes both ends. For example, Frames("run", 11, 0) yields
            // run11 down to run0, because the loop stops at to + step, here -1.
            int step = from <= to ? 1 : -1;
            for (int i = from; i != to + step; i += step) yield return prefix + i;
        }

        [Fact]
        public void SpriteAtlasMonoSetsSpritesFromItsAtlases()
        {
            var go = new GameObject("atlases");
            go.SetActive(false);
            var mono = go.AddComponent<SpriteAtlasMono>();
            // The atlas goes into the list while the object is inactive, so it is there before the
            // component is enabled.
            mono.atlasList.Add(new SpriteAtlas("gold", "gem") { name = "icons" });
            go.SetActive(true);
            var image = new GameObject("img").AddComponent<Image>();
            var sr = new GameObject("sr").AddComponent<SpriteRenderer>();
            mono.SetSprite(image, "icons", "gold");
            mono.SetSprite(sr, "icons", "gem");
            Assert.Equal("gold", image.sprite.name);
            Assert.Equal("gem", sr.sprite.name);
            Assert.Same(image.sprite, mono.GetImageSprite("icons", "gold"));
            // An unknown atlas or an unknown sprite leaves the image unchanged and logs the
            // atlas.sprite pair.
            mono.SetSprite(image, "none", "gem");
            mono.SetSprite(image, "icons", "ruby");
            Assert.Equal("gold", image.sprite.name);
            Assert.True(Logged("none.gem"));
            Assert.True(Logged("icons.ruby"));
        }

        [Fact]
        public void PListMonoSpriteRenderPlaysReversesPausesAndCallsBackFromLua()
        {
            LuaState lua = StartLua();
            PListMonoSpriteRender anim = MakeMono(0.05f);
            ((LuaFunction)lua.doString("return function(a)\n" +
                "keys = 0 a.mKeyframe = 3 a.iParam = 9\n" +
                "a.onKeyFrame = function(go, p) keys = keys + 1 end\n" +
                "a.onFinish = function(go, p) fin = p end\n" +
                "a:Play(false, 1) end")).call(anim);
            // The Lua function sets keyframe 3 and iParam 9, hooks both callbacks and plays once
            // forward. The frames run from run0 to run11 and back to run0, onFinish receives 9 as
            // p, and onKeyFrame fires once.
            Assert.Equal(Frames("run", 0, 11).Append("run0"), Watch(anim, () => lua["fin"] != null));
            Assert.Equal(9L, System.Convert.ToInt64(lua["fin"]));
            Assert.Equal(1L, System.Convert.ToInt64(lua["keys"]));
            Assert.False(anim.isPlaying);
            Assert.Equal("run0", Shown(anim).sprite.name);

            lua.doString("fin = nil");
            ((LuaFunction)lua.doString("return function(a) a:PlayReverse(true, 2) end")).call(anim);
            // PlayReverse(true, 2) runs run11 down to run0 twice and ends on run11. With true as
            // the first argument, the object is expected to be inactive at the finish.
            Assert.Equal(Frames("run", 11, 0).Concat(Frames("run", 11, 0)).Append("run11"), Watch(anim, () => lua["fin"] != null));
            Assert.False(anim.gameObject.activeSelf);

            ((LuaFunction)lua.doString("return function(a) a:Play(false, 1) a:Pause(5) end")).call(anim);
            // Pause(5) right after Play shows run4, the fifth frame, and holds it through twenty
            // frames until Continue resumes.
            Assert.Equal("run4", Shown(anim).sprite.name);
            FrameDriver.Run(20);
            Assert.Equal("run4", Shown(anim).sprite.name);
            ((LuaFunction)lua.doString("return function(a) a:Continue() end")).call(anim);
            FrameDriver.Run(20);
            Assert.NotEqual("run4", Shown(anim).sprite.name);
        }

        [Fact]
        public void PListMonoSpriteRenderBlinksTheFrameOnShow()
        {
            PListMonoSpriteRender anim = MakeMono(0.5f);
            anim.Play(false, 1);
            anim.StartBlink(1f, 100);
            // At half a second per frame, run1 shows from 0.5 to 1.0 seconds, so both readings, at
            // 0.6 and 0.8, land on the same renderer; the blink must lower its alpha by more than
            // 0.1 between them.
            FrameDriver.RunFor(0.6f);
            SpriteRenderer shown = Shown(anim);
            float before = shown.color.a;
            FrameDriver.RunFor(0.2f);
            Assert.Same(shown, Shown(anim));
            Assert.True(shown.color.a < before - 0.1f, before + " -> " + shown.color.a);
        }

        [Fact]
        public void PListSimpleSpriteRenderCyclesItsChildrenFromLua()
        {
            LuaState lua = StartLua();
            var go = new GameObject("simple");
            go.SetActive(false);
            var anim = go.AddComponent<PListSimpleSpriteRender>();
            // Three children, s0 to s2, become the frames in list order, and each sprite is named
            // after its child.
            for (int i = 0; i < 3; i++)
            {
                var f = new GameObject("s" + i);
                f.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "s" + i };
                f.transform.SetParent(go.transform, false);
                f.transform.localPosition = Pos;
                anim._PList.Add(f);
            }
            anim.frameSpeed = 0.05f;
            anim.bLoop = false;
            anim.bStartOnAwake = false;
            go.SetActive(true);
            ((LuaFunction)lua.doString("return function(a)\n" +
                "a.onFinish = function(go, p) fin = true end\n" +
                "a:StartBlink(0.5, 1, 2) a:Play(true, 1) end")).call(anim);
            // One forward pass shows s0, s1, s2 and back to s0. Afterwards the object is inactive
            // and the blink has moved every frame's alpha away from 1.
            Assert.Equal(new[] { "s0", "s1", "s2", "s0" }, Watch(anim, () => lua["fin"] != null));
            Assert.False(go.activeSelf);
            Assert.All(anim._PList, f => Assert.NotEqual(1f, f.GetComponent<SpriteRenderer>().color.a));

            lua.doString("fin = nil");
            ((LuaFunction)lua.doString("return function(a) a:PlayReverse(false, 2) end")).call(anim);
            // PlayReverse(false, 2) runs s2 down to s0 twice and ends on s2.
            Assert.Equal(new[] { "s2", "s1", "s0", "s2", "s1", "s0", "s2" }, Watch(anim, () => lua["fin"] != null));
            ((LuaFunction)lua.doString("return function(a) a:Play(false, 1) a:Pause(2) end")).call(anim);
            // Pause(2) holds s1 through twenty frames; five frames after Continue, s2 shows.
            FrameDriver.Run(20);
            Assert.Equal("s1", Shown(anim).sprite.name);
            ((LuaFunction)lua.doString("return function(a) a:Continue() end")).call(anim);
            FrameDriver.Run(5);
            Assert.Equal("s2", Shown(anim).sprite.name);
        }

        [Fact]
        public void SortingOrderMonoDrawsAboveTheWindowCanvas()
        {
            var win = new GameObject("win");
            win.AddComponent<sluaAux.luaMonoBehaviour>();
            win.AddComponent<Canvas>().sortingOrder = 12;
            var fx = new GameObject("fx");
            fx.transform.SetParent(win.transform, false);
            var hidden = new GameObject("spark");
            hidden.AddComponent<SpriteRenderer>();
            hidden.AddComponent<TrailRenderer>();
            hidden.transform.SetParent(fx.transform, false);
            hidden.SetActive(false);
            var smoke = new GameObject("smoke").AddComponent<ParticleSystem>();
            smoke.transform.SetParent(fx.transform, false);
            fx.SetActive(false);
            fx.AddComponent<SortingOrderMono>().offset = SortingOrderMono.Level.Top;
            fx.SetActive(true);
            FrameDriver.Step();
            // The window has a luaMonoBehaviour and a Canvas at order 12. Level.Top gives 14 to
            // every renderer under fx, including the inactive spark's sprite and trail renderers
            // and the particle system's renderer.
            Assert.Equal(14, hidden.GetComponent<SpriteRenderer>().sortingOrder);
            Assert.Equal(14, hidden.GetComponent<TrailRenderer>().sortingOrder);
            Assert.Equal(14, smoke.GetComponent<Renderer>().sortingOrder);

            var panel = new GameObject("panel");
            panel.transform.SetParent(win.transform, false);
            Canvas own = panel.AddComponent<Canvas>();
            // SetOffset(5, win) on a panel that has its own Canvas turns on overrideSorting and
            // sets 12 + 5 = 17. A later Get returns the same component rather than adding another.
            SortingOrderMono.Get(panel).SetOffset(5, win);
            FrameDriver.Step();
            Assert.True(own.overrideSorting);
            Assert.Equal(17, own.sortingOrder);
            Assert.Same(panel.GetComponent<SortingOrderMono>(), SortingOrderMono.Get(panel));
        }

        [Fact]
        public void SpriteAtlasToolsSetsSpritesFromResources()
        {
            // With streaming assets off, the atlas named common is taken from Resources under
            // SpritAtlas/Common.
            Resources.Add("SpritAtlas/Common/common", new SpriteAtlas("gold", "gem"));
            var image = new GameObject("img").AddComponent<Image>();
            SpriteAtlasTools.getInstance().SetSprite(image, "common", "gold");
            Assert.Equal("gold", image.sprite.name);
            Sprite gold = image.sprite;
            SpriteAtlasTools.getInstance().SetSprite(image, "common", "gem");
            SpriteAtlasTools.getInstance().SetSprite(image, "common", "gold");
            // Setting gold again returns the same Sprite instance, and an unknown atlas leaves the
            // image as it was.
            Assert.Same(gold, image.sprite);
            SpriteAtlasTools.getInstance().SetSprite(image, "gone", "gem");
            Assert.Same(gold, image.sprite);
        }

        [Fact]
        public void SpriteAtlasToolsLoadsBundleAtlasesAndReplaysEarlyRequests()
        {
            ClientDefine._IsFirstUseStreamingAssets = true;
            try
            {
                Resources.Add("SpritAtlas/Common/battle", new SpriteAtlas("hp", "mp", "sp"));
                Resources.Add("SpritAtlas/Common/late", new SpriteAtlas());
                SpriteAtlasTools tools = SpriteAtlasTools.getInstance();
                SpriteAtlas late = null;
                SpriteAtlasManager.RequestAtlas("late", a => late = a);
                var a1 = new GameObject("a1").AddComponent<Image>();
                var a2 = new GameObject("a2").AddComponent<Image>();
                tools.SetSprite(a1, "battle", "hp");
                tools.SetSprite(a2, "battle", "mp");
                // In bundle mode the sprites arrive later: neither image is set on the calling
                // frame and both are set within twenty frames. sp is then set at once because
                // battle is already loaded.
                Assert.Null(a1.sprite);
                Assert.True(FrameDriver.RunUntil(() => a1.sprite != null && a2.sprite != null, 20));
                Assert.Equal(("hp", "mp"), (a1.sprite.name, a2.sprite.name));
                tools.SetSprite(a1, "battle", "sp");
                Assert.Equal("sp", a1.sprite.name);
                for (int i = 1; i <= 2; i++) // a failed load is not taken as loaded the second time
                {
                    tools.SetSprite(a2, "gone", "hp");
                    FrameDriver.Run(2);
                    Assert.Equal("mp", a2.sprite.name);
                    // Each attempt on gone logs one more failure line, so the count equals i, and
                    // a2 keeps mp.
                    lock (Debug.lines) Assert.Equal(i, Debug.lines.Count(l => l.Contains("加载图集失败: SpritAtlas/Common/gone.spriteatlas")));
                }

                // Three more frames leave the early request for late unanswered; only after
                // LoadPathData and StartLoadAtlas does it receive the atlas named late.
                FrameDriver.Run(3);
                Assert.Null(late);
                assetloader.AssetLoaderMgr.getInstance().LoadPathData();
                tools.StartLoadAtlas();
                Assert.True(FrameDriver.RunUntil(() => late != null, 20));
                Assert.Equal("late", late.name);
            }
            finally { ClientDefine._IsFirstUseStreamingAssets = false; }
        }
    }
}
