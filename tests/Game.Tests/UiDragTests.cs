/*
 * Drives the drag components by calling their pointer handlers with hand-built PointerEventData,
 * as the input module would. Some calls come from C# and some through SLua, so the Lua bindings of
 * fields, delegates and methods are exercised too. Pointer builds a left-button event pressed
 * where it points, Rect builds sized RectTransforms, and LuaCall invokes a C# method by name
 * through Lua. A frame is stepped before handlers are called, and later frames let the picture
 * strip's snap-back finish.
 */
using System.Collections.Generic;
using SLua;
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

        // Calls self:name(...) in Lua and returns its first result.
        internal static object LuaCall(LuaState lua, object self, string name, params object[] args)
        {
            // The returned Lua function indexes self by name and calls the result with self first,
            // the same as self:name(...). This makes the method resolve through the object's Lua
            // binding.
            var f = (LuaFunction)lua.doString("return function(self, name, ...) return self[name](self, ...) end");
            var all = new object[args.Length + 2];
            all[0] = self;
            all[1] = name;
            // all holds self, then the name, then the caller's arguments, matching the wrapper's
            // (self, name, ...) parameters.
            args.CopyTo(all, 2);
            return f.call(all);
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
            // Pressing reports "press". During a drag, the OnPointerUp before OnEndDrag reports
            // nothing. A press and release with no drag reports "press up".
            Assert.Equal("press begin drag end press up ", lua["calls"]);
            // Setting offSet_Y from Lua reads back as 100 after the drag, so the 120-pixel move
            // did not change it.
            Assert.Equal(100.0, System.Convert.ToDouble(lua["offset"]));
        }

        private static RectTransform Rect(string name, Transform parent, Vector2 size, Vector3 localPos)
        {
            var rt = new GameObject(name).AddComponent<RectTransform>();
            if (parent != null) rt.SetParent(parent, false);
            rt.sizeDelta = size;
            rt.localPosition = localPos;
            return rt;
        }

        [Fact]
        public void DragEventMovesTheGhostAndReportsTheDropTarget()
        {
            RectTransform canvas = Rect("Canvas", null, new Vector2(800f, 600f), Vector3.zero);
            RectTransform item = Rect("Item", canvas, new Vector2(50f, 50f), new Vector3(100f, 50f, 0f));
            RectTransform ghost = Rect("Ghost", canvas, new Vector2(50f, 50f), Vector3.zero);
            ghost.gameObject.AddComponent<CanvasGroup>();
            ghost.gameObject.SetActive(false);
            RectTransform slot = Rect("Slot", canvas, new Vector2(50f, 50f), Vector3.zero);
            RectTransform slotIcon = Rect("Icon", slot, new Vector2(50f, 50f), Vector3.zero);
            var drag = item.gameObject.AddComponent<DragEvent>();
            drag.cellShow = ghost.gameObject;
            var calls = new List<string>();
            drag.onBeginDrag = g => calls.Add("begin " + g.name);
            drag.onDrag = g => calls.Add("drag");
            drag.onEndDrag = (g, end) => calls.Add("end " + g.name + " " + (end == null ? "none" : end.name));
            FrameDriver.Step();

            drag.OnBeginDrag(Pointer(90f, 40f));
            Assert.True(ghost.gameObject.activeSelf);
            // Beginning a drag shows the hidden ghost at half opacity.
            Assert.Equal(0.5f, ghost.GetComponent<CanvasGroup>().alpha);
            drag.OnDrag(Pointer(190f, 40f));
            // The pointer moved 100 right from (90,40), and the ghost sits at the item's (100,50)
            // moved by the same 100.
            Assert.Equal(new Vector3(200f, 50f, 0f), ghost.position);
            PointerEventData up = Pointer(190f, 40f);
            up.pointerCurrentRaycast = new RaycastResult { gameObject = slotIcon.gameObject };
            // The raycast hit is the slot's Icon child, but the end callback reports "Slot", its
            // parent. From Lua, with bFindParent off, the Icon itself is returned.
            drag.OnEndDrag(up);
            Assert.False(ghost.gameObject.activeSelf);
            // Released over empty space: no raycast hit.
            drag.OnBeginDrag(Pointer(90f, 40f));
            // With no raycast result, the drop target passed to onEndDrag is null, logged as
            // "none".
            drag.OnEndDrag(Pointer(600f, 500f));
            Assert.False(ghost.gameObject.activeSelf);
            var run = (LuaFunction)StartLua().doString("return function(drag, up)\n" +
                "drag.bFindParent = false drag.setAlpha = 0.8 drag.onEndDrag = function(g, e) dropped = e end\n" +
                "drag:OnBeginDrag(up) drag:OnEndDrag(up) return dropped end");
            Assert.Same(slotIcon.gameObject, run.call(drag, up));
            Assert.Equal(0.8f, ghost.GetComponent<CanvasGroup>().alpha, 3);
            // The Lua run replaced onEndDrag, so its begin still logs through the C# delegate but
            // its end does not.
            Assert.Equal(new[] { "begin Item", "drag", "end Item Slot", "begin Item", "end Item none", "begin Item" }, calls);
        }

        [Fact]
        public void DragToPointFollowsThePointerInsideItsBounds()
        {
            RectTransform area = Rect("Area", null, new Vector2(800f, 600f), new Vector3(400f, 300f, 0f));
            RectTransform handle = Rect("Handle", null, new Vector2(100f, 100f), Vector3.zero);
            var target = new GameObject("Target");
            var drag = handle.gameObject.AddComponent<DragToPoint>();
            drag.Target = target;
            drag.RectTransform = area;
            var calls = new List<string>();
            drag.onBeginDrag = g => calls.Add("begin");
            drag.onDrag = g => calls.Add("drag");
            drag.onEndDrag = g => calls.Add("end");
            FrameDriver.Step();
            // The frame before the first handler shrinks the area from 800×600 to 750×550.
            Assert.Equal(new Vector2(750f, 550f), area.sizeDelta);

            drag.OnBeginDrag(Pointer(500f, 400f));
            drag.OnDrag(Pointer(500f, 400f));
            Assert.Equal(new Vector3(500f, 400f, 0f), target.transform.position);
            drag.OnDrag(Pointer(790f, 300f));
            // Centred at (400,300), the 750×550 area spans x 25 to 775. A pointer at 790 lies
            // outside, so the target stays at its last inside position.
            Assert.Equal(new Vector3(500f, 400f, 0f), target.transform.position);
            drag.OnEndDrag(Pointer(790f, 300f));
            Assert.Equal(new[] { "begin", "drag", "end" }, calls);
        }

        [Fact]
        public void DragPointMovesTheMarkerOnTheCanvasPlaneKeepingItsDepth()
        {
            Scene.GameSceneManager.sceneCameraObj = new GameObject("SceneCamera", typeof(Camera));
            RectTransform canvas = Rect("Canvas", null, new Vector2(800f, 600f), Vector3.zero);
            RectTransform marker = Rect("Marker", canvas, new Vector2(20f, 20f), new Vector3(100f, 100f, 5f));
            var drag = marker.gameObject.AddComponent<dragPoint>();
            FrameDriver.Step();

            PointerEventData press = Pointer(110f, 120f);
            press.pointerEnter = marker.gameObject;
            drag.OnPointerDown(press);
            PointerEventData move = Pointer(210f, 220f);
            move.pointerEnter = marker.gameObject;
            drag.OnDrag(move);
            // The marker follows the pointer's (100,100) move from the press, to (200,200), and
            // keeps its own depth of 5.
            Assert.Equal(new Vector3(200f, 200f, 5f), marker.position);
        }

        [Fact]
        public void DragPicForShareScalesByDistanceAndSelectsTheNearestPicture()
        {
            RectTransform pics = Rect("Pics", null, new Vector2(900f, 400f), Vector3.zero);
            var share = pics.gameObject.AddComponent<DragPicForShare>();
            share.min_X = -600f;
            share.max_X = 0f;
            share.moveDis = 300f;
            for (int i = 0; i < 3; i++)
            {
                share.childList.Add(Rect("Pic" + i, pics, new Vector2(200f, 300f), new Vector3(300f * i, 0f, 0f)));
                share.selectList.Add(new GameObject("Selected" + i));
                share.unSelectList.Add(new GameObject("Unselected" + i));
            }
            LuaState lua = StartLua();
            // Selecting picture 1 of 3 succeeds and index 3 is refused. The strip is placed at
            // -300, picture 1's x negated, so picture 1 sits in the centre at full scale.
            Assert.Equal(true, LuaCall(lua, share, "SetChildSelect", 1, false));
            Assert.Equal(false, LuaCall(lua, share, "SetChildSelect", 3, false));
            Assert.Equal(-300f, pics.localPosition.x);
            Assert.Equal(1f, share.childList[1].localScale.x, 3);
            // Scale falls by 0.2 per moveDis of distance from the centre, so the neighbour 300
            // away shows at 0.8.
            Assert.Equal(0.8f, share.childList[0].localScale.x, 3);
            Assert.True(share.selectList[1].activeSelf);
            Assert.False(share.selectList[0].activeSelf);
            Assert.True(share.unSelectList[0].activeSelf);
            Assert.False(share.unSelectList[1].activeSelf);

            share.OnBeginDrag(Pointer(500f, 0f));
            share.OnDrag(Pointer(-500f, 0f));
            // The pointer moved -1000 from where the drag began, which would put the strip at
            // -1300. It is clamped to min_X, -600.
            Assert.Equal(-600f, pics.localPosition.x);
            share.OnDrag(Pointer(380f, 0f));
            Assert.Equal(-420f, pics.localPosition.x);
            // The pointer now sits -120 from the drag's start, so the strip is at -300 - 120 =
            // -420. Picture 1 is 120 off centre and scales to 1 - 0.2 × 120 / 300 = 0.92.
            Assert.Equal(0.92f, share.childList[1].localScale.x, 3);
            share.OnEndDrag(Pointer(380f, 0f));
            FrameDriver.RunFor(0.5f);
            // On release, the strip snaps back to the nearest picture within 0.5 s. At -420 that
            // is picture 1 at -300.
            Assert.Equal(-300f, pics.localPosition.x);
            Assert.Equal(1f, share.childList[1].localScale.x, 3);

            share.OnBeginDrag(Pointer(0f, 0f));
            share.OnDrag(Pointer(-200f, 0f));
            share.OnEndDrag(Pointer(-200f, 0f));
            FrameDriver.RunFor(0.5f);
            Assert.Equal(2, share.nowSelectIndex);
            // A -200 drag from -300 ends at -500, which is nearer picture 2's -600 than -300.
            // Picture 2 becomes selected and its select object is shown.
            Assert.Equal(-600f, pics.localPosition.x);
            Assert.True(share.selectList[2].activeSelf);
            Assert.False(share.selectList[1].activeSelf);
        }
    }
}
