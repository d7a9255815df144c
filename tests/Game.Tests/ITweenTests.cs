/*
 * Runs ITweenPosition, ITweenScale and ITweenAlpha on plain objects with FrameDriver steps of 0.05
 * s. It checks positions, scales and alphas at fixed times, along with the finish, update,
 * complete and kill callbacks. Each test plays a tween, samples it midway and after the end, and
 * then replays or resets it. UiTree and NewChild build a small UI hierarchy, so the alpha tests
 * can see every Image and Text under the tweened root change together.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // ITweenPosition, ITweenScale and ITweenAlpha, run by the frame driver.
    public class ITweenTests : EngineTest
    {
        /// <summary>
        /// Every RunFor here advances in 0.05 s steps, so the update counts below are durations
        /// divided by 0.05.
        /// </summary>
        private const float Dt = 0.05f;

        [Fact]
        public void ITweenPositionMovesAfterTheDelayByEaseOrCurveAndResets()
        {
            var go = new GameObject("Pos");
            go.transform.localPosition = new Vector3(0f, 7f, 0f);
            var move = go.AddComponent<ITweenPosition>();
            move.from = Vector3.zero;
            move.to = new Vector3(10f, 0f, 0f);
            move.delay = 0.5f;
            int finished = 0, updates = 0;
            move.onFinished = g => finished++;
            move.SetOnUpdate(g => updates++);
            move.PlayForward();
            // During the 0.5 s delay, x stays at from's 0.
            FrameDriver.RunFor(0.5f, Dt);
            Assert.InRange(move.transform.localPosition.x, 0f, 0.01f);
            FrameDriver.RunFor(0.5f, Dt);
            // Halfway through the one-second tween, 1.0 s after PlayForward, x is about 5 of the
            // 10.
            Assert.InRange(go.transform.localPosition.x, 4.9f, 5.1f);
            FrameDriver.RunFor(0.6f, Dt);
            Assert.Equal(new Vector3(10f, 0f, 0f), go.transform.localPosition);
            Assert.Equal(1, finished);
            // About 30 updates is 1.5 s / 0.05: here the update callback counts steps from
            // PlayForward on, the delay included, unlike the alpha test's 20.
            Assert.InRange(updates, 29, 31);

            // The curve rises from 0 to 1 and falls back to 0, so the object reaches to (10) at
            // half time and ends back at from (0).
            move.curve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(0.5f, 1f), new Keyframe(1f, 0f));
            move.delay = 0f;
            move.PlayDefinedCurve();
            FrameDriver.RunFor(0.5f, Dt);
            Assert.InRange(go.transform.localPosition.x, 9.9f, 10.1f);
            FrameDriver.RunFor(0.6f, Dt);
            Assert.Equal(Vector3.zero, go.transform.localPosition);
            Assert.Equal(2, finished);

            // Reset returns to the position held before the first play, (0,7,0), not to from.
            move.ResetToBeginning();
            Assert.Equal(new Vector3(0f, 7f, 0f), go.transform.localPosition);
        }

        [Fact]
        public void DoWithReturnValueTweensTheGivenTargetAndReportsKill()
        {
            var host = new GameObject("Host");
            var pos = host.AddComponent<ITweenPosition>();
            var scale = host.AddComponent<ITweenScale>();
            var target = new GameObject("Target").transform;
            string log = "";
            pos.SetOnComplete(g => log += "pc ");
            pos.SetOnKill(g => log += "pk ");
            scale.onFinished = g => log += "sc ";
            scale.onKilled = g => log += "sk ";
            // InQuad over 1 s covers 0.5² = 0.25 of the way at 0.5 s, giving y = 1; the linear
            // scale over 2 s is at 1 + 0.25 = 1.25 by then.
            Tweener m = pos.DoMoveWithReturnValue(target, new Vector3(0f, 4f, 0f), 1f, (int)Ease.InQuad);
            Tweener s = scale.DoScaleWithReturnValue(target, new Vector3(2f, 2f, 2f), 2f, (int)Ease.Linear);
            FrameDriver.RunFor(0.5f, Dt);
            Assert.InRange(target.position.y, 0.99f, 1.01f);
            Assert.InRange(target.localScale.x, 1.24f, 1.26f);
            FrameDriver.RunFor(0.6f, Dt);
            // The 1 s move has finished, firing complete and then kill; the 2 s scale is still
            // running, so killing it by hand fires its kill callback but never its finish
            // callback.
            Assert.Equal("pc pk ", log);
            s.Kill();
            Assert.Equal("pc pk sk ", log);
            Assert.Equal(new Vector3(0f, 4f, 0f), target.position);
        }

        [Fact]
        public void ITweenScalePlaysWithTheDefaultEaseOrTheCurve()
        {
            var go = new GameObject("Scale");
            var sc = go.AddComponent<ITweenScale>();
            sc.from = Vector3.zero;
            sc.to = new Vector3(2f, 2f, 2f);
            int finished = 0;
            sc.onFinished = g => finished++;
            sc.PlayForward();
            FrameDriver.RunFor(0.5f, Dt);
            // Going from 0 to 2, a value of 1.5 at half time is 75% of the way, so the default
            // ease here is not linear (an out-quad gives 1 - 0.5² = 0.75).
            Assert.InRange(go.transform.localScale.x, 1.49f, 1.51f);
            FrameDriver.RunFor(0.6f, Dt);
            Assert.Equal(new Vector3(2f, 2f, 2f), go.transform.localScale);
            Assert.Equal(1, finished);

            sc.curve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
            sc.delay = 0.25f;
            sc.PlayDefinedCurve();
            // After 0.25 s of delay, another 0.5 s along the linear curve is half of the way from
            // 0 to 2, which is 1.0.
            FrameDriver.RunFor(0.75f, Dt);
            Assert.InRange(go.transform.localScale.x, 0.99f, 1.01f);
            sc.ResetToBeginning();
            // Reset gives the scale held before the first play, Vector3.one, not from.
            Assert.Equal(Vector3.one, go.transform.localScale);
        }

        private static GameObject UiTree(out Image a, out Image b, out Text text)
        {
            var root = new GameObject("Panel");
            a = NewChild<Image>("A", root);
            // B sits under A, so the fade has to reach grandchildren, not only direct children.
            b = NewChild<Image>("B", a.gameObject);
            text = NewChild<Text>("Label", root);
            return root;
        }

        private static T NewChild<T>(string name, GameObject parent) where T : Component
        {
            var go = new GameObject(name);
            go.transform.SetParent(parent.transform);
            return go.AddComponent<T>();
        }

        [Fact]
        public void ITweenAlphaFadesTheWholeSubtreeFromToAndResets()
        {
            GameObject root = UiTree(out Image a, out Image b, out Text text);
            var fade = root.AddComponent<ITweenAlpha>();
            fade.from = 0f;
            fade.to = 1f;
            fade.delay = 0.5f;
            // The Text starts at 0.8 alpha, yet it is driven from 0 like the Images.
            text.color = new Color(1f, 1f, 1f, 0.8f);
            int finished = 0, updates = 0;
            fade.onFinished = g => finished++;
            fade.SetOnUpdate(g => updates++);
            fade.PlayForward();
            FrameDriver.RunFor(0.5f, Dt);
            Assert.InRange(a.color.a, 0f, 0.01f);
            Assert.InRange(text.color.a, 0f, 0.01f);
            FrameDriver.RunFor(0.5f, Dt);
            Assert.InRange(b.color.a, 0.49f, 0.51f);
            Assert.InRange(text.color.a, 0.49f, 0.51f);
            FrameDriver.RunFor(0.6f, Dt);
            Assert.Equal(1f, a.color.a);
            Assert.Equal(1f, b.color.a);
            Assert.Equal(1f, text.color.a);
            Assert.Equal(1, finished);
            // About 20 updates covers only the 1 s of tweening (1 / 0.05); the 0.5 s delay is not
            // counted.
            Assert.InRange(updates, 19, 21);

            // Only to changes: from stays 0, so after the full second a is at 0.2.
            fade.to = 0.2f;
            fade.delay = 0f;
            fade.PlayForward();
            FrameDriver.RunFor(1.1f, Dt);
            Assert.InRange(a.color.a, 0.19f, 0.21f);
            fade.ResetToBeginning();
            // Reset takes effect after one step and sets every graphic's alpha to 1, including the
            // Text, which started at 0.8.
            FrameDriver.Step(Dt);
            Assert.Equal(1f, a.color.a);
            Assert.Equal(1f, b.color.a);
            Assert.Equal(1f, text.color.a);
        }

        [Fact]
        public void ITweenAlphaAndScaleHandAHashtableToITween()
        {
            GameObject root = UiTree(out Image a, out Image b, out Text text);
            var fade = root.AddComponent<ITweenAlpha>();
            // With a Hashtable, the end value and the time come from its entries; the fade goes
            // from alpha 1 to 0 and the scale from 1 to 3, so halfway they read 0.5 and 2.
            fade.PlayForward(new Hashtable { { "alpha", 0f }, { "time", 1f } });
            root.AddComponent<ITweenScale>().PlayForward(new Hashtable { { "scale", new Vector3(3f, 3f, 3f) }, { "time", 1f } });
            FrameDriver.RunFor(0.5f, Dt);
            Assert.InRange(b.color.a, 0.49f, 0.51f);
            Assert.InRange(root.transform.localScale.y, 1.99f, 2.01f);
            FrameDriver.RunFor(0.6f, Dt);
            Assert.Equal(0f, a.color.a);
            Assert.Equal(0f, text.color.a);
            Assert.Equal(new Vector3(3f, 3f, 3f), root.transform.localScale);
        }
    }
}
