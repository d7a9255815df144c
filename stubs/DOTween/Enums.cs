// Stand-in for DOTween: the enums and delegates that the code names. Ease keeps DOTween's
// numbering (Unset = 0, Linear = 1, ...), because Lua hands eases over as numbers.
namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate float EaseFunction(float time, float duration, float overshootOrAmplitude, float period);

    public enum Ease
    {
        Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic,
        InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo,
        InCirc, OutCirc, InOutCirc, InElastic, OutElastic, InOutElastic, InBack, OutBack, InOutBack,
        InBounce, OutBounce, InOutBounce, Flash, InFlash, OutFlash, InOutFlash, INTERNAL_Zero, INTERNAL_Custom
    }

    public enum LoopType { Restart, Yoyo, Incremental }
    public enum UpdateType { Normal, Late, Fixed, Manual }
    public enum RotateMode { Fast, FastBeyond360, WorldAxisAdd, LocalAxisAdd }
    public enum ScrambleMode { None, All, Uppercase, Lowercase, Numerals, Custom }
    public enum SpiralMode { Expand, ExpandThenContract }
    public enum AxisConstraint { None = 0, X = 2, Y = 4, Z = 8, W = 16 }
}

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public enum DOTweenAnimationType
    {
        None, Move, LocalMove, Rotate, LocalRotate, Scale, Color, Fade, Text, PunchPosition, PunchRotation,
        PunchScale, ShakePosition, ShakeRotation, ShakeScale, CameraAspect, CameraBackgroundColor,
        CameraFieldOfView, CameraOrthoSize, CameraPixelRect, CameraRect, UIWidthHeight
    }

    public enum TargetType
    {
        Unset, Camera, CanvasGroup, Image, Light, RectTransform, Renderer, SpriteRenderer, Rigidbody,
        Rigidbody2D, Text, Transform
    }
}

namespace DG.Tweening.Core.Enums
{
    // How a tween is moved to a new position: by its own update, or by a jump (Goto, Rewind, Complete).
    public enum UpdateMode { Update, Goto }
}

namespace DG.Tweening.Plugins.Core.PathCore
{
    // Path tweens are not used by the game: only the namespace is named.
    public class Path
    {
    }
}
