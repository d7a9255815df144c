// Stand-in for DOTween: the DOTweenAnimation component (its base ABSAnimationComponent), which
// builds one tween from its fields (move, rotate, scale, colour, fade, UI size) on Awake when it is
// valid, or when CreateTween is called, and raises its UnityEvents from the tween's callbacks.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace DG.Tweening.Core
{
    public abstract class ABSAnimationComponent : MonoBehaviour
    {
        public UpdateType updateType;
        public bool isSpeedBased;
        public UnityEvent onStart = new UnityEvent(), onPlay = new UnityEvent(), onUpdate = new UnityEvent(), onStepComplete = new UnityEvent(),
            onComplete = new UnityEvent(), onTweenCreated = new UnityEvent(), onRewind = new UnityEvent();
        public Tween tween;

        public abstract void DOPlay();
        public abstract void DOPlayBackwards();
        public abstract void DOPlayForward();
        public abstract void DOPause();
        public abstract void DOTogglePause();
        public abstract void DORewind();
        public abstract void DORestart(bool fromHere = false);
        public abstract void DOComplete();
        public abstract void DOKill();
    }
}

namespace DG.Tweening
{
    public class DOTweenAnimation : ABSAnimationComponent
    {
        public bool targetIsSelf = true;
        public GameObject targetGO;
        public bool tweenTargetIsTargetGO = true;
        public float delay;
        public float duration = 1f;
        public Ease easeType = Ease.OutQuad;
        public AnimationCurve easeCurve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f));
        public LoopType loopType = LoopType.Restart;
        public int loops = 1;
        public string id = "";
        public bool isRelative, isFrom, isIndependentUpdate;
        public bool autoKill = true;
        public bool isActive = true;
        public bool isValid;
        public Component target;
        public DOTweenAnimationType animationType;
        public TargetType targetType, forcedTargetType;
        public bool autoPlay = true;
        public bool useTargetAsV3;
        public float endValueFloat;
        public Vector3 endValueV3;
        public Vector2 endValueV2;
        public Color endValueColor = Color.white;
        public string endValueString = "";
        public Rect endValueRect;
        public Transform endValueTransform;
        public bool optionalBool0;
        public float optionalFloat0;
        public int optionalInt0;
        public RotateMode optionalRotationMode;
        public ScrambleMode optionalScrambleMode;
        public string optionalString;

        void Awake()
        {
            if (isActive && isValid) CreateTween();
        }

        void OnDestroy()
        {
            if (tween != null && tween.active) tween.Kill();
            tween = null;
        }

        public void CreateTween()
        {
            GameObject go = targetIsSelf || targetGO == null ? gameObject : targetGO;
            Component tgt = target != null ? target : DefaultTarget(go);
            Tween t = Build(tgt);
            if (t == null) return;
            tween = t;
            t.SetTarget(tweenTargetIsTargetGO ? (object)go : tgt);
            if (isFrom && t is Tweener tw) tw.From();
            t.SetRelative(isRelative).SetDelay(delay).SetLoops(loops, loopType).SetAutoKill(autoKill).SetSpeedBased(isSpeedBased)
                .SetUpdate(updateType, isIndependentUpdate).SetId(id);
            if (easeType == Ease.INTERNAL_Custom) t.SetEase(easeCurve); else t.SetEase(easeType);
            t.OnStart(onStart.Invoke).OnPlay(onPlay.Invoke).OnUpdate(onUpdate.Invoke).OnStepComplete(onStepComplete.Invoke)
                .OnComplete(onComplete.Invoke).OnRewind(onRewind.Invoke).OnKill(() => { if (tween == t) tween = null; });
            if (!autoPlay) t.Pause();
            onTweenCreated.Invoke();
        }

        private Component DefaultTarget(GameObject go)
        {
            switch (animationType)
            {
                case DOTweenAnimationType.Color:
                case DOTweenAnimationType.Fade:
                    return (Component)go.GetComponent<Graphic>() ?? (Component)go.GetComponent<SpriteRenderer>()
                        ?? (Component)go.GetComponent<Renderer>() ?? go.GetComponent<CanvasGroup>();
                default: return go.transform;
            }
        }

        private Tween Build(Component tgt)
        {
            Transform tr = tgt as Transform;
            switch (animationType)
            {
                case DOTweenAnimationType.Move:
                    Vector3 to = useTargetAsV3 && endValueTransform != null ? endValueTransform.position : endValueV3;
                    // A RectTransform target is moved here by its world position through DOMove.
                    // DOTweenAnimation moves a RectTransform by its anchored position instead.
                    return tr != null ? tr.DOMove(to, duration, optionalBool0) : null;
                case DOTweenAnimationType.LocalMove: return tr != null ? tr.DOLocalMove(endValueV3, duration, optionalBool0) : null;
                case DOTweenAnimationType.Rotate: return tr != null ? tr.DORotate(endValueV3, duration, optionalRotationMode) : null;
                case DOTweenAnimationType.LocalRotate: return tr != null ? tr.DOLocalRotate(endValueV3, duration, optionalRotationMode) : null;
                case DOTweenAnimationType.Scale:
                    return tr != null ? tr.DOScale(optionalBool0 ? Vector3.one * endValueFloat : endValueV3, duration) : null;
                case DOTweenAnimationType.UIWidthHeight:
                    return tgt is RectTransform rt ? rt.DOSizeDelta(optionalBool0 ? new Vector2(endValueFloat, endValueFloat) : endValueV2, duration) : null;
                case DOTweenAnimationType.Color:
                    if (tgt is Graphic g) return g.DOColor(endValueColor, duration);
                    if (tgt is SpriteRenderer sr) return sr.DOColor(endValueColor, duration);
                    if (tgt is Renderer r) return r.material.DOColor(endValueColor, duration);
                    return null;
                case DOTweenAnimationType.Fade:
                    if (tgt is Graphic fg) return fg.DOFade(endValueFloat, duration);
                    if (tgt is SpriteRenderer fsr) return fsr.DOFade(endValueFloat, duration);
                    if (tgt is Renderer fr) return fr.material.DOFade(endValueFloat, duration);
                    if (tgt is CanvasGroup cg) return cg.DOFade(endValueFloat, duration);
                    return null;
                // Text, punch, shake and camera animation types reach this branch, so CreateTween
                // returns without making a tween and the tween field keeps its old value.
                // DOTweenAnimation builds tweens for those types.
                default: return null;
            }
        }

        // What this component would play, created paused.
        public Tween CreateEditorPreview()
        {
            bool play = autoPlay;
            autoPlay = false;
            CreateTween();
            autoPlay = play;
            return tween;
        }

        public List<Tween> GetTweens()
        {
            var list = new List<Tween>();
            foreach (DOTweenAnimation a in GetComponents<DOTweenAnimation>()) if (a.tween != null && a.tween.active) list.Add(a.tween);
            return list;
        }

        public static TargetType TypeToDOTargetType(Type t)
        {
            if (Enum.TryParse(t.Name, out TargetType found)) return found;
            return typeof(Renderer).IsAssignableFrom(t) ? TargetType.Renderer : TargetType.Unset;
        }

        public override void DOPlay() { tween.Play(); }
        public override void DOPlayBackwards() { tween.PlayBackwards(); }
        public override void DOPlayForward() { tween.PlayForward(); }
        public override void DOPause() { tween.Pause(); }
        public override void DOTogglePause() { tween.TogglePause(); }
        public override void DORewind() { foreach (Tween t in GetTweens()) t.Rewind(); }
        // fromHere: the tween is made again from where the target is now.
        public override void DORestart(bool fromHere = false)
        {
            if (fromHere && tween != null) { tween.Kill(); CreateTween(); }
            tween.Restart();
        }
        public override void DOComplete() { tween.Complete(); }
        public override void DOKill() { if (tween != null) tween.Kill(); tween = null; }

        // ById: the tweens of this object's DOTweenAnimations with that id; AllById: every tween with that id.
        public void DOPlayById(string id) { Each(id, t => t.Play()); }
        public void DOPlayAllById(string id) { DOTween.Play(id); }
        public void DOPauseAllById(string id) { DOTween.Pause(id); }
        public void DOPlayBackwardsById(string id) { Each(id, t => t.PlayBackwards()); }
        public void DOPlayBackwardsAllById(string id) { DOTween.PlayBackwards(id); }
        public void DOPlayForwardById(string id) { Each(id, t => t.PlayForward()); }
        public void DOPlayForwardAllById(string id) { DOTween.PlayForward(id); }
        public void DORewindAllById(string id) { DOTween.Rewind(id); }
        public void DORestartById(string id) { Each(id, t => t.Restart()); }
        public void DORestartAllById(string id) { DOTween.Restart(id); }

        // Plays the next DOTweenAnimation of this object whose tween is neither playing nor complete.
        public void DOPlayNext()
        {
            foreach (DOTweenAnimation a in GetComponents<DOTweenAnimation>())
                if (a.tween != null && a.tween.active && !a.tween.playing && !a.tween.complete) { a.tween.Play(); return; }
        }
        public void DORewindAndPlayNext() { tween.Rewind(); DOPlayNext(); }

        private void Each(string id, Action<Tween> act)
        {
            foreach (DOTweenAnimation a in GetComponents<DOTweenAnimation>())
                if (a.id == id && a.tween != null && a.tween.active) act(a.tween);
        }
    }
}
