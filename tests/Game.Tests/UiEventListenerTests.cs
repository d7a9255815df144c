/*
 * Drives UIEventListener's event-system handlers directly, in the order an input module would call
 * them, and checks which callbacks fire, their order, and that a click sound starts. A second test
 * puts Slider and InputField hooks on one object and shows that passing null silences them.
 * FrameDriver advances frame time for double-click timing and for removing the component.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // UIEventListener and ButtonEventListener, their handlers called as the input module would.
    public class UiEventListenerTests : EngineTest
    {
        /// <summary>
        /// True only when an object named "Listener" exists and one of its AudioSources is playing
        /// a clip with the given name.
        /// </summary>
        internal static bool SoundPlaying(string clip)
        {
            GameObject listener = GameObject.Find("Listener");
            return listener != null && listener.GetComponents<AudioSource>().Any(s => s.isPlaying && s.clip != null && s.clip.name == clip);
        }

        [Fact]
        public void UIEventListenerForwardsPointerDragAndSelectEvents()
        {
            Clips("Sounds/effect/Other/onclick");
            var go = new GameObject("Item");
            var l = UIEventListener.Get(go);
            // A second Get on the same object returns the existing component rather than adding
            // another.
            Assert.Same(l, UIEventListener.Get(go));
            var calls = new List<string>();
            l.onClick = g => calls.Add("click");
            l.onPress = g => calls.Add("press");
            l.onUp = g => calls.Add("up");
            l.onHover = g => calls.Add("hover");
            l.onExit = g => calls.Add("exit");
            l.onDragStart = g => calls.Add("dragStart");
            l.onDrag = g => calls.Add("drag");
            l.onDragEnd = g => calls.Add("dragEnd");
            l.onDrop = g => calls.Add("drop");
            l.onSelect = g => calls.Add("select");
            l.onDeSelect = g => calls.Add("deselect");
            l.onUpdateSelect = g => calls.Add("updateSelect");
            l.onSubmit = g => calls.Add("submit");
            l.onCancel = g => calls.Add("cancel");
            PointerEventData left = UiDragTests.Pointer(0f, 0f);
            var right = new PointerEventData(null) { button = PointerEventData.InputButton.Right };
            var data = new BaseEventData(null);

            l.OnPointerEnter(left); l.OnPointerDown(left); l.OnBeginDrag(left); l.OnDrag(left); l.OnEndDrag(left);
            l.OnDrop(left); l.OnPointerUp(left); l.OnPointerClick(left); l.OnPointerExit(left);
            l.OnSelect(data); l.OnUpdateSelected(data); l.OnSubmit(data); l.OnCancel(data); l.OnDeselect(data);
            // The expected list follows the call order exactly, so each handler raises its own
            // callback once, e.g. OnPointerEnter raises onHover and OnPointerDown raises onPress.
            Assert.Equal(new[] { "hover", "press", "dragStart", "drag", "dragEnd", "drop", "up", "click", "exit",
                "select", "updateSelect", "submit", "cancel", "deselect" }, calls);
            Assert.True(SoundPlaying("onclick"));

            calls.Clear();
            // Right-button down, up and click raise no callbacks, so these handlers react only to
            // the left button.
            l.OnPointerDown(right); l.OnPointerUp(right); l.OnPointerClick(right);
            Assert.Empty(calls);

            // A second left click within 0.3 s is a double click; a third one is not another.
            l.onDoubleClick = g => calls.Add("double");
            // The 0.5 s step keeps the first click clear of the earlier ones. The second click
            // comes 0.25 s later, under 0.3 s, so it adds "click" then "double". The third is 0.25
            // s after the second, so a double click resets the window.
            FrameDriver.Step(0.5f);
            l.OnPointerClick(left);
            FrameDriver.Step(0.25f);
            l.OnPointerClick(left);
            FrameDriver.Step(0.25f);
            l.OnPointerClick(left);
            Assert.Equal(new[] { "click", "click", "double", "click" }, calls);

            UIEventListener.Remove(go);
            // The component is checked only after a frame step, so removal takes effect at frame
            // end rather than at once.
            FrameDriver.Step();
            Assert.Null(go.GetComponent<UIEventListener>());
        }

        [Fact]
        public void UIEventListenerHooksSliderAndInputField()
        {
            var go = new GameObject("Form");
            var slider = go.AddComponent<Slider>();
            var input = go.AddComponent<InputField>();
            var values = new List<string>();
            UIEventListener.AddSliderOnValueChanged(go, v => values.Add("slider " + v));
            UIEventListener.AddInputOnEndEdit(go, s => values.Add("text " + s));
            // The WithData hook hands back 9 as its second argument, and the WithObj hook passes
            // the GameObject itself.
            UIEventListener.AddInputOnEndEditWithData(go, (s, o) => values.Add("data " + s + " " + o), 9);
            UIEventListener.AddInputOnEndEditWithObj(go, (g, s) => values.Add("obj " + g.name + " " + s));
            slider.value = 0.5f;
            input.text = "hi";
            input.onEndEdit.Invoke("hi");
            Assert.Equal(new[] { "slider 0.5", "text hi", "data hi 9", "obj Form hi" }, values);

            UIEventListener.AddSliderOnValueChanged(go, null);
            UIEventListener.AddInputOnEndEdit(go, null);
            slider.value = 0.7f;
            input.onEndEdit.Invoke("x");
            // The count stays 4 even though the WithData and WithObj hooks were never reset, so a
            // null AddInputOnEndEdit drops every end-edit listener these calls added.
            Assert.Equal(4, values.Count);
        }
    }
}
