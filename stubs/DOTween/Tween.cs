// Stand-in for DOTween: Tween, Tweener, TweenerCore and Sequence. A tween waits out its delay,
// starts (reads its start value, calls OnStart and OnPlay), then moves through its loops
// (Restart, Yoyo, Incremental) with its ease, calling OnUpdate, OnStepComplete and OnComplete;
// a completed tween is killed (OnKill) unless auto-kill is off, in which case it pauses.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Core.Enums;
using DG.Tweening.Plugins.Core;
using UnityEngine;

namespace DG.Tweening
{
    public abstract class Tween
    {
        public object id;
        public object target;
        public float timeScale = 1f;
        public bool isBackwards;
        public TweenCallback onPlay, onPause, onRewind, onUpdate, onStepComplete, onComplete, onKill, onStart;

        internal bool active = true, playing, started, delayComplete, complete, playedOnce;
        internal float delay, elapsedDelay, duration, fullPosition;
        internal int loops = 1, completedLoops;
        internal LoopType loopType = DOTween.defaultLoopType;
        internal Ease easeType;
        internal float easeOvershootOrAmplitude = DOTween.defaultEaseOvershootOrAmplitude, easePeriod = DOTween.defaultEasePeriod;
        internal EaseFunction customEase;
        internal bool autoKill = DOTween.defaultAutoKill, isRelative, isSpeedBased, isIndependentUpdate, isRecyclable, isFrom;
        internal UpdateType updateType = UpdateType.Normal;
        internal Sequence sequenceParent;

        internal Tween(Ease ease)
        {
            easeType = ease;
            playing = DOTween.defaultAutoPlay;
            TweenManager.Add(this);
        }

        internal float fullDuration { get { return loops < 0 ? float.PositiveInfinity : duration * loops; } }
        // Position inside the current loop.
        internal float position { get { return fullPosition - completedLoops * duration; } }

        // Reads the start values (Tweener) or lays out the children (Sequence).
        internal abstract void Startup();
        // Shows the state at the given time of the given loop.
        internal abstract void ApplyAt(float loopPosition, int loopIndex);

        internal float EasedPosition(float loopPosition)
        {
            return EaseManager.Evaluate(easeType, customEase, loopPosition, duration, easeOvershootOrAmplitude, easePeriod);
        }

        // One frame of an independent tween: the delay first, then the time left goes to the tween.
        internal void Update(float dt)
        {
            dt *= timeScale;
            if (!delayComplete)
            {
                elapsedDelay += dt;
                if (elapsedDelay < delay) return;
                dt = elapsedDelay - delay;
                delayComplete = true;
                Begin();
                if (!active || !playing) return;
            }
            float to = isBackwards ? fullPosition - dt : fullPosition + dt;
            // Frame times summed in floats fall a hair short of the end: that counts as the end.
            if (Math.Abs(to - fullDuration) < 1e-4f) to = fullDuration;
            Goto(to, UpdateMode.Update);
            if (!active) return;
            if (isBackwards && fullPosition <= 0f) { playing = false; onRewind?.Invoke(); }
            else if (complete && !isBackwards) Finish();
        }

        private void Begin()
        {
            if (!started) DoStartup();
            if (!playedOnce) { playedOnce = true; onPlay?.Invoke(); }
        }

        internal void DoStartup()
        {
            started = true;
            Startup();
            onStart?.Invoke();
        }

        internal void Finish()
        {
            if (autoKill) DoKill();
            else playing = false;
        }

        // Moves to the time counted from the start of the first loop, with the callbacks met on the way.
        internal void Goto(float to, UpdateMode mode)
        {
            if (!started) DoStartup();
            if (!active) return;
            float total = fullDuration;
            to = Mathf.Clamp(to, 0f, total);
            bool wasComplete = complete;
            complete = loops >= 0 && to >= total;
            int target = complete ? loops : (duration > 0f ? (int)(to / duration) : 0);
            // Each loop passed on the way is shown at its end, then its OnStepComplete runs.
            while (completedLoops < target - (complete ? 1 : 0))
            {
                ApplyAt(duration, completedLoops);
                completedLoops++;
                if (!active) return;
                onStepComplete?.Invoke();
                if (!active) return;
            }
            bool lastStep = complete && completedLoops < target;
            completedLoops = target;
            fullPosition = to;
            if (complete) ApplyAt(duration, Math.Max(loops - 1, 0));
            else ApplyAt(duration > 0f ? to - target * duration : 0f, target);
            if (!active) return;
            onUpdate?.Invoke();
            if (lastStep && active) onStepComplete?.Invoke();
            if (complete && !wasComplete && active) onComplete?.Invoke();
        }

        internal void DoKill(bool complete)
        {
            if (!active || sequenceParent != null) return;
            if (complete) { DoComplete(); if (!active) return; }
            active = false;
            playing = false;
            onKill?.Invoke();
            TweenManager.Remove(this);
            if (this is Sequence s) s.KillChildren();
        }
        internal void DoKill() { DoKill(false); }

        internal void DoComplete()
        {
            if (!active || loops < 0) return;
            delayComplete = true;
            Begin();
            if (!complete) Goto(fullDuration, UpdateMode.Goto);
            if (active && complete) Finish();
        }

        internal void DoPlay()
        {
            if (!active || playing) return;
            playing = true;
            if (delayComplete) onPlay?.Invoke();
        }

        internal void DoPause()
        {
            if (!active || !playing) return;
            playing = false;
            onPause?.Invoke();
        }

        internal void DoRewind(bool includeDelay = true)
        {
            if (!active) return;
            playing = false;
            if (includeDelay) { elapsedDelay = 0f; delayComplete = false; }
            if (started && (fullPosition > 0f || complete)) Goto(0f, UpdateMode.Goto);
            onRewind?.Invoke();
        }

        internal void DoRestart(bool includeDelay = true)
        {
            if (!active) return;
            if (started) Goto(0f, UpdateMode.Goto);
            if (includeDelay) { elapsedDelay = 0f; delayComplete = false; }
            isBackwards = false;
            playing = true;
        }
    }

    public abstract class Tweener : Tween
    {
        internal Tweener() : base(DOTween.defaultEaseType) { }

        // Writes the value at the eased progress; an incremental loop adds whole changes on top.
        internal abstract void Apply(float progress);

        internal override void ApplyAt(float loopPosition, int loopIndex)
        {
            float at = loopType == LoopType.Yoyo && loopIndex % 2 == 1 ? duration - loopPosition : loopPosition;
            float eased = duration > 0f ? EasedPosition(at) : 1f;
            Apply(loopType == LoopType.Incremental ? eased + loopIndex : eased);
        }
    }

    public sealed class Sequence : Tween
    {
        private sealed class Item
        {
            public float at;
            public Tween tween;
            public TweenCallback callback;
        }

        private readonly List<Item> items = new List<Item>();
        private float lastAppendAt;
        private float renderedTime = -1f;
        private int renderedLoop = -1;

        internal Sequence() : base(Ease.Linear) { }

        internal bool CanAdd(Tween t) { return !started && t != null && t.active && t.sequenceParent == null && t != this; }

        internal void Add(float at, Tween t)
        {
            t.sequenceParent = this;
            t.playing = false;
            TweenManager.Remove(t);
            if (t.loops < 0) t.loops = 1;
            items.Add(new Item { at = at, tween = t });
            duration = Math.Max(duration, at + t.delay + t.fullDuration);
        }
        internal void Append(Tween t) { lastAppendAt = duration; Add(duration, t); }
        internal void Join(Tween t) { Add(lastAppendAt, t); }
        internal void Prepend(Tween t) { Shift(t.delay + t.fullDuration); lastAppendAt = 0f; Add(0f, t); }
        internal void Interval(float interval, bool prepend)
        {
            if (prepend) Shift(interval);
            else duration += interval;
        }
        internal void Callback(float at, TweenCallback callback)
        {
            items.Add(new Item { at = at, callback = callback });
            duration = Math.Max(duration, at);
        }
        private void Shift(float by)
        {
            foreach (Item i in items) i.at += by;
            lastAppendAt += by;
            duration += by;
        }

        internal override void Startup() { }

        internal override void ApplyAt(float loopPosition, int loopIndex)
        {
            bool back = loopType == LoopType.Yoyo && loopIndex % 2 == 1;
            if (loopIndex != renderedLoop)
            {
                // A new loop: finish the last one, and a restart begins again before time 0.
                if (renderedLoop >= 0 && loopIndex > renderedLoop) Render(renderedLoop % 2 == 1 && loopType == LoopType.Yoyo ? 0f : duration);
                if (!back && renderedLoop >= 0) { renderedTime = -1f; Render(0f); }
                renderedLoop = loopIndex;
            }
            float at = back ? duration - loopPosition : loopPosition;
            Render(duration > 0f ? EasedPosition(at) * duration : 0f);
        }

        // Moves every child to the sequence time and calls the callbacks passed on the way.
        private void Render(float time)
        {
            float from = renderedTime;
            renderedTime = time;
            foreach (Item i in items.ToArray())
            {
                if (!active) return;
                if (i.callback != null)
                {
                    if ((from < i.at && i.at <= time) || (time < i.at && i.at <= from)) i.callback();
                    continue;
                }
                Tween t = i.tween;
                float local = time - i.at - t.delay;
                if (!t.started && local < 0f) continue;
                float target = Mathf.Clamp(local, 0f, t.fullDuration);
                if (t.started && target == t.fullPosition && (target > 0f || !t.complete)) continue;
                t.Goto(target, UpdateMode.Goto);
            }
        }

        internal void KillChildren()
        {
            foreach (Item i in items) if (i.tween != null) i.tween.active = false;
        }
    }
}

namespace DG.Tweening.Core
{
    public class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct
    {
        public T2 startValue, endValue, changeValue;
        public TPlugOptions plugOptions;
        public DOGetter<T1> getter;
        public DOSetter<T1> setter;
        internal ABSTweenPlugin<T1, T2, TPlugOptions> tweenPlugin;

        internal TweenerCore(ABSTweenPlugin<T1, T2, TPlugOptions> plugin, DOGetter<T1> getter, DOSetter<T1> setter, T2 endValue, float duration)
        {
            tweenPlugin = plugin;
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            this.duration = duration;
        }

        internal override void Startup()
        {
            T2 current = tweenPlugin.ConvertToStartValue(this, getter());
            // Here the From value reaches the target only when Startup runs. Real DOTween, by
            // default, sets it on the target as soon as From is called.
            if (isFrom)
            {
                // A From tween starts at the given value and goes to the current one.
                startValue = isRelative ? tweenPlugin.Add(current, endValue) : endValue;
                changeValue = tweenPlugin.GetChangeValue(this, startValue, current, false);
                Apply(0f);
            }
            else
            {
                startValue = current;
                changeValue = tweenPlugin.GetChangeValue(this, startValue, endValue, isRelative);
            }
            if (isSpeedBased) duration = tweenPlugin.GetSpeedBasedDuration(plugOptions, duration, changeValue);
        }

        internal override void Apply(float progress)
        {
            tweenPlugin.EvaluateAndApply(plugOptions, this, progress, startValue, changeValue);
        }
    }
}
