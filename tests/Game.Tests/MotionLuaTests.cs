/*
 * Runs Lua code through a state made from a named script and calls the script's global functions
 * on motion and effect components. It then checks both the components' transforms and the globals
 * set by their Lua callbacks. On the Lua side, fields and callbacks are set on the bound objects
 * and the objects are started; on the C# side, FrameDriver advances frames. The oil test defines
 * only the global OilBehaviorComplete, which the test expects the component to call by name when a
 * coin lands.
 */
using System;
using SLua;
using sluaAux;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The motion and effect components driven from Lua through their bindings, in a state made by
    // luaSvrManager.
    public class MotionLuaTests : EngineTest
    {
        /// <summary>
        /// Reads a Lua global or path as a double, whatever numeric type it comes back as.
        /// </summary>
        private static double Num(LuaState lua, string path) { return Convert.ToDouble(lua[path]); }

        [Fact]
        public void LuaMovesABezierMoveTwoAndHearsItsEnd()
        {
            // The four control points are evenly spaced on x, so the cubic curve moves at constant
            // speed: at t = 0.5 it gives 0.375·1 + 0.375·2 + 0.125·3 = 1.5.
            LuaState lua = StartLua("main.lua",
                "count = 0\n" +
                "function run(mover)\n" +
                "  mover.isRotate = true\n" +
                "  mover.defaultAngle = 45\n" +
                "  mover.OnComplete = function(go, i, s) count = count + 1; lastGo = go; lastI = i; lastS = s end\n" +
                "  mover:ResetData({x=0,y=0,z=0}, {x=1,y=0,z=0}, {x=2,y=0,z=0}, {x=3,y=0,z=0}, 1, 0)\n" +
                "  mover:SetComplete(5, 'ok')\n" +
                "  mover:StartMove()\n" +
                "end");
            var go = new GameObject("mover");
            lua.getFunction("run").call(go.AddComponent<BezierMoveTwo>());
            FrameDriver.Step(0.5f);
            Assert.Equal(1.5f, go.transform.localPosition.x, 3);
            // The path heads along +x (0°), so the z angle equals defaultAngle, 45.
            Assert.Equal(45f, go.transform.localEulerAngles.z, 2);
            // Three more half-second frames run well past the 1 s duration. The end callback must
            // fire exactly once, with the index and string given to SetComplete.
            FrameDriver.Run(3, 0.5f);
            Assert.Equal(3f, go.transform.localPosition.x, 3);
            Assert.Equal(1, Num(lua, "count"));
            Assert.Same(go, lua["lastGo"]);
            Assert.Equal(5, Num(lua, "lastI"));
            Assert.Equal("ok", lua["lastS"]);
        }

        [Fact]
        public void LuaFliesAGoldCoinAndRunsARadarSweep()
        {
            // fly stores the coin and index that onFinish reports. sweep sets up the component
            // fetched by RadarAnim.Get and returns endAngle after the setup calls.
            LuaState lua = StartLua("main.lua",
                "function fly(fx)\n" +
                "  fx.onFinish = function(go, target, idx) coinGo = go; coinIdx = idx end\n" +
                "  fx:SetIndex(2)\n" +
                "  mid = fx:GetPoint({x=0,y=0,z=0}, {x=0,y=0,z=0}, {x=4,y=0,z=0}, {x=4,y=0,z=0}, 0.5).x\n" +
                "  fx:play({x=0,y=0,z=0}, {x=400,y=0,z=0}, 1, 1)\n" +
                "end\n" +
                "function sweep(go, needle)\n" +
                "  local r = RadarAnim.Get(go)\n" +
                "  r.endAngle = 90\n" +
                "  r:Reset()\n" +
                "  r.m_Target = needle\n" +
                "  r.OnCompletion = function(g) radarGo = g end\n" +
                "  r.IsMode2 = true\n" +
                "  return r.endAngle\n" +
                "end");
            var coin = new GameObject("coin");
            coin.transform.SetParent(new GameObject("ui").transform);
            lua.getFunction("fly").call(coin.AddComponent<GoldFlyEffect>());
            // GetPoint with p0 = p1 = 0 and p2 = p3 = 4 at t = 0.5 gives 0.375·4 + 0.125·4 = 2.
            Assert.Equal(2, Num(lua, "mid"));
            var radar = new GameObject("radar");
            radar.AddComponent<UnityEngine.UI.Image>().material = new Material((Shader)null);
            var needle = new GameObject("needle");
            // endAngle was set to 90 before Reset and the other setup, yet the sweep returns 30.
            Assert.Equal(30, Convert.ToDouble(lua.getFunction("sweep").call(radar, needle)));
            // Runs frames of 0.05 s, at most 200 of them, until both end callbacks have set their
            // globals.
            Assert.True(FrameDriver.RunUntil(() => lua["coinGo"] != null && lua["radarGo"] != null, 200, 0.05f));
            Assert.Equal(new Vector3(400, 0, 0), coin.transform.localPosition);
            Assert.Equal(2, Num(lua, "coinIdx"));
            Assert.Same(radar, lua["radarGo"]);
            // The radar's target is left inactive once the sweep ends.
            Assert.False(needle.activeSelf);
        }

        [Fact]
        public void OilCoinsWaitTheirTurnDropFlyAndTellLuaOnLanding()
        {
            // landings counts the calls, so a repeated landing report would show.
            LuaState lua = StartLua("main.lua", "landings = 0\nfunction OilBehaviorComplete(go) landings = landings + 1; landed = go end");
            var coin = new GameObject("oil");
            var icon = new GameObject("Icon");
            icon.transform.SetParent(coin.transform);
            var anim = icon.AddComponent<Animator>();
            var oil = coin.AddComponent<OilBezier>();
            // The Animator on the child named Icon is switched off as soon as OilBezier is added.
            Assert.False(anim.enabled);
            // setBezier sets _bLastOil, and landing clears it.
            oil.setBezier(Vector3.zero, new Vector3(6, 0, 0), 2, 0.1f, 0.5f, 2);
            Assert.True(oil._bLastOil);
            // The animator stays off through the first three 0.05 s frames and is on by the fifth,
            // with its state already advancing.
            FrameDriver.Run(3, 0.05f);
            Assert.False(anim.enabled);
            FrameDriver.Run(2, 0.05f);
            Assert.True(anim.enabled);
            Assert.True(anim.GetCurrentAnimatorStateInfo(0).normalizedTime > 0f);
            Assert.Equal(30f, icon.transform.localPosition.y);
            // The start is jittered by at most totalCount/100.
            Assert.True(Mathf.Abs(coin.transform.position.x) <= 0.02f && Mathf.Abs(coin.transform.position.y) <= 0.02f);
            // These eight frames fall within the 0.5 s stay, so the coin has not left its start.
            FrameDriver.Run(8, 0.05f);
            Assert.True(Mathf.Abs(coin.transform.position.x) <= 0.02f);
            // 6 units at 3 per second after the 0.5 s stay.
            FrameDriver.Run(38, 0.05f);
            // After 51 frames (2.55 s) the coin has not landed; it must land within the next four
            // frames.
            Assert.Null(lua["landed"]);
            Assert.True(FrameDriver.RunUntil(() => lua["landed"] != null, 4, 0.05f));
            Assert.Equal(6f, coin.transform.position.x, 2);
            Assert.Same(coin, lua["landed"]);
            Assert.False(oil._bLastOil);
            // Twenty further frames bring no second landing call.
            FrameDriver.Run(20, 0.05f);
            Assert.Equal(1, Num(lua, "landings"));
        }
    }
}
