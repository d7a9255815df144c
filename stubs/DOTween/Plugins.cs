// Stand-in for DOTween: the plugins that turn a tween's eased progress into values (float,
// Vector2, Vector3, Color, rotation, spiral) and their options.
using System;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening.Plugins.Options
{
    public struct FloatOptions { public bool snapping; }
    public struct VectorOptions { public AxisConstraint axisConstraint; public bool snapping; }
    public struct ColorOptions { public bool alphaOnly; }
    public struct QuaternionOptions { public RotateMode rotateMode; }
    public struct SpiralOptions
    {
        public SpiralMode mode;
        public float speed, frequency, depth;
        public bool snapping;
    }
}

namespace DG.Tweening.Plugins.Core
{
    public abstract class ABSTweenPlugin<T1, T2, TPlugOptions> where TPlugOptions : struct
    {
        // The start value, read from what the getter gives when the tween starts.
        public abstract T2 ConvertToStartValue(TweenerCore<T1, T2, TPlugOptions> t, T1 value);
        // How far the tween goes: to the end value, or by it when relative.
        public abstract T2 GetChangeValue(TweenerCore<T1, T2, TPlugOptions> t, T2 startValue, T2 endValue, bool isRelative);
        public abstract T2 Add(T2 a, T2 b);
        // The duration of a speed-based tween that moves at unitsXSecond.
        public abstract float GetSpeedBasedDuration(TPlugOptions options, float unitsXSecond, T2 changeValue);
        // Writes the value at the progress (the eased position; more than 1 in later incremental loops).
        public abstract void EvaluateAndApply(TPlugOptions options, TweenerCore<T1, T2, TPlugOptions> t, float progress, T2 startValue, T2 changeValue);
    }

    internal static class Snap
    {
        internal static float Round(float v, bool snap) { return snap ? (float)Math.Round(v) : v; }
        internal static float Duration(float distance, float unitsXSecond) { return unitsXSecond > 0f ? distance / unitsXSecond : 0f; }
    }

}

namespace DG.Tweening.Plugins
{
    using DG.Tweening.Plugins.Core;

    public class FloatPlugin : ABSTweenPlugin<float, float, FloatOptions>
    {
        internal static readonly FloatPlugin instance = new FloatPlugin();
        public override float ConvertToStartValue(TweenerCore<float, float, FloatOptions> t, float value) { return value; }
        public override float GetChangeValue(TweenerCore<float, float, FloatOptions> t, float s, float e, bool rel) { return rel ? e : e - s; }
        public override float Add(float a, float b) { return a + b; }
        public override float GetSpeedBasedDuration(FloatOptions o, float u, float c) { return Snap.Duration(Math.Abs(c), u); }
        public override void EvaluateAndApply(FloatOptions o, TweenerCore<float, float, FloatOptions> t, float p, float s, float c)
        {
            t.setter(Snap.Round(s + c * p, o.snapping));
        }
    }

    public class Vector2Plugin : ABSTweenPlugin<Vector2, Vector2, VectorOptions>
    {
        internal static readonly Vector2Plugin instance = new Vector2Plugin();
        public override Vector2 ConvertToStartValue(TweenerCore<Vector2, Vector2, VectorOptions> t, Vector2 value) { return value; }
        public override Vector2 GetChangeValue(TweenerCore<Vector2, Vector2, VectorOptions> t, Vector2 s, Vector2 e, bool rel)
        {
            return Vector3Plugin.Constrain(rel ? e : e - s, t.plugOptions.axisConstraint);
        }
        public override Vector2 Add(Vector2 a, Vector2 b) { return a + b; }
        public override float GetSpeedBasedDuration(VectorOptions o, float u, Vector2 c) { return Snap.Duration(c.magnitude, u); }
        public override void EvaluateAndApply(VectorOptions o, TweenerCore<Vector2, Vector2, VectorOptions> t, float p, Vector2 s, Vector2 c)
        {
            Vector3 v = Vector3Plugin.Value(o, t.getter(), s, c, p);
            t.setter(new Vector2(v.x, v.y));
        }
    }

    public class Vector3Plugin : ABSTweenPlugin<Vector3, Vector3, VectorOptions>
    {
        internal static readonly Vector3Plugin instance = new Vector3Plugin();
        public override Vector3 ConvertToStartValue(TweenerCore<Vector3, Vector3, VectorOptions> t, Vector3 value) { return value; }
        public override Vector3 GetChangeValue(TweenerCore<Vector3, Vector3, VectorOptions> t, Vector3 s, Vector3 e, bool rel)
        {
            return Constrain(rel ? e : e - s, t.plugOptions.axisConstraint);
        }
        public override Vector3 Add(Vector3 a, Vector3 b) { return a + b; }
        public override float GetSpeedBasedDuration(VectorOptions o, float u, Vector3 c) { return Snap.Duration(c.magnitude, u); }
        public override void EvaluateAndApply(VectorOptions o, TweenerCore<Vector3, Vector3, VectorOptions> t, float p, Vector3 s, Vector3 c)
        {
            t.setter(Value(o, t.getter(), s, c, p));
        }

        internal static Vector3 Constrain(Vector3 v, AxisConstraint axis)
        {
            if (axis == AxisConstraint.None) return v;
            return new Vector3(axis == AxisConstraint.X ? v.x : 0f, axis == AxisConstraint.Y ? v.y : 0f, axis == AxisConstraint.Z ? v.z : 0f);
        }

        // A constrained tween moves one axis and leaves the others as they are now.
        internal static Vector3 Value(VectorOptions o, Vector3 current, Vector3 s, Vector3 c, float p)
        {
            Vector3 v = s + c * p;
            if (o.axisConstraint == AxisConstraint.X) current.x = v.x;
            else if (o.axisConstraint == AxisConstraint.Y) current.y = v.y;
            else if (o.axisConstraint == AxisConstraint.Z) current.z = v.z;
            else current = v;
            // Snapping here rounds all three axes, including the ones a constrained tween leaves
            // alone. DOTween rounds only the tweened axis when an axis constraint is set.
            return new Vector3(Snap.Round(current.x, o.snapping), Snap.Round(current.y, o.snapping), Snap.Round(current.z, o.snapping));
        }
    }

    public class ColorPlugin : ABSTweenPlugin<Color, Color, ColorOptions>
    {
        internal static readonly ColorPlugin instance = new ColorPlugin();
        public override Color ConvertToStartValue(TweenerCore<Color, Color, ColorOptions> t, Color value) { return value; }
        public override Color GetChangeValue(TweenerCore<Color, Color, ColorOptions> t, Color s, Color e, bool rel) { return rel ? e : e - s; }
        public override Color Add(Color a, Color b) { return a + b; }
        public override float GetSpeedBasedDuration(ColorOptions o, float u, Color c) { return Snap.Duration(Mathf.Sqrt(c.r * c.r + c.g * c.g + c.b * c.b + c.a * c.a), u); }
        public override void EvaluateAndApply(ColorOptions o, TweenerCore<Color, Color, ColorOptions> t, float p, Color s, Color c)
        {
            Color v = s + c * p;
            if (o.alphaOnly) { Color now = t.getter(); now.a = v.a; v = now; }
            t.setter(v);
        }
    }

    // Rotations go by Euler angles; Fast takes the short way round each axis.
    public class QuaternionPlugin : ABSTweenPlugin<Quaternion, Vector3, QuaternionOptions>
    {
        internal static readonly QuaternionPlugin instance = new QuaternionPlugin();
        public override Vector3 ConvertToStartValue(TweenerCore<Quaternion, Vector3, QuaternionOptions> t, Quaternion value) { return value.eulerAngles; }
        public override Vector3 GetChangeValue(TweenerCore<Quaternion, Vector3, QuaternionOptions> t, Vector3 s, Vector3 e, bool rel)
        {
            if (rel || t.plugOptions.rotateMode == RotateMode.WorldAxisAdd || t.plugOptions.rotateMode == RotateMode.LocalAxisAdd) return e;
            Vector3 c = e - s;
            if (t.plugOptions.rotateMode == RotateMode.Fast) c = new Vector3(Short(c.x), Short(c.y), Short(c.z));
            return c;
        }
        private static float Short(float a) { a %= 360f; return a > 180f ? a - 360f : (a < -180f ? a + 360f : a); }
        public override Vector3 Add(Vector3 a, Vector3 b) { return a + b; }
        public override float GetSpeedBasedDuration(QuaternionOptions o, float u, Vector3 c) { return Snap.Duration(c.magnitude, u); }
        public override void EvaluateAndApply(QuaternionOptions o, TweenerCore<Quaternion, Vector3, QuaternionOptions> t, float p, Vector3 s, Vector3 c)
        {
            t.setter(Quaternion.Euler(s + c * p));
        }
    }

    // Moves in a widening circle around the axis given as the end value, starting where the target is:
    // the radius grows by speed per second (shrinking again in the second half for ExpandThenContract),
    // the angle turns by frequency radians per second, and depth moves along the axis per second.
    public class SpiralPlugin : ABSTweenPlugin<Vector3, Vector3, SpiralOptions>
    {
        private static SpiralPlugin instance;
        public SpiralPlugin() { if (instance == null) instance = this; }
        public static ABSTweenPlugin<Vector3, Vector3, SpiralOptions> Get() { return instance ?? (instance = new SpiralPlugin()); }

        public override Vector3 ConvertToStartValue(TweenerCore<Vector3, Vector3, SpiralOptions> t, Vector3 value) { return value; }
        public override Vector3 GetChangeValue(TweenerCore<Vector3, Vector3, SpiralOptions> t, Vector3 s, Vector3 e, bool rel) { return e.normalized; }
        public override Vector3 Add(Vector3 a, Vector3 b) { return a + b; }
        public override float GetSpeedBasedDuration(SpiralOptions o, float u, Vector3 c) { return u; }
        public override void EvaluateAndApply(SpiralOptions o, TweenerCore<Vector3, Vector3, SpiralOptions> t, float p, Vector3 s, Vector3 axis)
        {
            float d = t.duration, elapsed = d * p;
            float grow = o.mode == SpiralMode.ExpandThenContract && elapsed > d * 0.5f ? d - elapsed : elapsed;
            Vector3 u = Vector3.Cross(axis, Mathf.Abs(Vector3.Dot(axis, Vector3.up)) > 0.99f ? Vector3.right : Vector3.up).normalized;
            Vector3 v = Vector3.Cross(axis, u);
            float angle = o.frequency * elapsed;
            Vector3 pos = s + (u * Mathf.Cos(angle) + v * Mathf.Sin(angle)) * (o.speed * grow) + axis * (o.depth * elapsed);
            if (o.snapping) pos = new Vector3(Mathf.Round(pos.x), Mathf.Round(pos.y), Mathf.Round(pos.z));
            t.setter(pos);
        }
    }
}
