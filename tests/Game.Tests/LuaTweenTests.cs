/*
 * Drives DOTween from Lua scripts, each run in a fresh state from StartLua, and checks the results
 * after FrameDriver advances time. The Lua helper passes C# objects to each script as its varargs.
 * The script builds or configures tweens through the exported DOTween types. It leaves results in
 * Lua globals or in a returned table, which the test reads back by path. The three tests cover a
 * tween with a Lua ease, a delay, yoyo loops and bound callbacks; sprite, gradient and spiral
 * tweens with their yield instructions and enums; and a DOTweenAnimation component run through its
 * own methods.
 */
using DG.Tweening;
using SLua;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class LuaTweenTests : LuaTest
    {
        [Fact]
        public void TweenBuiltFromLuaRunsAndCallsBackIntoLua()
        {
            LuaState lua = StartLua();
            var go = new GameObject("Coin");
            var sr = go.AddComponent<SpriteRenderer>();
            // The Lua ease is linear (time / duration) and sets the global eased when it is
            // called. The callback bound with 7 counts loop ends into steps. The one bound with 1
            // stores its three trailing arguments in done, and the test expects that only after
            // both loops finish.
            Lua(lua, @"
                local sr, go = ...
                local tools = DG.Tweening.DOTweenTools
                local t = DG.Tweening.DOTweenModuleSprite.DOFade(sr, 0, 1)
                tools.SetEase(t, function(time, duration, overshoot, period) eased = true return time / duration end)
                tools.SetDelay(t, 0.5)
                tools.SetLoops(t, 2, DG.Tweening.LoopType.Yoyo)
                tools.BindDOTweenEvent(1, t, function(g, i, s) done = { g = g, i = i, s = s } end, go, 7, 'x')
                tools.BindDOTweenEvent(7, t, function() steps = (steps or 0) + 1 end, go, 0, '')", sr, go);
            // After 1 s there has been 0.5 s of delay and then half of the 1 s fade, so alpha is
            // 0.5.
            FrameDriver.RunFor(1f);
            Assert.Equal(0.5f, sr.color.a, 2);
            Assert.Equal(true, lua["eased"]);
            // At 1.6 s the first loop has ended at alpha 0 and the yoyo has run 0.1 s back, so
            // alpha is 0.1 and one loop end has been counted.
            FrameDriver.RunFor(0.6f);
            Assert.Equal(0.1f, sr.color.a, 2);
            Assert.Equal(1, lua["steps"]);
            Assert.Null(lua["done"]);
            // At 2.6 s both loops, which end at 2.5 s, are done, and the yoyo has left alpha back
            // at 1.
            FrameDriver.RunFor(1f);
            Assert.Equal(1f, sr.color.a, 2);
            Assert.Equal(2, lua["steps"]);
            // Keys such as done.g are read as paths into the Lua table.
            Assert.Same(go, lua["done.g"]);
            Assert.Equal(7, lua["done.i"]);
            Assert.Equal("x", lua["done.s"]);
        }

        [Fact]
        public void SpiralAndModuleTweensRunFromLua()
        {
            LuaState lua = StartLua();
            var sr = new GameObject("Fish").AddComponent<SpriteRenderer>();
            var mat = new Material(Shader.Find("UI/Default"));
            Color red = new Color(1f, 0f, 0f), blue = new Color(0f, 0f, 1f);
            // The gradient runs white, then red at the midpoint, then blue at the end; the single
            // alpha key holds alpha at 1.
            var gradient = new Gradient { colorKeys = new[] { new GradientColorKey(Color.white, 0f), new GradientColorKey(red, 0.5f), new GradientColorKey(blue, 1f) },
                alphaKeys = new[] { new GradientAlphaKey(1f, 0f) } };
            var spiral = new GameObject("Spiral").transform;
            var body = new GameObject("Body").AddComponent<Rigidbody>();
            // Two gradient tweens run on one material, one on its main color and one on
            // _TintColor. DOSpiral is called once with all its arguments and once through pcall
            // with only two; the pcall result is returned as short.
            LuaTable r = (LuaTable)Lua(lua, @"
                local sr, mat, gradient, spiral, body = ...
                local dt, sprite, unity = DG.Tweening, DG.Tweening.DOTweenModuleSprite, DG.Tweening.DOTweenModuleUnityVersion
                dt.DOTweenModuleUtils.Init()
                sprite.DOColor(sr, { r = 0, g = 1, b = 0, a = 1 }, 1)
                local g = unity.DOGradientColor(mat, gradient, 1)
                unity.DOGradientColor(mat, gradient, '_TintColor', 1)
                dt.DOTweenProShortcuts.DOSpiral(spiral, 1, nil, 0, 1, 10, 0, false)
                local ok = pcall(dt.DOTweenProShortcuts.DOSpiral, spiral, 1)
                return { wait = unity.WaitForCompletion(g, true), started = unity.WaitForStart(g, true),
                         rigid = dt.DOTweenProShortcuts.DOSpiral(body, 1, { x = 0, y = 1, z = 0 }, 0, 1, 10, 0, false), short = ok,
                         loop = dt.LoopType.Yoyo, incremental = dt.LoopType.Incremental, rotate = dt.RotateMode.LocalAxisAdd }",
                sr, mat, gradient, spiral, body);
            var wait = (CustomYieldInstruction)r["wait"];
            // WaitForCompletion on the first gradient tween keeps waiting until that tween
            // finishes.
            Assert.True(wait.keepWaiting);
            Assert.IsAssignableFrom<Tweener>(r["rigid"]);
            // The two-argument DOSpiral call fails inside pcall, so short is false.
            Assert.False((bool)r["short"]);
            // Enum values come back to C# as integers, so they are compared against casts.
            Assert.Equal((int)LoopType.Yoyo, r["loop"]);
            Assert.Equal((int)LoopType.Incremental, r["incremental"]);
            Assert.Equal((int)RotateMode.LocalAxisAdd, r["rotate"]);

            FrameDriver.RunFor(0.5f);
            // Halfway through the 1 s gradient tween, the material sits on the red key.
            SameColor(red, mat.color);
            Assert.False(((CustomYieldInstruction)r["started"]).keepWaiting);
            Assert.NotEqual(Vector3.zero, spiral.localPosition);
            FrameDriver.RunFor(0.5f);
            // At 1 s each tween is at its end: the sprite is green, both material colors are blue,
            // and the completion wait has stopped waiting.
            SameColor(new Color(0f, 1f, 0f), sr.color);
            SameColor(blue, mat.color);
            SameColor(blue, mat.GetColor("_TintColor"));
            Assert.False(wait.keepWaiting);
        }

        [Fact]
        public void DOTweenAnimationIsControlledFromLua()
        {
            LuaState lua = StartLua();
            var go = new GameObject("Panel");
            var anim = go.AddComponent<DOTweenAnimation>();
            // animationType and easeType are set as raw numbers. autoKill false keeps the tween
            // alive after it completes, so it can be rewound and replayed by id.
            object duration = Lua(lua, @"
                local anim = ...
                anim.animationType = 1
                anim.endValueV3 = { x = 1, y = 0, z = 0 }
                anim.easeType = 1
                anim.id = 'panel'
                anim.autoKill = false
                anim:CreateTween()
                anim:DOPlay()
                return anim.duration", anim);
            // Lua numbers come back as double; the duration, which the script never sets, reads 1.
            Assert.Equal(1.0, duration);
            FrameDriver.RunFor(1f);
            Assert.Equal(new Vector3(1, 0, 0), go.transform.position);
            // Rewinding puts the transform back at its start.
            Lua(lua, "local anim = ... anim:DORewind()", anim);
            Assert.Equal(Vector3.zero, go.transform.position);
            // Playing by the id set above restarts the same tween; half its duration later, x is
            // 0.5.
            Lua(lua, "local anim = ... anim:DOPlayById('panel')", anim);
            FrameDriver.RunFor(0.5f);
            Assert.Equal(0.5f, go.transform.position.x, 2);
        }
    }
}
