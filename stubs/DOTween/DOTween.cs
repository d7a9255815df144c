// Stand-in for DOTween: the DOTween entry points (DOTween.To, DOTween.Sequence, the global controls
// by id or target) and the tween manager, which the engine stand-in's frame driver runs once a
// frame (FrameDriver.Updating) and which drops every tween when the engine is reset.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Plugins;
using DG.Tweening.Plugins.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        public static Ease defaultEaseType = Ease.OutQuad;
        public static float defaultEaseOvershootOrAmplitude = 1.70158f;
        public static float defaultEasePeriod = 0f;
        public static bool defaultAutoKill = true;
        public static bool defaultAutoPlay = true;
        public static LoopType defaultLoopType = LoopType.Restart;

        public static Sequence Sequence() { return new Sequence(); }

        public static TweenerCore<float, float, FloatOptions> To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return To(FloatPlugin.instance, getter, setter, endValue, duration);
        }
        public static TweenerCore<Vector2, Vector2, VectorOptions> To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration)
        {
            return To(Vector2Plugin.instance, getter, setter, endValue, duration);
        }
        public static TweenerCore<Vector3, Vector3, VectorOptions> To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return To(Vector3Plugin.instance, getter, setter, endValue, duration);
        }
        public static TweenerCore<Color, Color, ColorOptions> To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
        {
            return To(ColorPlugin.instance, getter, setter, endValue, duration);
        }
        public static TweenerCore<T1, T2, TPlugOptions> To<T1, T2, TPlugOptions>(ABSTweenPlugin<T1, T2, TPlugOptions> plugin, DOGetter<T1> getter, DOSetter<T1> setter, T2 endValue, float duration)
            where TPlugOptions : struct
        {
            return new TweenerCore<T1, T2, TPlugOptions>(plugin, getter, setter, endValue, duration);
        }
        // Tweens only the alpha of a colour.
        public static TweenerCore<Color, Color, ColorOptions> ToAlpha(DOGetter<Color> getter, DOSetter<Color> setter, float endValue, float duration)
        {
            var t = To(getter, setter, new Color(0f, 0f, 0f, endValue), duration);
            t.plugOptions.alphaOnly = true;
            return t;
        }

        // Each returns how many tweens it touched.
        public static int Kill(object targetOrId, bool complete = false) { return Each(targetOrId, t => t.DoKill(complete)); }
        public static int Play(object targetOrId) { return Each(targetOrId, t => t.DoPlay()); }
        public static int Pause(object targetOrId) { return Each(targetOrId, t => t.DoPause()); }
        public static int PlayForward(object targetOrId) { return Each(targetOrId, t => { t.isBackwards = false; t.DoPlay(); }); }
        public static int PlayBackwards(object targetOrId) { return Each(targetOrId, t => { t.isBackwards = true; t.DoPlay(); }); }
        public static int Restart(object targetOrId, bool includeDelay = true) { return Each(targetOrId, t => t.DoRestart(includeDelay)); }
        public static int Rewind(object targetOrId, bool includeDelay = true) { return Each(targetOrId, t => t.DoRewind(includeDelay)); }
        public static int Complete(object targetOrId) { return Each(targetOrId, t => t.DoComplete()); }

        private static int Each(object targetOrId, Action<Tween> act)
        {
            List<Tween> found = targetOrId == null ? TweenManager.All() : TweenManager.Find(targetOrId);
            foreach (Tween t in found) act(t);
            // This counts every active tween that matched, even one already in the requested
            // state; DOTween's own Play and Pause count only the tweens whose state they actually
            // changed.
            return found.Count;
        }
    }

    // Runs the independent tweens in the order they were made.
    internal static class TweenManager
    {
        private static readonly List<Tween> tweens = new List<Tween>();
        private static bool hooked;

        internal static void Hook()
        {
            if (hooked) return;
            hooked = true;
            FrameDriver.Updating += Update;
            FrameDriver.Resetting += Clear;
        }

        internal static void Add(Tween t) { Hook(); tweens.Add(t); }
        internal static void Remove(Tween t) { tweens.Remove(t); }
        internal static List<Tween> All() { return tweens.FindAll(t => t.active); }
        internal static List<Tween> Find(object targetOrId)
        {
            return tweens.FindAll(t => t.active && (Equals(t.id, targetOrId) || ReferenceEquals(t.target, targetOrId)));
        }

        private static void Update()
        {
            foreach (Tween t in tweens.ToArray())
            {
                // Late and Fixed tweens are stepped here with the rest, once a frame with
                // deltaTime, unlike DOTween, which steps them in LateUpdate and FixedUpdate.
                if (!t.active || !t.playing || t.sequenceParent != null || t.updateType == UpdateType.Manual) continue;
                // As in DOTween's safe mode, a tween whose target was destroyed is killed.
                if (t.target is UnityEngine.Object o && o == null) { t.DoKill(); continue; }
                t.Update(t.isIndependentUpdate ? Time.unscaledDeltaTime : Time.deltaTime);
            }
        }

        private static void Clear() { tweens.Clear(); }
    }
}
