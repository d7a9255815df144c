// Stand-in for DOTween: the shortcut extensions (DOMove, DOScale, DORotate, DOFade, DOColor...)
// and the module classes (UI, sprites, Unity version helpers, utils). Each shortcut tweens its
// target's value and has the target set, so that DOKill and DOTween.Kill find it.
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Plugins;
using DG.Tweening.Plugins.Options;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return Move(() => target.position, x => target.position = x, endValue, duration, snapping, AxisConstraint.None, target);
        }
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Move(() => target.position, x => target.position = x, new Vector3(0f, endValue, 0f), duration, snapping, AxisConstraint.Y, target);
        }
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return Move(() => target.localPosition, x => target.localPosition = x, endValue, duration, snapping, AxisConstraint.None, target);
        }
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Move(() => target.localPosition, x => target.localPosition = x, new Vector3(0f, endValue, 0f), duration, snapping, AxisConstraint.Y, target);
        }
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return Move(() => target.localScale, x => target.localScale = x, endValue, duration, false, AxisConstraint.None, target);
        }
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, float endValue, float duration)
        {
            return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
        }
        public static TweenerCore<Quaternion, Vector3, QuaternionOptions> DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return Rotate(() => target.rotation, x => target.rotation = x, endValue, duration, mode, target);
        }
        public static TweenerCore<Quaternion, Vector3, QuaternionOptions> DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return Rotate(() => target.localRotation, x => target.localRotation = x, endValue, duration, mode, target);
        }

        public static TweenerCore<Color, Color, ColorOptions> DOColor(this Material target, Color endValue, float duration)
        {
            return DOTween.To(() => target.color, x => target.color = x, endValue, duration).SetTarget(target);
        }
        public static TweenerCore<Color, Color, ColorOptions> DOColor(this Material target, Color endValue, string property, float duration)
        {
            return DOTween.To(() => target.GetColor(property), x => target.SetColor(property, x), endValue, duration).SetTarget(target);
        }
        public static TweenerCore<Color, Color, ColorOptions> DOFade(this Material target, float endValue, float duration)
        {
            return DOTween.ToAlpha(() => target.color, x => target.color = x, endValue, duration).SetTarget(target);
        }

        // Kills the tweens whose target is this component or material; returns how many.
        public static int DOKill(this Component target, bool complete = false) { return DOTween.Kill(target, complete); }
        public static int DOKill(this Material target, bool complete = false) { return DOTween.Kill(target, complete); }
        public static int DOComplete(this Component target) { return DOTween.Complete(target); }

        internal static TweenerCore<Vector3, Vector3, VectorOptions> Move(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration, bool snapping, AxisConstraint axis, object target)
        {
            var t = DOTween.To(getter, setter, endValue, duration).SetTarget(target);
            t.plugOptions.axisConstraint = axis;
            t.plugOptions.snapping = snapping;
            return t;
        }
        private static TweenerCore<Quaternion, Vector3, QuaternionOptions> Rotate(DOGetter<Quaternion> getter, DOSetter<Quaternion> setter, Vector3 endValue, float duration, RotateMode mode, object target)
        {
            var t = DOTween.To(QuaternionPlugin.instance, getter, setter, endValue, duration).SetTarget(target);
            t.plugOptions.rotateMode = mode;
            return t;
        }
    }

    public static class DOTweenModuleUI
    {
        public static TweenerCore<Color, Color, ColorOptions> DOColor(this Graphic target, Color endValue, float duration)
        {
            return DOTween.To(() => target.color, x => target.color = x, endValue, duration).SetTarget(target);
        }
        public static TweenerCore<Color, Color, ColorOptions> DOFade(this Graphic target, float endValue, float duration)
        {
            return DOTween.ToAlpha(() => target.color, x => target.color = x, endValue, duration).SetTarget(target);
        }
        public static TweenerCore<float, float, FloatOptions> DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return DOTween.To(() => target.alpha, x => target.alpha = x, endValue, duration).SetTarget(target);
        }
        public static TweenerCore<Vector2, Vector2, VectorOptions> DOSizeDelta(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            var t = DOTween.To(() => target.sizeDelta, x => target.sizeDelta = x, endValue, duration).SetTarget(target);
            t.plugOptions.snapping = snapping;
            return t;
        }
    }

    public static class DOTweenModuleSprite
    {
        public static TweenerCore<Color, Color, ColorOptions> DOColor(this SpriteRenderer target, Color endValue, float duration)
        {
            return DOTween.To(() => target.color, x => target.color = x, endValue, duration).SetTarget(target);
        }
        public static TweenerCore<Color, Color, ColorOptions> DOFade(this SpriteRenderer target, float endValue, float duration)
        {
            return DOTween.ToAlpha(() => target.color, x => target.color = x, endValue, duration).SetTarget(target);
        }
        // A sequence of colour tweens through the gradient's colour keys.
        public static Sequence DOGradientColor(this SpriteRenderer target, Gradient gradient, float duration)
        {
            return DOTweenModuleUnityVersion.Gradient(gradient, duration, c => target.color = c, (c, d) => target.DOColor(c, d)).SetTarget(target);
        }
        // Moves the colour by the change to the end colour, so that several such tweens add up.
        public static Tweener DOBlendableColor(this SpriteRenderer target, Color endValue, float duration)
        {
            Color to = endValue - target.color, done = new Color(0f, 0f, 0f, 0f);
            return DOTween.To(() => done, x => { Color diff = x - done; done = x; target.color += diff; }, to, duration).SetTarget(target);
        }
    }

    public static class DOTweenModuleUnityVersion
    {
        public static Sequence DOGradientColor(this Material target, Gradient gradient, float duration)
        {
            return Gradient(gradient, duration, c => target.color = c, (c, d) => target.DOColor(c, d)).SetTarget(target);
        }
        public static Sequence DOGradientColor(this Material target, Gradient gradient, string property, float duration)
        {
            return Gradient(gradient, duration, c => target.SetColor(property, c), (c, d) => target.DOColor(c, property, d)).SetTarget(target);
        }

        internal static Sequence Gradient(Gradient gradient, float duration, System.Action<Color> set, System.Func<Color, float, Tween> tween)
        {
            Sequence s = DOTween.Sequence();
            float last = 0f;
            GradientColorKey[] keys = gradient.colorKeys;
            for (int i = 0; i < keys.Length; i++)
            {
                Color c = keys[i].color;
                if (i == 0 && keys[i].time <= 0f) { set(c); continue; }
                float d = duration * (keys[i].time - last);
                s.Append(tween(c, d).SetEase(Ease.Linear));
                last = keys[i].time;
            }
            return s;
        }

        // Coroutine waits on a tween; each also ends when the tween is killed.
        public static CustomYieldInstruction WaitForCompletion(this Tween t, bool returnCustomYieldInstruction) { return new Wait(() => t.active && !t.complete); }
        /// <summary>
        /// In each of these waits the bool argument is ignored, and a tween that is already
        /// inactive gives a wait that ends at once. DOTween instead returns null for an inactive
        /// tween.
        /// </summary>
        public static CustomYieldInstruction WaitForRewind(this Tween t, bool returnCustomYieldInstruction) { return new Wait(() => t.active && (!t.playedOnce || t.fullPosition > 0f)); }
        public static CustomYieldInstruction WaitForKill(this Tween t, bool returnCustomYieldInstruction) { return new Wait(() => t.active); }
        public static CustomYieldInstruction WaitForElapsedLoops(this Tween t, int elapsedLoops, bool returnCustomYieldInstruction) { return new Wait(() => t.active && t.completedLoops < elapsedLoops); }
        public static CustomYieldInstruction WaitForPosition(this Tween t, float position, bool returnCustomYieldInstruction) { return new Wait(() => t.active && t.fullPosition < position); }
        public static CustomYieldInstruction WaitForStart(this Tween t, bool returnCustomYieldInstruction) { return new Wait(() => t.active && !t.started); }

        private sealed class Wait : CustomYieldInstruction
        {
            private readonly System.Func<bool> waiting;
            internal Wait(System.Func<bool> waiting) { this.waiting = waiting; }
            public override bool keepWaiting { get { return waiting(); } }
        }
    }

    public static class DOTweenModuleUtils
    {
        // Hooks the tween engine to the frame driver (done anyway by the first tween).
        public static void Init() { TweenManager.Hook(); }
    }
}
