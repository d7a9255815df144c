// Stand-in for DOTween: the settings, callback, sequence and control extensions of tweens.
using DG.Tweening.Core;
using DG.Tweening.Core.Enums;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T SetAutoKill<T>(this T t) where T : Tween { return t.SetAutoKill(true); }
        /// <summary>
        /// Like the other setters in this class, this checks only for null, so it also writes to a
        /// tween that was already killed. DOTween's setters return early when the tween is
        /// inactive.
        /// </summary>
        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion) where T : Tween { if (t != null) t.autoKill = autoKillOnCompletion; return t; }
        public static T SetId<T>(this T t, object objectId) where T : Tween { if (t != null) t.id = objectId; return t; }
        public static T SetId<T>(this T t, string stringId) where T : Tween { return t.SetId((object)stringId); }
        public static T SetId<T>(this T t, int intId) where T : Tween { return t.SetId((object)intId); }
        public static T SetTarget<T>(this T t, object target) where T : Tween { if (t != null) t.target = target; return t; }
        public static T SetLoops<T>(this T t, int loops) where T : Tween { return t.SetLoops(loops, t != null ? t.loopType : LoopType.Restart); }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            if (t == null || t.started) return t;
            t.loops = loops < 0 ? -1 : (loops == 0 ? 1 : loops);
            t.loopType = loopType;
            return t;
        }
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            if (t != null) { t.easeType = ease; t.customEase = null; }
            return t;
        }
        public static T SetEase<T>(this T t, Ease ease, float overshoot) where T : Tween
        {
            if (t != null) { t.SetEase(ease); t.easeOvershootOrAmplitude = overshoot; }
            return t;
        }
        public static T SetEase<T>(this T t, Ease ease, float amplitude, float period) where T : Tween
        {
            if (t != null) { t.SetEase(ease); t.easeOvershootOrAmplitude = amplitude; t.easePeriod = period; }
            return t;
        }
        public static T SetEase<T>(this T t, AnimationCurve animCurve) where T : Tween { return t.SetEase(EaseManager.FromCurve(animCurve)); }
        public static T SetEase<T>(this T t, EaseFunction customEase) where T : Tween
        {
            if (t != null) { t.easeType = Ease.INTERNAL_Custom; t.customEase = customEase; }
            return t;
        }
        public static T SetRecyclable<T>(this T t) where T : Tween { return t.SetRecyclable(true); }
        public static T SetRecyclable<T>(this T t, bool recyclable) where T : Tween { if (t != null) t.isRecyclable = recyclable; return t; }
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { return t.SetUpdate(t != null ? t.updateType : UpdateType.Normal, isIndependentUpdate); }
        public static T SetUpdate<T>(this T t, UpdateType updateType) where T : Tween { return t.SetUpdate(updateType, t != null && t.isIndependentUpdate); }
        public static T SetUpdate<T>(this T t, UpdateType updateType, bool isIndependentUpdate) where T : Tween
        {
            if (t != null) { t.updateType = updateType; t.isIndependentUpdate = isIndependentUpdate; }
            return t;
        }
        /// <summary>
        /// On a Sequence this sets the delay field, as it does for any tween. DOTween instead
        /// prepends an interval of that length to the sequence.
        /// </summary>
        public static T SetDelay<T>(this T t, float delay) where T : Tween { if (t != null && !t.started) t.delay = delay; return t; }
        public static T SetRelative<T>(this T t) where T : Tween { return t.SetRelative(true); }
        public static T SetRelative<T>(this T t, bool isRelative) where T : Tween { if (t != null && !t.started) t.isRelative = isRelative; return t; }
        // The duration given becomes a speed (units per second).
        public static T SetSpeedBased<T>(this T t) where T : Tween { return t.SetSpeedBased(true); }
        public static T SetSpeedBased<T>(this T t, bool isSpeedBased) where T : Tween { if (t != null && !t.started) t.isSpeedBased = isSpeedBased; return t; }
        // Starts at the given end value and goes to the current value.
        public static T From<T>(this T t) where T : Tweener { if (t != null && !t.started) t.isFrom = true; return t; }

        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween { if (t != null) t.onStart = action; return t; }
        public static T OnPlay<T>(this T t, TweenCallback action) where T : Tween { if (t != null) t.onPlay = action; return t; }
        public static T OnPause<T>(this T t, TweenCallback action) where T : Tween { if (t != null) t.onPause = action; return t; }
        public static T OnRewind<T>(this T t, TweenCallback action) where T : Tween { if (t != null) t.onRewind = action; return t; }
        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { if (t != null) t.onUpdate = action; return t; }
        public static T OnStepComplete<T>(this T t, TweenCallback action) where T : Tween { if (t != null) t.onStepComplete = action; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { if (t != null) t.onComplete = action; return t; }
        public static T OnKill<T>(this T t, TweenCallback action) where T : Tween { if (t != null) t.onKill = action; return t; }

        public static Sequence Append(this Sequence s, Tween t) { if (s.CanAdd(t)) s.Append(t); return s; }
        public static Sequence Prepend(this Sequence s, Tween t) { if (s.CanAdd(t)) s.Prepend(t); return s; }
        public static Sequence Join(this Sequence s, Tween t) { if (s.CanAdd(t)) s.Join(t); return s; }
        public static Sequence Insert(this Sequence s, float atPosition, Tween t) { if (s.CanAdd(t)) s.Add(atPosition, t); return s; }
        public static Sequence AppendInterval(this Sequence s, float interval) { if (!s.started) s.Interval(interval, false); return s; }
        public static Sequence PrependInterval(this Sequence s, float interval) { if (!s.started) s.Interval(interval, true); return s; }
        public static Sequence AppendCallback(this Sequence s, TweenCallback callback) { return s.InsertCallback(s.duration, callback); }
        public static Sequence PrependCallback(this Sequence s, TweenCallback callback) { return s.InsertCallback(0f, callback); }
        public static Sequence InsertCallback(this Sequence s, float atPosition, TweenCallback callback)
        {
            if (!s.started && callback != null) s.Callback(atPosition, callback);
            return s;
        }
    }

    public static class TweenExtensions
    {
        public static T Play<T>(this T t) where T : Tween { if (t != null) t.DoPlay(); return t; }
        public static T Pause<T>(this T t) where T : Tween { if (t != null) t.DoPause(); return t; }
        public static void Kill(this Tween t, bool complete = false) { if (t != null) t.DoKill(complete); }
        public static void Complete(this Tween t) { if (t != null) t.DoComplete(); }
        public static void Restart(this Tween t, bool includeDelay = true) { if (t != null) t.DoRestart(includeDelay); }
        public static void Rewind(this Tween t, bool includeDelay = true) { if (t != null) t.DoRewind(includeDelay); }
        public static void PlayForward(this Tween t) { if (t != null) { t.isBackwards = false; t.DoPlay(); } }
        public static void PlayBackwards(this Tween t) { if (t != null) { t.isBackwards = true; t.DoPlay(); } }
        public static void TogglePause(this Tween t) { if (t == null) return; if (t.playing) t.DoPause(); else t.DoPlay(); }
        // Jumps to the time (from the start of the first loop) and plays or pauses there.
        public static void Goto(this Tween t, float to, bool andPlay = false)
        {
            if (t == null || !t.active) return;
            t.delayComplete = true;
            t.Goto(to, UpdateMode.Goto);
            if (andPlay) t.DoPlay(); else t.DoPause();
        }
        public static bool IsActive(this Tween t) { return t != null && t.active; }
        public static float Duration(this Tween t, bool includeLoops = true) { return t == null ? 0f : (includeLoops ? t.fullDuration : t.duration); }
    }
}
