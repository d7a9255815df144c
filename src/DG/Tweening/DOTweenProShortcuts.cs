/*
 * Adds DOSpiral extension methods for Transform and Rigidbody that build a DOTween tween through
 * SpiralPlugin. The axis is the tween's end value, and the mode, speed, frequency, depth and
 * snapping settings are copied into the tween's plugOptions after it is created. Both overloads
 * clean up speed and axis the same way and differ only in how the position is read and written.
 */
using DG.Tweening.Core;
using DG.Tweening.Plugins;
using DG.Tweening.Plugins.Core.PathCore;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTweenProShortcuts
    {
        /// <summary>
        /// Runs once, the first time the class is touched, so a SpiralPlugin instance is created
        /// before any DOSpiral call builds its tween.
        /// </summary>
        static DOTweenProShortcuts()
        {
            new SpiralPlugin();
        }

        public static Tweener DOSpiral(this Transform target, float duration, Vector3? axis = null, SpiralMode mode = SpiralMode.Expand, float speed = 1f, float frequency = 10f, float depth = 0f,
            bool snapping = false)
        {
            // A speed at or near zero is replaced by 1, so passing 0f behaves like the default
            // speed.
            if (Mathf.Approximately(speed, 0f)) speed = 1f;
            // A missing or zero axis falls back to Vector3.forward, which guarantees axis.Value
            // below is never read from a null.
            if (axis == null || axis == Vector3.zero) axis = Vector3.forward;
            // Reads and writes localPosition, so the spiral moves the transform relative to its
            // parent.
            TweenerCore<Vector3, Vector3, SpiralOptions> t = DOTween.To(SpiralPlugin.Get(), () => target.localPosition, x => target.localPosition = x, axis.Value, duration)
                .SetTarget(target);
            t.plugOptions.mode = mode;
            t.plugOptions.speed = speed;
            t.plugOptions.frequency = frequency;
            t.plugOptions.depth = depth;
            t.plugOptions.snapping = snapping;
            return t;
        }

        public static Tweener DOSpiral(this Rigidbody target, float duration, Vector3? axis = null, SpiralMode mode = SpiralMode.Expand, float speed = 1f, float frequency = 10f, float depth = 0f,
            bool snapping = false)
        {
            if (Mathf.Approximately(speed, 0f)) speed = 1f;
            if (axis == null || axis == Vector3.zero) axis = Vector3.forward;
            // Reads world position and writes through Rigidbody.MovePosition instead of assigning
            // a position directly.
            TweenerCore<Vector3, Vector3, SpiralOptions> t = DOTween.To(SpiralPlugin.Get(), () => target.position, target.MovePosition, axis.Value, duration)
                .SetTarget(target);
            t.plugOptions.mode = mode;
            t.plugOptions.speed = speed;
            t.plugOptions.frequency = frequency;
            t.plugOptions.depth = depth;
            t.plugOptions.snapping = snapping;
            return t;
        }
    }
}
