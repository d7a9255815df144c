/*
 * Drives ButtonEventListener with hand-made pointer calls and FrameDriver steps, which set how
 * much time passes between events, then checks the recorded callbacks, the click sound, the image
 * tint and the scale. Handlers are attached by event name through the static Bind or fetched
 * through Get. Each handler appends a tag to a list, so both the order of callbacks and their
 * count are asserted. Bounce samples the scale once per frame to read the overshoot and dip of the
 * release animation.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // ButtonEventListener: clicks, presses, the fallback click and the press feedback.
    public class ButtonEventListenerTests : EngineTest
    {
        /// <summary>
        /// Every press, release and click uses the same point (10, 10) unless a test moves it. The
        /// drag-away case moves x to 40, which puts the release 30 units from the press.
        /// </summary>
        private static PointerEventData Left() { return UiDragTests.Pointer(10f, 10f); }

        [Fact]
        public void BindAndClickWithDoubleClickAndSound()
        {
            // Makes the named clip available so the test can assert it is playing after the first
            // click.
            Clips("Sounds/audio/normal_button");
            var go = new GameObject("Btn");
            go.AddComponent<Button>();
            var calls = new List<string>();
            // The handler receives the bound number and string, so the recorded text "click 7x"
            // shows that both 7 and "x" reach it.
            ButtonEventListener.Bind(go, "onClick", (g, i, s) => calls.Add("click " + i + s), 7, "x");
            ButtonEventListener.Bind(go, "onDoubleClick", (g, i, s) => calls.Add("double"), 7, "x");
            FrameDriver.Step();
            // After one frame the Button added above is expected to be gone, with the listener
            // left on the object.
            Assert.Null(go.GetComponent<Button>());
            var l = go.GetComponent<ButtonEventListener>();
            // A full second passes first, so the first click is not paired with anything earlier.
            FrameDriver.Step(1f);
            l.OnPointerClick(Left());
            Assert.True(UiEventListenerTests.SoundPlaying("normal_button"));
            // The second click comes 0.25 s after the first and records "double" with no "click".
            // The third click comes 0.15 s after that and records a plain click, which shows the
            // double-click used up both clicks of its pair.
            FrameDriver.Step(0.25f);
            l.OnPointerClick(Left());
            FrameDriver.Step(0.15f);
            l.OnPointerClick(Left());
            Assert.Equal(new[] { "click 7x", "double", "click 7x" }, calls);

            calls.Clear();
            // With no arguments the bound values 7 and "x" are used. TriggerButton(3, "") replaces
            // only the number and keeps the bound "x", giving "click 3x". TriggerButton(4, "y")
            // replaces both.
            l.TriggerButton();
            l.TriggerButton(3, "");
            l.TriggerButton(4, "y");
            // onSubmit is a plain field, so the handler is assigned directly rather than through
            // Bind. OnSubmit then calls it.
            l.onSubmit = (g, i, s) => calls.Add("submit");
            l.OnSubmit(new BaseEventData(null));
            Assert.Equal(new[] { "click 7x", "click 3x", "click 4y", "submit" }, calls);

            ButtonEventListener.Remove(go);
            Assert.Null(go.GetComponent<ButtonEventListener>());
        }

        [Fact]
        public void LongPressIsDecidedAtRelease()
        {
            var go = new GameObject("Btn");
            var calls = new List<string>();
            // Neither "long" nor "press" fires while the button is held. Each comes after "up" on
            // release: a 0.6 s hold gives "long" and a 0.2 s hold gives "press".
            ButtonEventListener.Bind(go, "longPress", (g, i, s) => calls.Add("long"), 0, "");
            ButtonEventListener.Bind(go, "onPress", (g, i, s) => calls.Add("press"), 0, "");
            ButtonEventListener.Bind(go, "onUp", (g, i, s) => calls.Add("up"), 0, "");
            var l = go.GetComponent<ButtonEventListener>();
            l.OnPointerDown(Left());
            FrameDriver.RunFor(0.6f);
            l.OnPointerUp(Left());
            l.OnPointerDown(Left());
            FrameDriver.RunFor(0.2f);
            l.OnPointerUp(Left());
            Assert.Equal(new[] { "up", "long", "up", "press" }, calls);
        }

        [Fact]
        public void ReleaseWithoutAClickEventClicksAtTheEndOfTheFrame()
        {
            var go = new GameObject("Btn");
            int clicks = 0;
            ButtonEventListener.Bind(go, "onClick", (g, i, s) => clicks++, 0, "");
            var l = go.GetComponent<ButtonEventListener>();
            // One frame is stepped before the first press.
            FrameDriver.Step();
            l.OnPointerDown(Left());
            l.OnPointerUp(Left());
            // A down and up with no OnPointerClick does not click right away. The click arrives
            // only at the next frame step.
            Assert.Equal(0, clicks);
            FrameDriver.Step();
            Assert.Equal(1, clicks);

            l.OnPointerDown(Left());
            l.OnPointerUp(Left());
            // When the real click event does arrive, the end-of-frame fallback does not add a
            // second click, so the count rises by one to 2.
            l.OnPointerClick(Left());
            FrameDriver.Step();
            Assert.Equal(2, clicks);

            l.OnPointerDown(Left());
            PointerEventData far = Left();
            // Releasing 30 units from the press point gives no click at all.
            far.position = new Vector2(40f, 10f);
            l.OnPointerUp(far);
            FrameDriver.Step();
            Assert.Equal(2, clicks);
        }

        [Fact]
        public void PressTintsAndShrinksAndReleaseBouncesBack()
        {
            var go = new GameObject("Btn");
            var image = go.AddComponent<Image>();
            // The Image gives the press tint something visible to change.
            var l = ButtonEventListener.Get(go);
            FrameDriver.Step();
            l.OnPointerDown(Left());
            // On press the red channel goes straight from the default 1 to 1.3.
            Assert.Equal(1.3f, image.color.r, 3);
            FrameDriver.RunFor(0.2f);
            // After 0.2 s of holding, the scale has shrunk to 0.85.
            Assert.Equal(0.85f, go.transform.localScale.x, 3);
            l.OnPointerUp(Left());
            Assert.Equal(1f, image.color.r, 3);
            // Release restores the colour at once. The scale then overshoots to 1.15, dips to
            // 0.925 and settles at 1.
            var (peak, dip) = Bounce(go);
            Assert.Equal(1.15f, peak, 2);
            Assert.Equal(0.925f, dip, 2);
            Assert.Equal(1f, go.transform.localScale.x, 3);
        }

        [Fact]
        public void ReleaseBounceKeepsToAScaledButton()
        {
            var go = new GameObject("Btn");
            // With a starting scale of 2, every value is twice the unscaled case: press gives 1.7
            // (2 × 0.85), the peak is 2.3 (2 × 1.15) and the dip is 1.85 (2 × 0.925). This shows
            // the animation works relative to the starting scale.
            go.transform.localScale = new Vector3(2f, 2f, 2f);
            var l = ButtonEventListener.Get(go);
            FrameDriver.Step();
            l.OnPointerDown(Left());
            FrameDriver.RunFor(0.2f);
            Assert.Equal(1.7f, go.transform.localScale.x, 3);
            l.OnPointerUp(Left());
            var (peak, dip) = Bounce(go);
            Assert.Equal(2.3f, peak, 2);
            Assert.Equal(1.85f, dip, 2);
            Assert.Equal(2f, go.transform.localScale.x, 3);
        }

        // The highest and then the lowest scale of the release bounce.
        private static (float, float) Bounce(GameObject go)
        {
            // dip is reset whenever a new peak is found, so it holds the lowest scale after the
            // highest point. Without the reset, the 0.85 pressed scale from the start of the
            // bounce would count as the dip.
            float peak = 0f, dip = float.MaxValue;
            // 30 frames are taken as enough for the bounce to finish. The callers' final check
            // that the scale is back at its rest value confirms this.
            for (int i = 0; i < 30; i++)
            {
                FrameDriver.Step();
                float s = go.transform.localScale.x;
                if (s > peak) { peak = s; dip = float.MaxValue; }
                dip = Mathf.Min(dip, s);
            }
            return (peak, dip);
        }
    }
}
