// Stand-in for DOTween: the ease equations (the standard Penner curves, plus the flash eases) and
// the AnimationCurve and custom function eases.
using System;
using UnityEngine;

namespace DG.Tweening.Core
{
    public static class EaseManager
    {
        private const float HalfPi = Mathf.PI * 0.5f;

        // Eased progress (0 at the start, 1 at the end; elastic and back eases leave that range).
        public static float Evaluate(Ease ease, EaseFunction custom, float time, float duration, float overshootOrAmplitude, float period)
        {
            if (duration <= 0f) return 1f;
            if (custom != null && ease == Ease.INTERNAL_Custom) return custom(time, duration, overshootOrAmplitude, period);
            float t = Mathf.Clamp01(time / duration);
            float s = overshootOrAmplitude;
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InSine: return 1f - Mathf.Cos(t * HalfPi);
                case Ease.OutSine: return Mathf.Sin(t * HalfPi);
                case Ease.InOutSine: return -0.5f * (Mathf.Cos(Mathf.PI * t) - 1f);
                case Ease.InQuad: return t * t;
                case Ease.OutQuad: return -t * (t - 2f);
                case Ease.InOutQuad: return t < 0.5f ? 2f * t * t : -2f * t * t + 4f * t - 1f;
                case Ease.InCubic: return t * t * t;
                case Ease.OutCubic: t -= 1f; return t * t * t + 1f;
                case Ease.InOutCubic: return t < 0.5f ? 4f * t * t * t : 1f + 4f * (t - 1f) * (t - 1f) * (t - 1f);
                case Ease.InQuart: return t * t * t * t;
                case Ease.OutQuart: t -= 1f; return 1f - t * t * t * t;
                case Ease.InOutQuart: return t < 0.5f ? 8f * t * t * t * t : 1f - 8f * (t - 1f) * (t - 1f) * (t - 1f) * (t - 1f);
                case Ease.InQuint: return t * t * t * t * t;
                case Ease.OutQuint: t -= 1f; return t * t * t * t * t + 1f;
                case Ease.InOutQuint: return t < 0.5f ? 16f * t * t * t * t * t : 1f + 16f * (t - 1f) * (t - 1f) * (t - 1f) * (t - 1f) * (t - 1f);
                case Ease.InExpo: return t == 0f ? 0f : Mathf.Pow(2f, 10f * (t - 1f));
                case Ease.OutExpo: return t == 1f ? 1f : 1f - Mathf.Pow(2f, -10f * t);
                case Ease.InOutExpo:
                    if (t == 0f || t == 1f) return t;
                    return t < 0.5f ? 0.5f * Mathf.Pow(2f, 20f * t - 10f) : 1f - 0.5f * Mathf.Pow(2f, -20f * t + 10f);
                case Ease.InCirc: return 1f - Mathf.Sqrt(1f - t * t);
                case Ease.OutCirc: t -= 1f; return Mathf.Sqrt(1f - t * t);
                case Ease.InOutCirc:
                    return t < 0.5f ? 0.5f * (1f - Mathf.Sqrt(1f - 4f * t * t)) : 0.5f * (Mathf.Sqrt(1f - (2f * t - 2f) * (2f * t - 2f)) + 1f);
                case Ease.InElastic: return 1f - OutElastic(1f - t, s, period);
                case Ease.OutElastic: return OutElastic(t, s, period);
                case Ease.InOutElastic:
                    return t < 0.5f ? 0.5f * (1f - OutElastic(1f - 2f * t, s, period)) : 0.5f * OutElastic(2f * t - 1f, s, period) + 0.5f;
                case Ease.InBack: return t * t * ((s + 1f) * t - s);
                case Ease.OutBack: t -= 1f; return t * t * ((s + 1f) * t + s) + 1f;
                case Ease.InOutBack:
                    s *= 1.525f;
                    return t < 0.5f ? 0.5f * (4f * t * t * ((s + 1f) * 2f * t - s)) : 0.5f * ((2f * t - 2f) * (2f * t - 2f) * ((s + 1f) * (2f * t - 2f) + s) + 2f);
                case Ease.InBounce: return 1f - OutBounce(1f - t);
                case Ease.OutBounce: return OutBounce(t);
                case Ease.InOutBounce: return t < 0.5f ? 0.5f * (1f - OutBounce(1f - 2f * t)) : 0.5f * OutBounce(2f * t - 1f) + 0.5f;
                // All four flash eases share one linear back-and-forth and ignore period. DOTween
                // gives Flash, InFlash, OutFlash and InOutFlash their own curves and uses period
                // to ease the flashes.
                case Ease.Flash: case Ease.InFlash: case Ease.OutFlash: case Ease.InOutFlash: return Flash(t, s);
                case Ease.INTERNAL_Zero: return 1f;
                default: return -t * (t - 2f);
            }
        }

        private static float OutElastic(float t, float amplitude, float period)
        {
            if (t == 0f || t == 1f) return t;
            if (period == 0f) period = 0.3f;
            float a = amplitude, shift;
            if (a < 1f) { a = 1f; shift = period / 4f; }
            else shift = period / (2f * Mathf.PI) * (float)Math.Asin(1f / a);
            return a * Mathf.Pow(2f, -10f * t) * Mathf.Sin((t - shift) * (2f * Mathf.PI) / period) + 1f;
        }

        private static float OutBounce(float t)
        {
            if (t < 1f / 2.75f) return 7.5625f * t * t;
            if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
            if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
            t -= 2.625f / 2.75f;
            return 7.5625f * t * t + 0.984375f;
        }

        // Goes to the end and back once per flash: an odd count ends on the end value, an even one on the start.
        private static float Flash(float t, float flashes)
        {
            int n = Math.Max(1, (int)Math.Round(flashes));
            float x = t * n;
            int i = Math.Min((int)x, n - 1);
            float f = x - i;
            return i % 2 == 0 ? f : 1f - f;
        }

        // An AnimationCurve ease: the curve read across its own time span.
        internal static EaseFunction FromCurve(AnimationCurve curve)
        {
            return (time, duration, o, p) =>
            {
                if (curve == null || curve.length == 0) return time / duration;
                float start = curve[0].time, span = curve[curve.length - 1].time - start;
                return curve.Evaluate(start + span * (time / duration));
            };
        }
    }
}
