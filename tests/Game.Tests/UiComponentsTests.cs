/*
 * Checks the small UI components one by one. Each test builds bare GameObjects, sets fields
 * directly or through SetField's reflection, and drives the component with frames, direct
 * ModifyMesh calls, SendMessage or its own methods. It then reads the visible result: active
 * flags, vertex colours and positions, label text, or callback logs. Quad builds a two-triangle
 * rectangle mesh with white vertices, and Vec3Comparer compares vectors within a small distance.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // The small UI components: each one's job, driven through frames or the engine's calls.
    public class UiComponentsTests : EngineTest
    {
        // What the inspector would set on a serialized private field.
        internal static void SetField(object target, string field, object value)
        {
            // The field is looked up by exact name among public and non-public instance fields. If
            // no field matches, GetField returns null and the SetValue call throws.
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
        }

        [Fact]
        public void ToggleObjectSwitchesItsListsWithTheToggle()
        {
            var go = new GameObject("Toggle");
            var on = new GameObject("On");
            var off = new GameObject("Off");
            on.SetActive(false);
            var to = go.AddComponent<ToggleObject>();
            to.active.Add(on);
            to.unactive.Add(off);
            // Setting isOn drives ToggleObject at once, with no frame needed: the active list
            // follows the toggle and the unactive list the opposite.
            go.GetComponent<Toggle>().isOn = true;
            Assert.True(on.activeSelf);
            Assert.False(off.activeSelf);
            go.GetComponent<Toggle>().isOn = false;
            Assert.False(on.activeSelf);
            Assert.True(off.activeSelf);
        }

        [Fact]
        public void ToggleObjectAddsTheMissingToggleAndListensToIt()
        {
            var go = new GameObject("Toggle");
            go.SetActive(false);
            var to = go.AddComponent<ToggleObject>();
            // AddComponent<ToggleObject> leaves a Toggle on the object, as the first test relies
            // on. Destroying it while the object is inactive shows that, on activation,
            // ToggleObject supplies a Toggle again and listens to it without logging an exception.
            Object.DestroyImmediate(go.GetComponent<Toggle>());
            var on = new GameObject("On");
            on.SetActive(false);
            to.active.Add(on);
            go.SetActive(true);
            Assert.False(Logged("Exception"));
            go.GetComponent<Toggle>().isOn = true;
            Assert.True(on.activeSelf);
        }

        [Fact]
        public void GradientTextColoursVerticesByHeight()
        {
            var effect = new GameObject("Label").AddComponent<GradientText>();
            SetField(effect, "topColor", (Color32)Color.white);
            SetField(effect, "botColor", (Color32)Color.black);
            var vh = Quad(-10f, 30f);
            effect.ModifyMesh(vh);
            var stream = new List<UIVertex>();
            vh.GetUIVertexStream(stream);
            Assert.Equal(6, stream.Count);
            // Vertices at the top y of 30 take topColor (r 255) and those at the bottom y of -10
            // take botColor (r 0).
            Assert.All(stream, v => Assert.Equal(v.position.y > 0 ? 255 : 0, v.color.r));

            var mid = new VertexHelper();
            var tri = new List<UIVertex>();
            foreach (float y in new[] { -10f, 10f, 30f }) tri.Add(new UIVertex { position = new Vector3(0f, y, 0f) });
            mid.AddUIVertexTriangleStream(tri);
            effect.ModifyMesh(mid);
            mid.GetUIVertexStream(stream);
            // The middle vertex at y 10 lies half-way between the lowest and highest y, so its red
            // is half-way between black and white. That gives 127 or 128 depending on rounding.
            Assert.InRange(stream[1].color.r, 127, 128);
        }

        internal static VertexHelper Quad(float bottom, float top)
        {
            var vh = new VertexHelper();
            // Six x,y pairs make two triangles covering x 0 to 20 and y from bottom to top. The
            // first corner is (0, bottom).
            float[] corners = { 0f, bottom, 0f, top, 20f, top, 20f, top, 20f, bottom, 0f, bottom };
            var stream = new List<UIVertex>();
            // Every vertex starts white, so any colour a modifier writes shows up in the stream.
            for (int i = 0; i < 12; i += 2) stream.Add(new UIVertex { position = new Vector3(corners[i], corners[i + 1], 0f), color = Color.white });
            vh.AddUIVertexTriangleStream(stream);
            return vh;
        }

        [Fact]
        public void Outline8DrawsEightOffsetCopiesUnderTheOriginal()
        {
            var outline = new GameObject("Label").AddComponent<Outline8>();
            outline.effectColor = new Color(1f, 0f, 0f);
            outline.effectDistance = new Vector2(2f, 3f);
            var vh = Quad(0f, 10f);
            outline.ModifyMesh(vh);
            var stream = new List<UIVertex>();
            vh.GetUIVertexStream(stream);
            // Fifty-four vertices are nine copies of the 6-vertex quad. The first eight are
            // shifted copies in the red effect colour, and the last is the original.
            Assert.Equal(54, stream.Count);
            Assert.Equal(new Vector3(2f, 3f, 0f), stream[0].position);
            Assert.Equal(255, stream[0].color.r);
            Assert.Equal(0, stream[0].color.g);
            var offsets = new HashSet<Vector2>();
            // Each block of six is one copy, and its first vertex is corner (0,0) moved by that
            // copy's offset. Eight distinct values therefore mean eight different offsets, the
            // first being the effectDistance (2,3).
            for (int block = 0; block < 8; block++) offsets.Add(stream[block * 6].position);
            Assert.Equal(8, offsets.Count);
            Assert.Equal(new Vector3(0f, 0f, 0f), stream[48].position);
            // The original comes last, at index 48, unshifted and still white, so it is drawn over
            // the eight red copies.
            Assert.Equal(255, stream[48].color.g);

            var shadow = new GameObject("Plain").AddComponent<ModifiedShadow>();
            vh = Quad(0f, 10f);
            shadow.ModifyMesh(vh);
            vh.GetUIVertexStream(stream);
            // A ModifiedShadow left at its defaults adds no copies here and leaves the first
            // vertex in place.
            Assert.Equal(6, stream.Count);
            Assert.Equal(new Vector3(0f, 0f, 0f), stream[0].position);
        }

        [Fact]
        public void AutoHideOrDestroyEffectEndsWhenItsParticlesAreDone()
        {
            var go = new GameObject("Effect");
            var ps = new GameObject("Particles").AddComponent<ParticleSystem>();
            ps.transform.SetParent(go.transform);
            var main = ps.main;
            main.duration = 1f;
            var effect = go.AddComponent<AutoHideOrDestroyEffect>();
            int events = 0;
            effect.onDestroyEvent += () => events++;
            effect.StartPlay(2);
            FrameDriver.RunFor(0.9f, 0.1f);
            Assert.True(go.activeSelf);
            FrameDriver.RunFor(0.3f, 0.1f);
            Assert.False(go.activeSelf);
            // With mode 2, the object is hidden once the particles' 1 s duration has passed
            // (between 0.9 and 1.2 s), and onDestroyEvent fires once.
            Assert.Equal(1, events);

            go.SetActive(true);
            effect.StartPlay(1);
            FrameDriver.Step(0.1f);
            Assert.True(go != null);
            ps.Stop();
            FrameDriver.Step(0.1f);
            // With mode 1, the object is destroyed on the frame after its particles stop, and the
            // event fires a second time.
            Assert.True(go == null);
            Assert.Equal(2, events);
        }

        [Fact]
        public void SkillCooldownCountsDownAndCallsBack()
        {
            var go = new GameObject("Skill");
            var cd = go.AddComponent<SkillCooldownUpdate>();
            cd.textLabel = go.AddComponent<Text>();
            cd.cdImage = new GameObject("Fill").AddComponent<Image>();
            var calls = new List<string>();
            cd.OnArrive = g => calls.Add("arrive");
            cd.OnComplete = (g, i, s) => calls.Add("done " + i + s);
            int updates = 0;
            cd.OnUpdate = () => updates++;
            cd.SetArriveTime(5f);
            cd.SetEndTime(10f, 3, "q");
            FrameDriver.RunFor(7.5f, 0.5f);
            Assert.Equal("3", cd.textLabel.text);
            Assert.Equal(15, updates);
            // At 7.5 s of a 10 s cooldown, 2.5 s remain. The label shows "3", each of the 15
            // frames has called OnUpdate, and the fill is 2.5 / 10 = 0.25.
            Assert.Equal(0.25f, cd.cdImage.fillAmount, 3);
            FrameDriver.RunFor(2.3f, 0.1f);
            // With 0.2 s left, the label switches to one decimal place.
            Assert.Equal("0.2", cd.textLabel.text);
            FrameDriver.RunFor(1f, 0.1f);
            // The arrive callback at 5 s comes before the completion callback, which gets the 3
            // and "q" passed to SetEndTime.
            Assert.Equal(new[] { "arrive", "done 3q" }, calls);

            cd.SetEndTime(6f);
            FrameDriver.RunFor(2f, 0.5f);
            cd.Pause();
            FrameDriver.RunFor(2f, 0.5f);
            // Two seconds ran before the pause and two more while paused, so 4 of the 6 seconds
            // still show.
            Assert.Equal("4", cd.textLabel.text);
            cd.Play();
            FrameDriver.RunFor(7f, 0.5f);
            // The arrive time of 5 s set earlier fires again. SetEndTime without extra arguments
            // completes with 0 and no text.
            Assert.Equal(new[] { "arrive", "done 3q", "arrive", "done 0" }, calls);
        }

        [Fact]
        public void TimekeepingShowsTheRunningTime()
        {
            var go = new GameObject("Clock");
            var label = go.AddComponent<Text>();
            var clock = go.AddComponent<Timekeeping>();
            clock.reservedDecimal = 2;
            clock.SetCurrentTime(3.456f);
            // reservedDecimal 2 rounds 3.456 to "3.46" and appends "s".
            Assert.Equal("3.46s", label.text);
            clock.ReStart();
            FrameDriver.Run(3, 0.25f);
            Assert.Equal("0.75s", label.text);
            clock.Pasue();
            FrameDriver.Run(3, 0.25f);
            // Three 0.25 s frames after ReStart give 0.75. The three frames after Pasue add
            // nothing.
            Assert.Equal(0.75f, clock.GetCurrentTime());
        }

        [Fact]
        public void ComponentDataAndRenderItemGiveDefaultsOutOfRange()
        {
            var go = new GameObject("Row");
            ComponentData data = ComponentData.Get(go);
            Assert.Equal("", data.GetStrParam(0));
            data.sParams = new List<string> { "a", "b" };
            data.iParams = new List<int> { 5 };
            // Out-of-range indexes, past the end or negative, and lists never set all give "" or 0
            // rather than throwing.
            Assert.Equal("", data.GetStrParam(2));
            Assert.Equal(0, data.GetIntParam(-1));

            RenderItem item = RenderItem.Get(go);
            item.Params = new[] { "x" };
            Assert.Equal("", item.GetParam(1));
        }

        [Fact]
        public void DelayToShowChildrenShowsThemAfterTheDelay()
        {
            var go = new GameObject("Panel");
            go.SetActive(false);
            var child = new GameObject("Child");
            child.transform.SetParent(go.transform);
            go.AddComponent<DelayToShowChildren>().delayTime = 1f;
            go.SetActive(true);
            // Enabling the panel hides its children at once. They come back only after delayTime,
            // between 0.9 and 1.1 s here.
            Assert.False(child.activeSelf);
            FrameDriver.RunFor(0.9f, 0.1f);
            Assert.False(child.activeSelf);
            FrameDriver.RunFor(0.2f, 0.1f);
            Assert.True(child.activeSelf);
        }

        [Fact]
        public void HideDelayHidesAfterFixedTime()
        {
            var go = new GameObject("Tip");
            go.AddComponent<HideDelay>().SetDelayTime(0.5f);
            FrameDriver.Run(24);
            Assert.True(go.activeSelf);
            FrameDriver.Step();
            // The object is still active after 24 default frames and hidden on the 25th.
            Assert.False(go.activeSelf);
        }

        [Fact]
        public void AnimationKeyEventForwardsTheEventName()
        {
            var go = new GameObject("Model");
            var names = new List<string>();
            AnimationKeyEvent.Get(go).eventFunc = names.Add;
            // Get returns the component already on the object instead of adding a second one.
            Assert.Same(go.GetComponent<AnimationKeyEvent>(), AnimationKeyEvent.Get(go));
            // SendMessage calls the component's OnEventFunc, which hands the string to eventFunc.
            go.SendMessage("OnEventFunc", "hit");
            Assert.Equal(new[] { "hit" }, names);
        }

        [Fact]
        public void BaseActionMonoActsOnItsObject()
        {
            var go = new GameObject("Actor");
            var actor = go.AddComponent<BaseActionMono>();
            var parent = new GameObject("Parent");
            parent.transform.position = new Vector3(5f, 0f, 0f);
            actor.SetParent(parent.transform);
            Assert.Same(parent.transform, go.transform.parent);
            var target = new GameObject("Target");
            target.transform.position = new Vector3(0f, 0f, 3f);
            actor.MoveTo(target.transform);
            Assert.Equal(new Vector3(0f, 0f, 3f), go.transform.position);
            actor.Lookat(parent.transform);
            // The distance from (0,0,3) to the parent at (5,0,0) is √(25+9) ≈ 5.830952. Stepping
            // that far along forward from the object lands on the parent only if Lookat turned it
            // to face there.
            Assert.Equal(new Vector3(5f, 0f, 0f), go.transform.position + go.transform.forward * 5.830952f, new Vec3Comparer());
            actor.Deactive();
            Assert.False(go.activeSelf);
            actor.Active();
            Assert.True(go.activeSelf);
        }

        internal sealed class Vec3Comparer : IEqualityComparer<Vector3>
        {
            public bool Equals(Vector3 a, Vector3 b) { return Vector3.Distance(a, b) < 1e-3f; }
            /// <summary>
            /// A constant hash sends every pair to Equals, so the 1e-3 distance tolerance decides
            /// equality.
            /// </summary>
            public int GetHashCode(Vector3 v) { return 0; }
        }
    }
}
