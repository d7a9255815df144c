/*
 * Moves its object between two local positions with DOTween and relays tween events to delegates
 * supplied from outside. PlayForward and PlayDefinedCurve both snap to from, wait delay seconds
 * inside a Sequence and then move to to; the first moves linearly and the second follows curve.
 * DoMoveWithReturnValue instead tweens any given Transform in world space and returns the Tweener
 * so the caller can control it. Only that path wires onKilled.
 */
using UnityEngine;
using DG.Tweening;


public class ITweenPosition : MonoBehaviour
{
    //LUA回调函数代理
    public delegate void onLuaFuncDelegate();
    public delegate void onLuaFuncDelegateWithParam(GameObject go);

    #region 插件的参数
    public AnimationCurve curve;            //曲线样板

    public Vector3 from = Vector3.zero;        //移动初始值
    public Vector3 to = Vector3.zero;        //移动目标值

    public float duration = 1;              //动画的持续时间
    public float delay = 0;                 //延迟开始动画的时间

    #endregion

    public static GameObject current;     //动画开始时必须变成当前对象（这条信息可能需要在Lua中知道）
    [HideInInspector]
    public onLuaFuncDelegateWithParam onUpdateCallback = null;     //供Lua注入的回调函数
    [HideInInspector]
    public onLuaFuncDelegateWithParam onFinished = null;     //供Lua注入的回调函数
    [HideInInspector]
    public onLuaFuncDelegateWithParam onKilled = null;     //供Lua注入的回调函数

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

    public void SetOnComplete(onLuaFuncDelegateWithParam del)
    {
        onFinished = del;
    }

    public void SetOnKill(onLuaFuncDelegateWithParam del)
    {
        onKilled = del;
    }


    void Awake()
    {
        current = gameObject;

        m_beginPos = transform.localPosition;
        m_beginRot = transform.localEulerAngles;
        m_beginScale = transform.localScale;
    }


    /// <summary>
    /// Resets the target's transform to it's original state
    /// </summary>
    public void ResetToBeginning()
    {
        // Restores the values captured in Awake but does not stop a running tween, which keeps
        // writing the position.
        transform.localPosition = m_beginPos;
        transform.localEulerAngles = m_beginRot;
        transform.localScale = m_beginScale;
    }

    public Tweener DoMoveWithReturnValue(Transform target, Vector3 endValue, float duration, int type)
    {
        // type is cast straight to the Ease enum, so the caller passes the enum's integer value;
        // snapping is off.
        var tween = target.DOMove(endValue, duration, false).SetEase((Ease)type);
        tween.onUpdate = OnLuaSetUpdate;
        tween.onComplete = OnAnimationEnd;
        tween.onKill = OnKill;
        return tween;
    }

    public void PlayForward()
    {
        // The jump to from happens immediately, before the delay interval runs, so the object
        // waits at from.
        transform.localPosition = from;
        
        var rect = GetComponent<RectTransform>();

        Tween tween;
        if (rect == null)
        {
            tween = transform.DOLocalMove(to , duration, false);     
        }
        else
        {
            tween = rect.DOLocalMove(to, duration, false);       
        }

        Sequence sequence = DOTween.Sequence();

        sequence.AppendInterval(delay);
        sequence.Append(tween.SetEase(Ease.Linear));        // Define the transition type

        // Callbacks sit on the sequence rather than the inner tween, and no kill callback is set,
        // so onKilled never fires from this path.
        sequence.onUpdate = OnLuaSetUpdate;
        sequence.onComplete = OnAnimationEnd;
        sequence.Play();
    }

    public void PlayDefinedCurve()
    {
        transform.localPosition = from;
        
        Sequence sequence = DOTween.Sequence();
        sequence.AppendInterval(delay);
        
        var rect = GetComponent<RectTransform>();

        Tween tween;
        if (rect == null)
        {
            tween = transform.DOLocalMove(to, duration, false);
        }
        else
        {
            tween = rect.DOLocalMove(to, duration, false);
        }
       

        // The AnimationCurve supplies the easing, evaluated over the move's progress; otherwise
        // this matches PlayForward.
        sequence.Append(tween.SetEase(curve));  // Define our custom curve

        sequence.onUpdate = OnLuaSetUpdate;
        sequence.onComplete = OnAnimationEnd;
        sequence.Play();
    }


    void OnKill()
    {
        if (onKilled != null)
        {
            onKilled(gameObject);
        }

    }
    void OnAnimationEnd()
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

}
