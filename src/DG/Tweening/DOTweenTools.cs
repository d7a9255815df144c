/*
 * Exposes DOTween operations as plain static methods that take the tween, sequence or
 * DOTweenAnimation as an ordinary first argument, so callers can drive tweens without
 * extension-method syntax. Ease names arrive as strings and are turned into the Ease enum by
 * GetEaseByStr, which every string SetEase overload shares. The two BindDOTweenEvent overloads
 * attach a DOTweenCallbck to one tween event picked by an integer code, and pass back the same
 * target, int and string each time that event fires. The remaining methods are one-line forwards
 * to the matching DOTween call.
 */
using System;
using System.Linq;
using UnityEngine;
using DG.Tweening;

namespace DG.Tweening
{
    public static class DOTweenTools
    {
        /// <summary>
        /// Signature shared by both BindDOTweenEvent overloads; the GameObject, int and string are
        /// fixed at bind time and handed back unchanged on every fire.
        /// </summary>
        public delegate void DOTweenCallbck(GameObject target,int iParam, string sParam);
        
        /// <summary>
        /// Maps an ease name to the Ease enum by exact, case-sensitive match; an unknown,
        /// misspelled or null name falls through to Linear instead of failing. For example
        /// "OutBack" gives Ease.OutBack, while "outback" gives Ease.Linear.
        /// </summary>
        private static Ease GetEaseByStr(string ease)
        {
            Ease targetEase = Ease.Linear;
            switch (ease)
            {
                case "Linear":
                    targetEase = Ease.Linear;
                    break;
                case "InSine":
                    targetEase = Ease.InSine;
                    break;
                case "OutSine":
                    targetEase = Ease.OutSine;
                    break;
                case "InOutSine":
                    targetEase = Ease.InOutSine;
                    break;
                case "InQuad":
                    targetEase = Ease.InQuad;
                    break;
                case "OutQuad":
                    targetEase = Ease.OutQuad;
                    break;
                case "InOutQuad":
                    targetEase = Ease.InOutQuad;
                    break;
                case "InCubic":
                    targetEase = Ease.InCubic;
                    break;
                case "OutCubic":
                    targetEase = Ease.OutCubic;
                    break;
                case "InOutCubic":
                    targetEase = Ease.InOutCubic;
                    break;
                case "InQuart":
                    targetEase = Ease.InQuart;
                    break;
                case "OutQuart":
                    targetEase = Ease.OutQuart;
                    break;
                case "InOutQuart":
                    targetEase = Ease.InOutQuart;
                    break;
                case "InQuint":
                    targetEase = Ease.InQuint;
                    break;
                case "OutQuint":
                    targetEase = Ease.OutQuint;
                    break;
                case "InOutQuint":
                    targetEase = Ease.InOutQuint;
                    break;
                case "InExpo":
                    targetEase = Ease.InExpo;
                    break;
                case "OutExpo":
                    targetEase = Ease.OutExpo;
                    break;
                case "InOutExpo":
                    targetEase = Ease.InOutExpo;
                    break;
                case "InCirc":
                    targetEase = Ease.InCirc;
                    break;
                case "OutCirc":
                    targetEase = Ease.OutCirc;
                    break;
                case "InOutCirc":
                    targetEase = Ease.InOutCirc;
                    break;
                case "InElastic":
                    targetEase = Ease.InElastic;
                    break;
                case "OutElastic":
                    targetEase = Ease.OutElastic;
                    break;
                case "InOutElastic":
                    targetEase = Ease.InOutElastic;
                    break;
                case "InBack":
                    targetEase = Ease.InBack;
                    break;
                case "OutBack":
                    targetEase = Ease.OutBack;
                    break;
                case "InOutBack":
                    targetEase = Ease.InOutBack;
                    break;
                case "InBounce":
                    targetEase = Ease.InBounce;
                    break;
                case "OutBounce":
                    targetEase = Ease.OutBounce;
                    break;
                case "InOutBounce":
                    targetEase = Ease.InOutBounce;
                    break;
                case "Flash":
                    targetEase = Ease.Flash;
                    break;
                case "InFlash":
                    targetEase = Ease.InFlash;
                    break;
                case "OutFlash":
                    targetEase = Ease.OutFlash;
                    break;
                case "InOutFlash":
                    targetEase = Ease.InOutFlash;
                    break;
                // Shares the starting value: any name not listed above eases linearly.
                default:
                    targetEase = Ease.Linear;
                    break;
            }
            return targetEase;
        }

        /// <summary>
        /// Binds luaFunc to a UnityEvent on a DOTweenAnimation component by code: 1 complete, 4
        /// play, 5 rewind, 6 start, 7 step complete, 8 update, 10 tween created. Any other code,
        /// including 2 and 3, adds nothing. AddListener appends, so binding the same code twice
        /// makes the callback fire twice.
        /// </summary>
        public static void BindDOTweenEvent(int type, DOTweenAnimation doTween, DOTweenCallbck luaFunc, GameObject target, int iParam, string sParam)
        {
            switch (type)
            {
                case 1:
                    // Each lambda captures this call's arguments, so every fire passes the target,
                    // iParam and sParam given at bind time.
                    doTween.onComplete.AddListener(()=> { luaFunc(target, iParam, sParam);});
                    break;
                case 4:
                    doTween.onPlay.AddListener(() => { luaFunc(target, iParam, sParam); });
                    break;
                case 5:
                    doTween.onRewind.AddListener(() => { luaFunc(target, iParam, sParam); });
                    break;
                case 6:
                    doTween.onStart.AddListener(() => { luaFunc(target, iParam, sParam); });
                    break;
                case 7:
                    doTween.onStepComplete.AddListener(() => { luaFunc(target, iParam, sParam); });
                    break;
                case 8:
                    doTween.onUpdate.AddListener(() => { luaFunc(target, iParam, sParam); });
                    break;
                case 10:
                    doTween.onTweenCreated.AddListener(() => { luaFunc(target, iParam, sParam); });
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Uses the same codes for a Tweener, adds 2 for kill and 3 for pause, and has no case for
        /// 10; other codes do nothing. DOTween's OnXxx setters replace the earlier callback of that
        /// kind, so binding a code again keeps only the latest luaFunc.
        /// </summary>
        public static void BindDOTweenEvent(int type, Tweener doTween, DOTweenCallbck luaFunc, GameObject target, int iParam, string sParam)
        {
            switch (type)
            {
                case 1:
                    // The null test runs each time the event fires, so a null luaFunc leaves the
                    // tween running without a callback.
                    doTween.OnComplete(() => { if (luaFunc != null) luaFunc.Invoke(target, iParam, sParam); });
                    break;
                case 2:
                    doTween.OnKill(() => { if (luaFunc != null) luaFunc.Invoke(target, iParam, sParam); });
                    break;
                case 3:
                    doTween.OnPause(() => { if (luaFunc != null) luaFunc.Invoke(target, iParam, sParam); });
                    break;
                case 4:
                    doTween.OnPlay(() => { if (luaFunc != null) luaFunc.Invoke(target, iParam, sParam); });
                    break;
                case 5:
                    doTween.OnRewind(() => { if (luaFunc != null) luaFunc.Invoke(target, iParam, sParam); });
                    break;
                case 6:
                    doTween.OnStart(() => { if (luaFunc != null) luaFunc.Invoke(target, iParam, sParam); });
                    break;
                case 7:
                    doTween.OnStepComplete(() => { if (luaFunc != null) luaFunc.Invoke(target, iParam, sParam); });
                    break;
                case 8:
                    doTween.OnUpdate(() => { if (luaFunc != null) luaFunc.Invoke(target, iParam, sParam); });
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Kills the tween without completing it first, because Kill is called with its default
        /// argument.
        /// </summary>
        public static void KillTweens(Tween tw)
        {
            tw.Kill();
        }

        /// <summary>
        /// Resolves ClassName with Type.GetType, which needs a namespace-qualified name and, unless
        /// the name is assembly-qualified, searches only the calling assembly and the core library.
        /// An unresolved name leaves type null, and that null goes straight to GetComponents.
        /// </summary>
        public static UnityEngine.Object[] GetComponents(GameObject obj, string ClassName)
        {
            Type type = Type.GetType(ClassName);
            return obj.GetComponents(type);
        }

        /// <summary>
        /// Looks only at this GameObject, not its children, and returns an empty array when it has
        /// no DOTweenAnimation.
        /// </summary>
        public static DOTweenAnimation[] FindDOTweenComponents(GameObject go)
        {
            return go.GetComponents<DOTweenAnimation>();
        }

        /// <summary>
        /// The Sequence wrappers return the Sequence that DOTween returns, so calls can be chained.
        /// Append adds t at the end, Join runs it alongside the most recently appended tween, and
        /// Prepend puts it at the start and shifts the rest later.
        /// </summary>
        public static Sequence SequenceAppend(Sequence s, Tween t)
        {
            return s.Append(t);
        }

        public static Sequence SequenceAppendCallback(Sequence s, TweenCallback callback)
        {
            return s.AppendCallback(callback);
        }

        /// <summary>
        /// Adds interval seconds of empty time at the end of the sequence.
        /// </summary>
        public static Sequence SequenceAppendInterval(Sequence s, float interval)
        {
            return s.AppendInterval(interval);
        }

        /// <summary>
        /// atPosition is a time in seconds from the start of the sequence, not an index, and
        /// inserting does not move the other tweens.
        /// </summary>
        public static Sequence SequenceInsert(Sequence s, float atPosition, Tween t)
        {
            return s.Insert(atPosition, t);
        }

        public static Sequence SequenceInsertCallback(Sequence s, float atPosition, TweenCallback callback)
        {
            return s.InsertCallback(atPosition, callback);
        }

        public static Sequence SequenceJoin(Sequence s, Tween t)
        {
            return s.Join(t);
        }

        public static Sequence SequencePrepend(Sequence s, Tween t)
        {
            return s.Prepend(t);
        }

        public static Sequence SequencePrependCallback(Sequence s, TweenCallback callback)
        {
            return s.PrependCallback(callback);
        }

        public static Sequence SequencePrependInterval(Sequence s, float interval)
        {
            return s.PrependInterval(interval);
        }

        /// <summary>
        /// With bAuto false the sequence is kept after it completes so it can be replayed, and it
        /// stays alive until it is killed, for example with KillSequence.
        /// </summary>
        public static void SetSequenceAutoKill(Sequence s, bool bAuto)
        {
            s.SetAutoKill(bAuto);
        }

        public static void KillSequence(Sequence s)
        {
            s.Kill();
        }

        public static void Play(Tween t)
        {
            t.Play();
        }

        public static void Pause(Tween t)
        {
            t.Pause();
        }

        /// <summary>
        /// The form without a flag uses DOTween's default, which turns auto-kill on.
        /// </summary>
        public static void SetAutoKill(Tweener t)
        {
            t.SetAutoKill();
        }
        public static void SetAutoKill(Tweener t, bool autoKillOnCompletion)
        {
            t.SetAutoKill(autoKillOnCompletion);
        }
        /// <summary>
        /// delay is in seconds and is waited before the tween starts.
        /// </summary>
        public static void SetDelay(Tweener t, float delay)
        {
            t.SetDelay(delay);
        }
        public static void SetEase(Tweener t, EaseFunction customEase)
        {
            t.SetEase(customEase);
        }
        public static void SetEase(Tweener t, AnimationCurve animCurve)
        {
            t.SetEase(animCurve);
        }
        /// <summary>
        /// Uses the same string lookup, so an unknown name gives Linear, and amplitude and period
        /// then have no visible effect.
        /// </summary>
        public static void SetEase(Tweener t, string ease, float amplitude, float period)
        {
            t.SetEase(GetEaseByStr(ease), amplitude, period);
        }
        /// <summary>
        /// overshoot goes to DOTween's overshoot-or-amplitude argument for the ease found by name.
        /// </summary>
        public static void SetEase(Tweener t, string ease, float overshoot)
        {
            t.SetEase(GetEaseByStr(ease), overshoot);
        }
        public static void SetEase(Tweener t, string ease)
        {
            t.SetEase(GetEaseByStr(ease));
        }
        /// <summary>
        /// Three SetId overloads let an object, string or int id each reach DOTween's matching
        /// overload.
        /// </summary>
        public static void SetId(Tweener t, object objectId)
        {
            t.SetId(objectId);
        }
        public static void SetId(Tweener t, string stringId)
        {
            t.SetId(stringId);
        }
        public static void SetId(Tweener t, int intId)
        {
            t.SetId(intId);
        }
        /// <summary>
        /// A loops value of -1 repeats forever.
        /// </summary>
        public static void SetLoops(Tweener t, int loops)
        {
            t.SetLoops(loops);
        }
        public static void SetLoops(Tweener t, int loops, LoopType loopType)
        {
            t.SetLoops(loops, loopType);
        }
        public static void SetRecyclable(Tweener t, bool recyclable)
        {
            t.SetRecyclable(recyclable);
        }
        /// <summary>
        /// The form without a flag uses DOTween's default, which makes the tween recyclable.
        /// </summary>
        public static void SetRecyclable(Tweener t)
        {
            t.SetRecyclable();
        }
        public static void SetRelative(Tweener t, bool isRelative)
        {
            t.SetRelative(isRelative);
        }
        /// <summary>
        /// The form without a flag uses DOTween's default, which makes the end value relative to
        /// the start.
        /// </summary>
        public static void SetRelative(Tweener t)
        {
            t.SetRelative();
        }
        /// <summary>
        /// The form without a flag turns speed-based mode on, so the duration is read as units per
        /// second.
        /// </summary>
        public static void SetSpeedBased(Tweener t)
        {
            t.SetSpeedBased();
        }
        public static void SetSpeedBased(Tweener t, bool isSpeedBased)
        {
            t.SetSpeedBased(isSpeedBased);
        }
        public static void SetTarget(Tweener t, object target)
        {
            t.SetTarget(target);
        }
        /// <summary>
        /// isIndependentUpdate true makes the tween ignore Time.timeScale.
        /// </summary>
        public static void SetUpdate(Tweener t, UpdateType updateType, bool isIndependentUpdate)
        {
            t.SetUpdate(updateType, isIndependentUpdate);
        }
        public static void SetUpdate(Tweener t, bool isIndependentUpdate)
        {
            t.SetUpdate(isIndependentUpdate);
        }
        public static void SetUpdate(Tweener t, UpdateType updateType)
        {
            t.SetUpdate(updateType);
        }

    }
}
