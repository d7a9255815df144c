/*
 * Runs the game's Lua-facing helpers in real states made by luaSvrManager. It covers calling Lua
 * functions by name from C#, registration of every generated binding, UnityEngineTools and
 * HelperTools, StaticLabel's text source, luaMonoBehaviour's message forwarding together with
 * SortingOrderMono, and the script loader's progress. Most tests pass objects into a Lua chunk
 * through Lua, gather the results in a Lua table, and check both that table and the engine objects
 * the chunk touched. Log output is checked through Logged.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine.UI;
using SLua;
using sluaAux;
using UI.Controller;
using UnityEngine;
using Utils;
using Xunit;

namespace Game.Tests
{
    // Base of the Lua tests: each runs in a real state made by luaSvrManager.
    public abstract class LuaTest : EngineTest
    {
        /// <summary>
        /// Only the loading test creates this folder, so Dispose checks that it exists before
        /// deleting it.
        /// </summary>
        protected readonly string dir = Path.Combine(Path.GetTempPath(), "luatest-" + Guid.NewGuid().ToString("N"));

        public override void Dispose()
        {
            base.Dispose();
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        // Runs a Lua chunk "function(...) <body> end" with the given arguments; returns its first result.
        protected static object Lua(LuaState lua, string body, params object[] args)
        {
            // The arguments arrive in Lua as the vararg ..., which the bodies unpack with "local
            // a, b = ...".
            return ((LuaFunction)lua.doString("return function(...) " + body + " end")).call(args);
        }

        protected static void SameColor(Color expected, Color actual)
        {
            // Passes when the summed absolute difference over the four channels is below 0.001.
            Assert.True(Mathf.Abs(expected.r - actual.r) + Mathf.Abs(expected.g - actual.g) + Mathf.Abs(expected.b - actual.b)
                + Mathf.Abs(expected.a - actual.a) < 1e-3f, "expected " + expected + ", got " + actual);
        }
    }

    public class LuaTests : LuaTest
    {
        [Fact]
        public void CallLuaFuncCallReachesLuaFunctionsAndLogsMissingOnes()
        {
            // StartLua takes (path, source) pairs: main.lua requires ui/Login.lua, which defines a
            // table method, a global function and a function that raises an error.
            LuaState lua = StartLua(
                "main.lua", "require 'ui.Login'",
                "ui/Login.lua", "LoginController = {}\n" +
                    "function LoginController:StartLogin(go) self.go = go end\n" +
                    "function AllTrainMoveEnd(go) trainGo = go end\n" +
                    "function Broken() error('boom') end");
            var go = new GameObject("Train");

            // A "Table:Method" name is called with the table as self, so StartLogin stores go on
            // LoginController; a plain name calls the global function.
            UIManager.CallLuaFuncCall("LoginController:StartLogin", go);
            UIManager.CallLuaFuncCall("AllTrainMoveEnd", go);
            Assert.Same(go, lua["LoginController.go"]);
            Assert.Same(go, lua["trainGo"]);

            UIManager.CallLuaFuncCall("LoginController:SocketConnectOK");
            UIManager.CallLuaFuncCall("ReturnToLoginScene");
            // Missing functions and a Lua error are each logged rather than thrown out of
            // CallLuaFuncCall.
            UIManager.CallLuaFuncCall("Broken");
            Assert.True(Logged("no Lua function LoginController:SocketConnectOK"));
            Assert.True(Logged("no Lua function ReturnToLoginScene"));
            Assert.True(Logged("boom"));
        }

        [Fact]
        public void RegistrationGivesEveryBindingItsTypeTable()
        {
            LuaState lua = StartLua();
            var bindings = typeof(LuaBinder).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(LuaObject))).ToList();
            Assert.NotEmpty(bindings);
            foreach (Type b in bindings)
            {
                // A binding named Lua_UnityEngine_GameObject must be found at
                // UnityEngine.GameObject: the prefix is dropped and each underscore is read as a
                // dot.
                string path = b.Name.Substring("Lua_".Length).Replace('_', '.');
                Assert.True(lua[path] is LuaTable, path + " is not registered");
            }
        }

        [Fact]
        public void UnityEngineToolsServeLua()
        {
            LuaState lua = StartLua();
            // The platform is set before the call, so platform('') has a known value to return as
            // its enum number.
            Application.platform = RuntimePlatform.Android;
            var prefab = new GameObject("Coin");
            var text = new GameObject("Label").AddComponent<Text>();
            text.font = new Font();
            text.fontSize = 20;
            // All the tool calls run in one chunk; pcall keeps the failing Instantiate(42) from
            // aborting the chunk, so its error text can be returned.
            LuaTable r = (LuaTable)Lua(lua, @"
                local go, text = ...
                UnityEngineTools.Log('lua log')
                UnityEngineTools.LogWarning('lua warning')
                UnityEngineTools.LogError('lua error')
                UnityEngineTools.OpenURL('file:///tmp/notice.html')
                UnityEngineTools.Quit('')
                UnityEngineTools.bindString = 'bound'
                UnityEngineTools.IOSPay_GetLostOrder()
                local clone = UnityEngineTools.Instantiate(go)
                UnityEngineTools.Destroy(clone)
                local ok, err = pcall(UnityEngineTools.Instantiate, 42)
                return { platform = UnityEngineTools.platform(''), clone = clone, bound = UnityEngineTools.bindString,
                         width = UnityEngineTools.GetStrFontlenByText(text, 'ab' .. '\u{4E2D}'), ok = ok, err = err }", prefab, text);

            Assert.True(Logged("lua log") && Logged("lua warning") && Logged("lua error"));
            Assert.Equal("file:///tmp/notice.html", Application.openedURL);
            Assert.True(Application.quitRequested);
            Assert.Equal((int)RuntimePlatform.Android, r["platform"]);
            Assert.Equal("bound", UnityEngineTools.bindString);
            Assert.Equal("bound", r["bound"]);
            // A width of 40 for "ab" plus one CJK character at size 20 fits each Latin letter
            // counting half the font size (10) and the CJK character the full size (20): 10+10+20.
            Assert.Equal(40.0, r["width"]);
            Assert.True(Logged("IOSPay lost orders:  (0)"));
            var clone = (GameObject)r["clone"];
            Assert.Equal("Coin(Clone)", clone.name);
            FrameDriver.Step();
            // The clone destroyed from Lua is gone only after a frame.
            Assert.True(clone == null);
            Assert.False((bool)r["ok"]);
            // Instantiate given a number fails with a message that names GameObject.
            Assert.Contains("GameObject", (string)r["err"]);
        }

        [Fact]
        public void HelperToolsMeasureTextAndCountColourTags()
        {
            LuaState lua = StartLua();
            var text = new GameObject("Label").AddComponent<Text>();
            text.font = new Font();
            text.fontSize = 30;
            LuaTable r = (LuaTable)Lua(lua, @"
                local text = ...
                local index, count = HelperTools.StringRichCount(0, '<color=#ff0000>hi</color> plus padding text', 0)
                return { len = HelperTools.GetStrFontlen('ab\u{4E2D}'), byText = HelperTools.GetStrFontlenByText(text, 'a\u{4E2D}'),
                         rich = HelperTools.RemoveStringRich('<color=#ff0000>hi</color> and <color=#00ff00>yo</color> padding text'),
                         index = index, count = count, tagAtEnd = HelperTools.RemoveStringRich('a long text without tags here <b>x</b>'),
                         named = HelperTools.RemoveStringRich('<color=red>hello world</color> <color=#ffffff>x</color>'),
                         namedAtEnd = HelperTools.RemoveStringRich('a long text that ends <color=red>hi</color>') }", text);
            Assert.Equal(36, r["len"]);
            // The same rule at size 30: "a" counts 15 and the CJK character 30, 45 in all.
            Assert.Equal(45.0, r["byText"]);
            // RemoveStringRich returns a count: two colour tags give 2, a <b> tag gives 0, named
            // colours count like hex ones, and a colour tag at the end still counts.
            Assert.Equal(2, r["rich"]);
            Assert.Equal(1, r["count"]);
            // The index is just past the first colour tag: "<color=#ff0000>" is 15 characters,
            // "hi" 2 and "</color>" 8, which makes 25; one tag is counted.
            Assert.Equal(25, r["index"]);
            Assert.Equal(0, r["tagAtEnd"]);
            Assert.Equal(2, r["named"]);
            Assert.Equal(1, r["namedAtEnd"]);
        }

        [Fact]
        public void HelperToolsSetAndReadCanvasOrder()
        {
            LuaState lua = StartLua();
            var go = new GameObject("Win");
            var canvas = go.AddComponent<Canvas>();
            canvas.sortingOrder = 5;
            LuaTable r = (LuaTable)Lua(lua, @"
                local go, bare = ...
                local read = HelperTools.GetCanvasSort(go, 3)
                HelperTools.SetCanvas(go, 3)
                local relative = HelperTools.GetCanvasSort(go, 0)
                HelperTools.SetCanvasByValue(go, 2)
                HelperTools.SetCanvas(bare, 3)
                HelperTools.SetCanvas(nil, 3)
                return { read = read, relative = relative, bare = HelperTools.GetCanvasSort(bare, 3) }", go, new GameObject("Bare"));
            // GetCanvasSort returns the canvas order plus the offset, 5+3 = 8; SetCanvas adds 3 to
            // the order, so the later read with offset 0 is also 8.
            Assert.Equal(8, r["read"]);
            Assert.Equal(8, r["relative"]);
            // SetCanvasByValue sets the order outright to 2; SetCanvas on an object with no
            // Canvas, or on nil, raises nothing, and GetCanvasSort on such an object gives 0
            // rather than the offset.
            Assert.Equal(2, canvas.sortingOrder);
            Assert.Equal(0, r["bare"]);
        }

        [Fact]
        public void HelperToolsTweenRectAndYoyoAlpha()
        {
            LuaState lua = StartLua();
            var rt = new GameObject("Panel").AddComponent<RectTransform>();
            var text = new GameObject("Blink").AddComponent<Text>();
            text.color = new Color(1, 1, 1, 0);
            object tween = Lua(lua, @"
                local rt, go = ...
                HelperTools.DoMoveByRectTransform(rt, { x = 100, y = 50 })
                return HelperTools.DoFacade(go)", rt, text.gameObject);
            Assert.IsAssignableFrom<DG.Tweening.Tweener>(tween);
            FrameDriver.RunFor(0.5f);
            // The rect move is done within 0.5 s; the blink takes the alpha from 0 to 1 by the 1 s
            // mark and back to 0 by the 2 s mark.
            Assert.Equal(new Vector2(100, 50), rt.anchoredPosition);
            FrameDriver.RunFor(0.5f);
            Assert.Equal(1f, text.color.a, 2);
            FrameDriver.RunFor(1f);
            Assert.Equal(0f, text.color.a, 2);
        }

        [Fact]
        public void HelperToolsSetColoursOutlinesAndAnimations()
        {
            LuaState lua = StartLua();
            var go = new GameObject("Title");
            var text = go.AddComponent<Text>();
            var outline = go.AddComponent<Outline>();
            var outline8 = go.AddComponent<Outline8>();
            var outlineEx = go.AddComponent<OutLineEx>();
            var model = new GameObject("Model");
            var quick = new GameObject("Part").AddComponent<QuickOutline>();
            quick.transform.SetParent(model.transform);
            var anim = go.AddComponent<Animation>();
            anim.clip = new AnimationClip { name = "idle" };
            var animator = go.AddComponent<Animator>();
            animator.Play("open");
            // The animator is 0.25 s into its state, so AnimatorPlayPercent on layer 0 reads 0.25.
            FrameDriver.RunFor(0.25f);

            object percent = Lua(lua, @"
                local go, model, anim, animator = ...
                HelperTools.SetTextColor(go, { r = 1, g = 0, b = 0, a = 1 }, { r = 0, g = 0, b = 1, a = 1 })
                HelperTools.SetQuickOutline(model, false, 3)
                HelperTools.PlayAnimationLoop(anim, 'idle')
                return HelperTools.AnimatorPlayPercent(animator, 0)", go, model, anim, animator);
            Assert.Equal(0.25, (double)percent, 2);
            Color blue = new Color(0f, 0f, 1f);
            // SetTextColor sets the text colour to the first colour, and the effect colour of each
            // of the three outline components to the second.
            Assert.Equal(new Color(1f, 0f, 0f), text.color);
            Assert.Equal(blue, outline.effectColor);
            Assert.Equal(blue, outline8.effectColor);
            Assert.Equal(blue, outlineEx.OutlineColor);
            Assert.False(quick.enabled);
            // SetQuickOutline on the model reaches the QuickOutline on its child, disabling it and
            // setting its width to 3.
            Assert.Equal(3f, quick.OutlineWidth);

            FrameDriver.RunFor(1.5f);
            // After 1.5 s, the idle clip is still enabled and looping.
            Assert.True(anim["idle"].enabled);
            Assert.Equal(WrapMode.Loop, anim.wrapMode);

            Lua(lua, "local anim = ... HelperTools.StopAnimationAtFirstFrame(anim, 'idle')", anim);
            Assert.False(anim.isPlaying);
            // StopAnimationAtFirstFrame stops playback and rewinds idle to time 0.
            Assert.Equal(0f, anim["idle"].time);
        }

        static Text Label(string key, bool fromLua)
        {
            var go = new GameObject("Label");
            // The object stays inactive while key and FromLua are set, so StaticLabel already sees
            // them when activation runs its setup.
            go.SetActive(false);
            var text = go.AddComponent<Text>();
            var label = go.AddComponent<StaticLabel>();
            label.key = key;
            label.FromLua = fromLua;
            go.SetActive(true);
            return text;
        }

        [Fact]
        public void StaticLabelTakesItsTextFromGameTextUntilLuaIsLoaded()
        {
            Assert.Equal("A new version is available.\nPlease update the game.", Label("check_version_update1", true).text);
            // An empty key leaves the text empty and writes a log entry.
            Assert.Equal("", Label("", true).text);
            Assert.True(Logged("key is empty"));

            StartLua("main.lua", "LuaText = { preloadSource = 'Lua: loading' }");
            // With Lua loaded and FromLua set, the text comes from LuaText; without FromLua it
            // still comes from the game text, and a key that LuaText lacks falls back to the game
            // text.
            Assert.Equal("Lua: loading", Label("preloadSource", true).text);
            Assert.Equal("Loading resources...", Label("preloadSource", false).text);
            Assert.Equal("A new version is available.\nPlease update the game.", Label("check_version_update1", true).text);
        }

        [Fact]
        public void LuaWindowForwardsMessagesAndSortsItsChildren()
        {
            // Each generated method stores the go it was given and records its own name only when
            // it differs from the last name recorded, so Update called over several frames appears
            // once.
            string fns = string.Join("\n", new[] { "Awake", "OnEnable", "Start", "Update", "OnDisable", "OnDestroy" }.Select(
                m => "function Win:" + m + "(go) if self.calls[#self.calls] ~= '" + m + "' then table.insert(self.calls, '" + m + "') end self.go = go end"));
            LuaState lua = StartLua("main.lua", "Win = { calls = {} }\n" + fns);
            var root = new GameObject("Win");
            // The root stays inactive until luaTable is set, so Awake is forwarded with the table
            // in place.
            root.SetActive(false);
            root.AddComponent<Canvas>().sortingOrder = 10;
            root.AddComponent<luaMonoBehaviour>().luaTable = lua.getTable("Win");
            var panel = new GameObject("Panel");
            panel.transform.SetParent(root.transform);
            var panelCanvas = panel.AddComponent<Canvas>();
            panel.AddComponent<SortingOrderMono>().offset = SortingOrderMono.Level.Up;
            var effect = new GameObject("Effect");
            effect.transform.SetParent(root.transform);
            var sprite = effect.AddComponent<SpriteRenderer>();
            effect.AddComponent<SortingOrderMono>().offset = SortingOrderMono.Level.Down;

            // One step runs Start and Update; deactivation and Destroy then produce OnDisable and
            // OnDestroy.
            root.SetActive(true);
            FrameDriver.Step();
            root.SetActive(false);
            UnityEngine.Object.Destroy(root);
            FrameDriver.Step();

            Assert.Equal("Awake,OnEnable,Start,Update,OnDisable,OnDestroy", Lua(lua, "return table.concat(Win.calls, ',')"));
            Assert.Same(root, lua["Win.go"]);
            // Relative to the root canvas's 10, Up gives the panel canvas 11 with its own sorting,
            // and Down gives the sprite 9.
            Assert.Equal(11, panelCanvas.sortingOrder);
            Assert.True(panelCanvas.overrideSorting);
            Assert.Equal(9, sprite.sortingOrder);
        }

        [Fact]
        public void LoadingReportsProgressPerScriptAndLogsAFailingMain()
        {
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "a.lua"), "A = 1");
            // Two scripts: main requires a and then raises an error.
            File.WriteAllText(Path.Combine(dir, "main.lua"), "require 'a' error('bad main')");
            luaSvrManager.luaScriptsPath = dir;
            var svr = Singleton<luaSvrManager>.getInstance();
            svr.StartLuaSvr(null);
            // With two scripts, the loader reports 50 right after StartLuaSvr, before any frame
            // runs; two frames later it reports 100 and counts as loaded even though main failed,
            // and A is set by the require that ran before the error.
            Assert.Equal(50, luaSvrManager._loadLuaPercent);
            Assert.False(svr.IsLoaded);
            FrameDriver.Run(2);
            Assert.True(svr.IsLoaded);
            Assert.Equal(100, luaSvrManager._loadLuaPercent);
            Assert.Equal(1, svr.GetLuaState()["A"]);
            Assert.True(Logged("bad main"));
        }
    }
}
