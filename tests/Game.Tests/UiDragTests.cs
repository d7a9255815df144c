using System.Collections.Generic;
using SLua;
using sluaAux;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

namespace Game.Tests
{
    // The drag components, their handlers called as the input module would.
    public class UiDragTests : EngineTest
    {
        internal static PointerEventData Pointer(float x, float y)
        {
            return new PointerEventData(null) { position = new Vector2(x, y), pressPosition = new Vector2(x, y), button = PointerEventData.InputButton.Left };
        }

        // A Lua state made by luaSvrManager (no scripts), with the binder list registered.
        internal static LuaState StartLua()
        {
            luaSvrManager.luaScriptsPath = "";
            var svr = Utils.Singleton<luaSvrManager>.getInstance();
            svr.StartLuaSvr(null);
            Assert.True(FrameDriver.RunUntil(() => svr.IsLoaded, 10));
            return svr.GetLuaState();
        }

        [Fact]
        public void DragMonWorksFromLua()
        {
            LuaState lua = StartLua();
            var mon = new GameObject("Card").AddComponent<DragMon>();
            var run = (LuaFunction)lua.doString("return function(mon, down, moved)\n" +
                "calls = ''\n" +
                "mon.offSet_Y = 100\n" +
                "local function log(name) return function(go) calls = calls .. name .. ' ' end end\n" +
                "mon.onBeginDrag = log('begin') mon.onDrag = log('drag') mon.onEndDrag = log('end')\n" +
                "mon.onUp = log('up') mon.onPress = log('press')\n" +
                "mon:OnPointerDown(down) mon:OnBeginDrag(down) mon:OnDrag(moved) mon:OnPointerUp(moved) mon:OnEndDrag(moved)\n" +
                "mon:OnPointerDown(down) mon:OnPointerUp(down)\n" +
                "offset = mon.offSet_Y end");
            run.call(mon, Pointer(0f, 200f), Pointer(0f, 320f));
            Assert.Equal("press begin drag end press up ", lua["calls"]);
            Assert.Equal(100.0, System.Convert.ToDouble(lua["offset"]));
        }
    }
}
