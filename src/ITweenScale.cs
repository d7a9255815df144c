/*
 * Scales its object between two vectors with DOTween, following the same pattern as
 * ITweenPosition. PlayForward and PlayDefinedCurve snap to from, wait delay inside a Sequence and
 * tween to to. DoScaleWithReturnValue tweens any Transform and returns the Tweener, relaying
 * update, complete and kill to the delegates. The Hashtable overload passes the object to
 * iTween.ScaleTo instead.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class ITweenScale : MonoBehaviour
{
    //LUA回调函数代理
    public delegate void onLuaFuncDelegate();
    public delegate void onLuaFuncDelegateWithParam(GameObject go);

    public static GameObject current;     //动画开始时必须变成当前对象（这条信息可能需要在Lua中知道）
    [HideInInspector]
    public onLuaFuncDelegateWithParam onUpdateCallback = null;     //供Lua注入的回调函数
    /// <summary>
    /// Only onUpdateCallback has a setter method in this class, so onFinished and onKilled are
    /// assigned directly as fields.
    /// </summary>
    [HideInInspector]
    public onLuaFuncDelegateWithParam onFinished = null;     //供Lua注入的回调函数
    [HideInInspector]
    public onLuaFuncDelegateWithParam onKilled = null;     //供Lua注入的回调函数

    #region 插件的参数

    public AnimationCurve curve;            //曲线样板

    public Vector3 from = Vector3.one;          //缩放初始值
    public Vector3 to = Vector3.one;          //缩放目标值

    public float duration = 1;              //动画的持续时间
    public float delay = 0;                 //延迟开始动画的时间
    #endregion

    private Vector3 m_beginPos = Vector3.zero;
    private Vector3 m_beginRot = Vector3.zero;
    private Vector3 m_beginScale = Vector3.one;

    /// <summary>
    /// 供Lua设置回调函数
    /// </summary>
    public void SetOnUpdate(onLuaFuncDelegateWithParam del)
    {
        onUpdateCallback = del;
    }

    void Awake()
    {
        current = gameObject;

        m_beginPos = transform.localPosition;
        m_beginRot = transform.localEulerAngles;
        m_beginScale = transform.localScale;
    }

    public Tweener DoScaleWithReturnValue(Transform target, Vector3 endValue, float duration, int type)
    {
        // DOScale tweens localScale; type is cast to the Ease enum from its integer value.
        var tween = target.DOScale(endValue, duration);
        tween.SetEase((Ease)type);
        tween.onUpdate = OnLuaSetUpdate;
        tween.onComplete = OnAnimationEnd;
        tween.onKill = OnKill;
        return tween;
    }

    /// <summary>
    /// Resets the target's transform to it's original state
    /// </summary>
    public void ResetToBeginning()
    {
        transform.localPosition = m_beginPos;
        transform.localEulerAngles = m_beginRot;
        transform.localScale = m_beginScale;
    }

    public void PlayForward()
    {
        // Scale snaps to from immediately, before the delay elapses.
        transform.localScale = from;

        Sequence sequence = DOTween.Sequence();
        sequence.AppendInterval(delay);
        // No ease is set here, so DOTween's default ease applies, unlike the linear move in
        // ITweenPosition.PlayForward.
        sequence.Append(transform.DOScale(to, duration));

        // Only update and complete are forwarded from these sequences, so onKilled is reached only
        // through DoScaleWithReturnValue.
        sequence.onUpdate = OnLuaSetUpdate;
        sequence.onComplete = OnAnimationEnd;
        sequence.Play();
    }

    public void PlayDefinedCurve()
    {
        transform.localScale = from;

        Sequence sequence = DOTween.Sequence();
        sequence.AppendInterval(delay);

        var tween = transform.DOScale(to, duration);
        sequence.Append(tween.SetEase(curve));

        sequence.onUpdate = OnLuaSetUpdate;
        sequence.onComplete = OnAnimationEnd;
        sequence.Play();
    }

    public void PlayForward(Hashtable tb)
    {
        iTween.ScaleTo(gameObject, tb);
    }
    private void OnAnimationEnd()
    {
        if (onFinished != null)
        {
            onFinished(gameObject);
        }

    }

    private void OnLuaSetUpdate()
    {

        if (onUpdateCallback != null)
        {
            onUpdateCallback(gameObject);
        }
    }

    private void OnKill()
    {
        if (onKilled != null)
        {
            onKilled(gameObject);
        }
    }
}
