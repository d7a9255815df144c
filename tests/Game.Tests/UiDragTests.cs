using System.Collections.Generic;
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

        [Fact]
        public void DragMonTellsAnUpwardSwipeFromATap()
        {
            var go = new GameObject("Card");
            var mon = go.AddComponent<DragMon>();
            mon.offSet_Y = 100f;
            var calls = new List<string>();
            mon.onBeginDrag = g => calls.Add("begin");
            mon.onDrag = g => calls.Add("drag");
            mon.onEndDrag = g => calls.Add("end");
            mon.onUp = g => calls.Add("up");
            mon.onPress = g => calls.Add("press");

            mon.OnPointerDown(Pointer(0f, 200f));
            mon.OnBeginDrag(Pointer(0f, 200f));
            mon.OnDrag(Pointer(0f, 280f));
            mon.OnDrag(Pointer(0f, 320f));
            mon.OnPointerUp(Pointer(0f, 320f));
            mon.OnEndDrag(Pointer(0f, 320f));
            Assert.Equal(new[] { "press", "begin", "drag", "end" }, calls);

            calls.Clear();
            mon.OnPointerDown(Pointer(0f, 200f));
            mon.OnPointerUp(Pointer(0f, 200f));
            Assert.Equal(new[] { "press", "up" }, calls);
        }
    }
}
