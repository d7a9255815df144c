/*
 * Exercises the DOTweenTools static helpers on tweens that FrameDriver advances in 0.05 s frames.
 * It covers binding callbacks to tween events by number, building sequences from intervals, tweens
 * and callbacks, and shaping motion with ease, delay, loops, relative and speed-based values and
 * update mode. It also covers pausing, playing and killing tweens by handle, id or target, and
 * finding components by type name. Each test reads transform positions at known times and checks
 * them against the timeline the helpers should have built.
 */
using System.Collections.Generic;
using DG.Tweening;
using DG.Tweening.Core;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // DOTweenTools and DOTweenProShortcuts, run through the tween stand-in and the frame driver.
    public class TweenTests : EngineTest
    {
        /// <summary>
        /// One second of tween time takes 20 of these frames, so a RunFor of 1.1 s always runs
        /// slightly past a 1 s tween's end.
        /// </summary>
        private const float Dt = 0.05f;

        [Fact]
        public void BindDOTweenEventCallsBackWithTheBoundValues()
        {
            var go = new GameObject("Mover");
            var calls = new List<string>();
            // Each entry joins the object's name with the int and string bound alongside the
            // callback, so the list shows exactly which binding fired and in what order.
            DOTweenTools.DOTweenCallbck cb = (g, i, s) => calls.Add(g.name + i + s);
            Tweener t = go.transform.DOMove(new Vector3(1f, 0f, 0f), 1f);
            DOTweenTools.BindDOTweenEvent(1, t, cb, go, 7, "s");
            DOTweenTools.BindDOTweenEvent(2, t, cb, go, 2, "k");
            // On this plain move, events 1 and 2 each fire once, in that order. Event 6 has no
            // callback and adds nothing.
            DOTweenTools.BindDOTweenEvent(6, t, null, go, 6, "x");
            FrameDriver.RunFor(1.1f, Dt);
            Assert.Equal(new[] { "Mover7s", "Mover2k" }, calls);
            Assert.Equal(new Vector3(1f, 0f, 0f), go.transform.position);

            var animGo = new GameObject("Anim");
            animGo.SetActive(false);
            var anim = animGo.AddComponent<DOTweenAnimation>();
            anim.animationType = DOTweenAnimationType.LocalMove;
            anim.endValueV3 = new Vector3(0f, 4f, 0f);
            anim.duration = 0.5f;
            anim.loops = 2;
            anim.isValid = true;
            animGo.SetActive(true);
            // On the two-loop DOTweenAnimation, event 7 fires once per loop and event 1 once after
            // both loops. Event 3 never fires in this run, so the expected list is step, step,
            // done.
            DOTweenTools.BindDOTweenEvent(7, anim, cb, animGo, 1, "step");
            DOTweenTools.BindDOTweenEvent(1, anim, cb, animGo, 2, "done");
            DOTweenTools.BindDOTweenEvent(3, anim, cb, animGo, 3, "none");
            calls.Clear();
            FrameDriver.RunFor(1.1f, Dt);
            Assert.Equal(new[] { "Anim1step", "Anim1step", "Anim2done" }, calls);
            Assert.Equal(new Vector3(0f, 4f, 0f), animGo.transform.localPosition);
            // Only the one DOTweenAnimation added above is found on the object.
            Assert.Single(DOTweenTools.FindDOTweenComponents(animGo));
        }

        [Fact]
        public void SequenceHelpersRunTheirPartsInOrderAndTime()
        {
            var a = new GameObject("A").transform;
            var log = new List<string>();
            Sequence s = DOTween.Sequence();
            DOTweenTools.SequenceAppendInterval(s, 0.5f);
            DOTweenTools.SequenceAppend(s, a.DOLocalMoveY(10f, 1f).SetEase(Ease.Linear));
            DOTweenTools.SequenceJoin(s, a.DOScale(2f, 1f).SetEase(Ease.Linear));
            DOTweenTools.SequenceAppendCallback(s, () => log.Add("end@" + Time.time.ToString("0.00")));
            DOTweenTools.SequenceInsertCallback(s, 0.25f, () => log.Add("insert"));
            DOTweenTools.SequencePrependCallback(s, () => log.Add("first"));
            // Prepending the 0.5 s interval pushes every earlier entry 0.5 s later. "first" moves
            // to 0.5 s and "insert" to 0.75 s, the move and the joined scale run over 1.0 to 2.0
            // s, and the end callback lands at 2.0 s. This is why y is still about 0 at 1.0 s,
            // about 5 with scale about 1.5 at 1.5 s, and 10 at 2.1 s.
            DOTweenTools.SequencePrependInterval(s, 0.5f);
            FrameDriver.RunFor(1.0f, Dt);
            Assert.Equal(new[] { "first", "insert" }, log);
            Assert.InRange(a.localPosition.y, 0f, 0.01f);
            FrameDriver.RunFor(0.5f, Dt);
            Assert.InRange(a.localPosition.y, 4.9f, 5.1f);
            Assert.InRange(a.localScale.x, 1.45f, 1.55f);
            FrameDriver.RunFor(0.6f, Dt);
            Assert.Equal(new[] { "first", "insert", "end@2.00" }, log);
            Assert.Equal(10f, a.localPosition.y);

            // Insert and Prepend place tweens at fixed times; a killed sequence stops where it is.
            var b = new GameObject("B").transform;
            Sequence s2 = DOTween.Sequence();
            DOTweenTools.SequenceInsert(s2, 1f, b.DOLocalMoveY(1f, 1f));
            // Prepending the 0.5 s x move pushes the y move inserted at 1 s to 1.5 s. At 0.6 s, x
            // has arrived at 1 while y has not started.
            DOTweenTools.SequencePrepend(s2, b.DOLocalMove(new Vector3(1f, 0f, 0f), 0.5f));
            FrameDriver.RunFor(0.6f, Dt);
            Assert.Equal(1f, b.localPosition.x);
            Assert.Equal(0f, b.localPosition.y);
            DOTweenTools.SetSequenceAutoKill(s2, false);
            DOTweenTools.KillSequence(s2);
            // After KillSequence, the y move never runs, even with auto-kill switched off, so y is
            // still 0 two seconds later.
            FrameDriver.RunFor(2f, Dt);
            Assert.Equal(0f, b.localPosition.y);
        }

        [Fact]
        public void TweenSettingsByNameCurveAndFunctionShapeTheMotion()
        {
            Transform Mover(string n) { return new GameObject(n).transform; }
            Transform quad = Mover("Quad"), unknown = Mover("Unknown"), curve = Mover("Curve"), fn = Mover("Fn");
            // InQuad at half the duration gives 0.5 squared, which is 0.25.
            DOTweenTools.SetEase(quad.DOLocalMoveY(1f, 1f), "InQuad");
            // An unrecognised ease name leaves the tween moving linearly here, so it reads 0.5 at
            // half time.
            DOTweenTools.SetEase(unknown.DOLocalMoveY(1f, 1f), "NoSuchEase");
            // The curve's keys span times 0 to 2. At half the tween it reads 0.25, which is the
            // curve's value at time 1, its own half-way point. With the second key's in-tangent of
            // 1, the Hermite value there is 0.5 minus 0.25.
            DOTweenTools.SetEase(curve.DOLocalMoveY(1f, 1f), new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(2f, 1f, 1f, 0f)));
            // The custom function jumps to 1 once time/duration passes 0.4, so the object is
            // already at 1 by 0.5 s.
            DOTweenTools.SetEase(fn.DOLocalMoveY(1f, 1f), (time, duration, o, p) => time / duration > 0.4f ? 1f : 0f);
            FrameDriver.RunFor(0.5f, Dt);
            Assert.InRange(quad.localPosition.y, 0.24f, 0.26f);
            Assert.InRange(unknown.localPosition.y, 0.49f, 0.51f);
            Assert.InRange(curve.localPosition.y, 0.24f, 0.26f);
            Assert.Equal(1f, fn.localPosition.y);

            // Delay, Yoyo loops, relative values and speed base.
            Transform yoyo = Mover("Yoyo"), rel = Mover("Rel"), speed = Mover("Speed");
            rel.localPosition = new Vector3(0f, 5f, 0f);
            var ty = yoyo.DOLocalMoveY(1f, 1f).SetEase(Ease.Linear);
            DOTweenTools.SetDelay(ty, 0.5f);
            DOTweenTools.SetLoops(ty, 2, LoopType.Yoyo);
            DOTweenTools.SetRelative(rel.DOLocalMoveY(2f, 1f));
            // Speed-based turns the 2 into units per second. The 4-unit move therefore takes 2 s,
            // reaching about 2 at 1 s and 4 at 2.1 s.
            DOTweenTools.SetSpeedBased(speed.DOLocalMoveY(4f, 2f).SetEase(Ease.Linear));
            FrameDriver.RunFor(1f, Dt);
            Assert.InRange(yoyo.localPosition.y, 0.49f, 0.51f);
            Assert.InRange(speed.localPosition.y, 1.95f, 2.05f);
            FrameDriver.RunFor(1.1f, Dt);
            // With the 0.5 s delay, the yoyo climbs over 0.5 to 1.5 s and falls over 1.5 to 2.5 s.
            // That puts it near 0.4 at 2.1 s and back at 0 by 2.6 s.
            Assert.InRange(yoyo.localPosition.y, 0.39f, 0.61f);
            // The relative move adds its 2 to the starting 5.
            Assert.Equal(7f, rel.localPosition.y);
            Assert.Equal(4f, speed.localPosition.y);
            FrameDriver.RunFor(0.5f, Dt);
            Assert.Equal(0f, yoyo.localPosition.y);

            // Incremental loops carry on from the last end.
            Transform inc = Mover("Inc");
            DOTweenTools.SetLoops(inc.DOLocalMoveY(1f, 0.5f), 3, LoopType.Incremental);
            FrameDriver.RunFor(1.6f, Dt);
            // Each incremental loop starts from the previous end, so three 0.5 s loops of 1 reach
            // 3 by 1.5 s.
            Assert.Equal(3f, inc.localPosition.y);

            // An independent tween runs while game time stands still; a manual one is not run by the frames.
            Transform ind = Mover("Ind"), man = Mover("Man");
            DOTweenTools.SetUpdate(ind.DOLocalMoveY(1f, 1f).SetEase(Ease.Linear), true);
            DOTweenTools.SetUpdate(man.DOLocalMoveY(1f, 1f), UpdateType.Manual);
            Time.timeScale = 0f;
            // With timeScale at 0, only the independent-update tween advances, moving 0.5 in 0.5 s
            // of real frames. The manual tween is never stepped by the frames at all.
            FrameDriver.RunFor(0.5f, Dt);
            Assert.InRange(ind.localPosition.y, 0.49f, 0.51f);
            Assert.Equal(0f, man.localPosition.y);
        }

        [Fact]
        public void TweenControlPausesPlaysAndKillsByHandleIdOrTarget()
        {
            var go = new GameObject("Ctl");
            Transform tr = go.transform;
            var t = tr.DOLocalMoveY(1f, 1f).SetEase(Ease.Linear);
            var log = new List<string>();
            t.OnPause(() => log.Add("pause")).OnPlay(() => log.Add("play"));
            DOTweenTools.SetId(t, (object)"move");
            FrameDriver.RunFor(0.5f, Dt);
            DOTweenTools.Pause(t);
            FrameDriver.RunFor(0.5f, Dt);
            // The pause holds the tween at its 0.5 s value for the whole paused half second. The
            // 0.25 s after Play then brings it to 0.75.
            Assert.InRange(tr.localPosition.y, 0.49f, 0.51f);
            DOTweenTools.Play(t);
            FrameDriver.RunFor(0.25f, Dt);
            Assert.InRange(tr.localPosition.y, 0.74f, 0.76f);
            // OnPlay fires when the tween first starts and again on resume, with the pause in
            // between.
            Assert.Equal(new[] { "play", "pause", "play" }, log);
            // Kill by id returns how many tweens it killed: only the one tagged "move".
            Assert.Equal(1, DOTween.Kill("move"));
            FrameDriver.RunFor(0.5f, Dt);
            Assert.InRange(tr.localPosition.y, 0.74f, 0.76f);

            // DOKill on the component, KillTweens on the handle; SetAutoKill(false) keeps a finished tween.
            var scale = tr.DOScale(3f, 1f);
            Transform keptTr = new GameObject("Kept").transform;
            var kept = keptTr.DOLocalMoveY(1f, 0.2f);
            DOTweenTools.SetAutoKill(kept, false);
            var killed = new GameObject("Other").transform.DOLocalMoveY(1f, 1f);
            FrameDriver.RunFor(0.3f, Dt);
            tr.DOKill();
            DOTweenTools.KillTweens(killed);
            Assert.False(scale.IsActive());
            Assert.False(killed.IsActive());
            // The 0.2 s move has finished but is still active, because auto-kill was turned off.
            Assert.True(kept.IsActive());
            Assert.Equal(1f, keptTr.localPosition.y);
            FrameDriver.RunFor(1f, Dt);
            // DOKill on the transform stopped the scale tween at its 0.3 s value. With DOTween's
            // default out-quad ease, that is 1 + 2 × 0.51 ≈ 2.02, and it stays there.
            Assert.InRange(tr.localScale.x, 2f, 2.05f);
        }

        [Fact]
        public void GetComponentsFindsComponentsByClassName()
        {
            var go = new GameObject("Holder");
            go.AddComponent<ITweenScale>();
            go.AddComponent<DOTweenAnimation>();
            Assert.Single(DOTweenTools.GetComponents(go, "ITweenScale"));
            // Lookup works with a short class name and with an assembly-qualified name. A name
            // with no component on the object gives an empty result.
            Assert.IsType<DOTweenAnimation>(DOTweenTools.GetComponents(go, "DG.Tweening.DOTweenAnimation, DOTween")[0]);
            Assert.Empty(DOTweenTools.GetComponents(go, "ITweenPosition"));
        }
    }
}
