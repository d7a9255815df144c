/*
 * Fades the alpha of every Image and Text under this object with DOTween, one tween per component,
 * and combines their callbacks so the externally set delegates get a single update or finish
 * notification. PlayForward snapshots the children, snaps them to from and tweens them to to.
 * ResetToBeginning restores the transform captured in Awake and sets the last snapshot back to
 * full opacity. The Hashtable overload hands the object to iTween.FadeTo and touches neither the
 * counters nor the delegates.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;

//之前的ITween透明度插件有问题，只会作用在自身的图片，会漏掉子图片。改成我们新包的DoTween插件
public class ITweenAlpha : MonoBehaviour
{
    //LUA回调函数代理
    public delegate void onLuaFuncDelegate();
    public delegate void onLuaFuncDelegateWithParam(GameObject go);

    /// <summary>
    /// Reassigned in each instance's Awake, so with several instances it holds whichever awoke
    /// last.
    /// </summary>
    public static GameObject current;     //动画开始时必须变成当前对象（这条信息可能需要在Lua中知道）
    public float delay = 0;                 //延迟开始动画的时间
    [HideInInspector]
    public onLuaFuncDelegateWithParam onUpdateCallback = null;     //供Lua注入的回调函数
    [HideInInspector]
    public onLuaFuncDelegateWithParam onFinished = null;     //供Lua注入的回调函数

    #region 拍子的参数

    [Range(0, 1)]
    public float from = 1;          //透明初始值
    [Range(0, 1)]
    public float to = 1;              //透明目标值

    public float duration = 1;      //动画的持续时间

    private Vector3 m_beginPos = Vector3.zero;
    private Vector3 m_beginRot = Vector3.zero;
    private Vector3 m_beginScale = Vector3.one;

    private Image[] m_imgs;
    private Text[] m_txts;
    private List<UnityEngine.Object> m_lstObj;
    /// <summary>
    /// These count per-tween callbacks and are compared against m_lstObj.Count to detect when all
    /// tweens have reported.
    /// </summary>
    private int m_tmpUpdateCnt = 0;
    private int m_tmpFinishCnt = 0;

    /// <summary>
    /// 供Lua设置回调函数
    /// </summary>
    public void SetOnUpdate(onLuaFuncDelegateWithParam del)
    {
        onUpdateCallback = del;
    }

    #endregion

    void Awake()
    {
        current = gameObject;

        m_beginPos = transform.localPosition;
        m_beginRot = transform.localEulerAngles;
        m_beginScale = transform.localScale;

        m_lstObj = new List<UnityEngine.Object>();
    }


    /// <summary>
    /// Resets the target's transform to it's original state
    /// </summary>
    public void ResetToBeginning()
    {
        transform.localPosition = m_beginPos;
        transform.localEulerAngles = m_beginRot;
        transform.localScale = m_beginScale;
        // The arrays stay null until the first PlayForward, so before that only the transform is
        // reset.
        if (m_imgs != null && m_imgs.Length > 0)
        {
            for (int i = 0; i < m_imgs.Length; i++)
            {
                // A duration of 0 applies alpha 1 at once instead of animating.
                m_imgs[i].DOFade(1, 0);
            }
        }
        if (m_txts != null)
        {
            for (int i = 0; i < m_txts.Length; i++)
            {
                m_txts[i].DOFade(1, 0);
            }
        }
    }


    public void PlayForward()
    {
        // Components are collected at call time, and inactive children are excluded by default, so
        // children added or activated later are missed until the next call.
        m_imgs = gameObject.GetComponentsInChildren<Image>();
        m_txts = gameObject.GetComponentsInChildren<Text>();

        m_lstObj.Clear();
        m_lstObj.AddRange(m_imgs);
        m_lstObj.AddRange(m_txts);

        m_tmpFinishCnt = 0;
        m_tmpUpdateCnt = 0;

        for (int i = 0; i < m_lstObj.Count; i++)
        {
            // The list holds only Images and Texts, so anything that is not an Image is treated as
            // a Text.
            if (m_lstObj[i] as Image != null)
            {
                var obj = m_lstObj[i] as Image;
                obj.DOFade(from, 0);
                var tween = obj.DOFade(to, duration).SetEase(Ease.Linear).SetDelay(delay);
                tween.onUpdate = SingleUpdate;
                tween.onComplete = SingleFinish;
            }
            else
            {
                (m_lstObj[i] as Text).DOFade(from, 0);
                var tween = (m_lstObj[i] as Text).DOFade(to, duration).SetEase(Ease.Linear).SetDelay(delay);
                tween.onUpdate = SingleUpdate;
                tween.onComplete = SingleFinish;
            }
            
        }
    }

    public void SingleUpdate()
    {
        // With three children, the update delegate fires after every third per-tween update and
        // the counter restarts. With no children nothing is tweened, so neither delegate ever
        // fires.
        m_tmpUpdateCnt++;
        if (m_tmpUpdateCnt == m_lstObj.Count)
        {
            m_tmpUpdateCnt = 0;
            OnLuaSetUpdate();
        }
    }

    public void SingleFinish()
    {
        // This counter is reset only in PlayForward, so onFinished fires once per play, when the
        // last tween completes.
        m_tmpFinishCnt++;
        if (m_tmpFinishCnt == m_lstObj.Count)
        {
            OnAnimationEnd();
        }
    }


    public void PlayForward(Hashtable tb)
    {
        iTween.FadeTo(gameObject, tb);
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

}
