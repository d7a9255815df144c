/*
 * Turns pointer and submit events on a UI object into calls on delegates that all receive the
 * object plus the iParam and sParam stored on the listener. Get attaches the listener and Bind
 * stores one callback under a string name. Pressing runs the feedback chosen by actionType and
 * releasing runs a grow-and-settle animation; both scale coroutines share the scale_coroutine
 * handle. A long press is timed in Update between down and up. A release close to the press point
 * schedules a fallback click for the end of the frame, which is skipped if OnPointerClick already
 * ran, as tracked by bRunClickFunc.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using SLua;
using DG.Tweening;
#region UI物体事件监听
[CustomLuaClass]
public class ButtonEventListener : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler, ISubmitHandler
{
    public enum ButtonTransition
    {
        None,
        HighLightTint,
        ScaleTint,
        Both,
    }
    public delegate void VoidDelegate(GameObject go, int iParam, string sParam);
    public VoidDelegate onClick;           // 单击回调
    public VoidDelegate onDoubleClick;     // 双击回调
    public VoidDelegate onPress;           // 按下抬起必须是同一个目标
    public VoidDelegate onUp;              // 按下抬起可以是不同目标
    public VoidDelegate onSubmit;
    public VoidDelegate onLongPressed;     // 长按回调
    /// <summary>
    /// Time.realtimeSinceStartup of the previous click, used for the 0.3 second double-click
    /// window; cleared to 0 after a double click so a third quick tap counts as a new single click.
    /// </summary>
    private float lastRealTime = 0.0f;
    private float longLastTime = 0.0f;
    /// <summary>
    /// Hold threshold in seconds: a release at or after it fires onLongPressed, an earlier one
    /// falls back to onPress.
    /// </summary>
    private float longPresseTime = 0.5f;
    private bool longPresState = false;
    private bool longBegin = false;
    private bool bPressed = false;
    public int iParam = 0;                 // 整形参数
    public string sParam = "";             // 字符串参数
    public Vector2 clickPosition = Vector2.zero;
    public bool bGetPos = false;

    /// <summary>
    /// Cleared on pointer down and set in OnPointerClick; needClick reads it so a release does not
    /// produce a second click when the event system has already delivered one.
    /// </summary>
    bool bRunClickFunc = false;
    Vector3 originalScale = new Vector3(1, 1, 1);
    public ButtonTransition actionType = ButtonTransition.Both;
    public float scaleDelta = 0.85f;
    public float scaleDeltaTime = 0.06f;
    public float hightLightValue = 1.3f;
    Coroutine scale_coroutine;
    void Start()
    {
        originalScale = transform.localScale;
    }
    /// <summary>
    /// Always returns a listener, adding one if absent; any Button on the object is removed with
    /// Destroy, which takes effect at the end of the frame rather than immediately.
    /// </summary>
    public static ButtonEventListener Get(GameObject go)
    {
        ButtonEventListener listener = go.GetComponent<ButtonEventListener>();
        if (go.GetComponent<Button>() != null)
        {
            Destroy(go.GetComponent<Button>());
        }
        if (null == listener)
        {
            listener = go.AddComponent<ButtonEventListener>();
        }
        return listener;
    }
    /// <summary>
    /// Clears three of the callbacks and removes the component at once with DestroyImmediate; an
    /// object without a listener is left alone.
    /// </summary>
    public static void Remove(GameObject go)
    {
        ButtonEventListener listener = go.GetComponent<ButtonEventListener>();
        if (listener == null) return;
        listener.onClick = null;
        listener.onPress = null;
        listener.onLongPressed = null;
		DestroyImmediate(listener);
		listener = null;
    }
    /// <summary>
    /// sType must be "onClick", "onDoubleClick", "onPress", "onUp" or "longPress"; any other string
    /// binds nothing, yet iParam and sParam are still overwritten, and since every callback on the
    /// listener shares them a later Bind changes what earlier bindings receive.
    /// </summary>
    public static void Bind(GameObject go, string sType, VoidDelegate func, int iParam, string sParam)
    {
        ButtonEventListener listener = Get(go);
        if (listener == null)
        {
            Debug.LogError(go.name + " 上还有Button");
            return;
        }
        switch (sType)
        {
            case "onClick":
                listener.onClick = func;
                break;
            case "onDoubleClick":
                listener.onDoubleClick = func;
                break;
            case "onPress":
                listener.onPress = func;
                break;
            case "onUp":
                listener.onUp = func;
                break;
            case "longPress":
                listener.onLongPressed = func;
                break;
        }
        listener.iParam = iParam;
        listener.sParam = sParam;
    }
    /// <summary>
    /// Acts only on the left button. Taps at 1.00 s and 1.20 s with both callbacks bound: the first
    /// fires onClick and records 1.00, the second is within 0.3 s so it fires onDoubleClick; with
    /// only onDoubleClick bound the first tap fires nothing but is still timed.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        bRunClickFunc = true;
        if (bGetPos)
        {
            clickPosition = eventData.position;
        }
        if (onDoubleClick != null && eventData.button == PointerEventData.InputButton.Left && (Time.realtimeSinceStartup - lastRealTime) <= 0.3f)
        {
            lastRealTime = 0.0f;
            onDoubleClick(gameObject, iParam, sParam);
            return;
        }
        else if (onClick != null && eventData.button == PointerEventData.InputButton.Left)
        {
            if (gameObject.tag != "noClickSound")
                UtilTools.PlaySoundEffect("Sounds/audio/normal_button");
            onClick(gameObject, iParam, sParam);
        }
        lastRealTime = Time.realtimeSinceStartup;
    }
    /// <summary>
    /// Starts the press feedback for any button. When onLongPressed is bound, a left press only
    /// starts the hold timer and onPress waits for release; otherwise onPress fires right away.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        bRunClickFunc = false;
        bPressed = true;
        DoPressAction();

        if (onLongPressed != null)
        {

            if (onLongPressed != null && eventData.button == PointerEventData.InputButton.Left && !longBegin)
            {
                longBegin = true;
                longLastTime = 0.0f;
            }
        }
        else if (onPress != null && eventData.button == PointerEventData.InputButton.Left)
        {
            onPress(gameObject, iParam, sParam);
        }
    }
    /// <summary>
    /// onUp fires on any left release, wherever the pointer now is. If a hold was timed, a 0.62 s
    /// hold fires onLongPressed and a 0.3 s hold fires onPress.
    /// </summary>
    public void OnPointerUp(PointerEventData eventData)
    {
        DoUpAction();
        if (onUp != null && eventData.button == PointerEventData.InputButton.Left)
        {
            onUp(gameObject, iParam, sParam);
        }
        if (onLongPressed != null && eventData.button == PointerEventData.InputButton.Left && longBegin)
        {
            longBegin = false;
            if (longLastTime >= longPresseTime)
            {
                onLongPressed(gameObject, iParam, sParam);
            }
            else if (onPress != null)
            {
                onPress(gameObject, iParam, sParam);
            }
        }
        // The fallback click is scheduled only when onClick is bound, the transition includes
        // scaling, and the pointer moved at most 10 screen pixels from where it went down.
        if (onClick != null)
        {
            if (actionType == ButtonTransition.Both || actionType == ButtonTransition.ScaleTint)
            {
                if (Vector2.Distance(eventData.pressPosition, eventData.position) <= 10)
                {
                    StartCoroutine(needClick(eventData));
                }
            } 
        }
    }

    /// <summary>
    /// Waits for the end of the frame so that a click the event system delivers in the same frame
    /// sets bRunClickFunc first and this call is skipped; it also skips when the object is gone.
    /// </summary>
    IEnumerator needClick(PointerEventData eventData)
    {
        yield return new WaitForEndOfFrame();
        if (gameObject != null && !bRunClickFunc)
        {
            this.OnPointerClick(eventData);
        }
    }
    public void OnSubmit(BaseEventData eventData)
    {
        if (onSubmit != null)
        {
            onSubmit(gameObject, iParam, sParam);
        }
    }
    public void TriggerButton()
    {
        if (onClick != null) onClick(gameObject, iParam, sParam);
    }
    /// <summary>
    /// ip always replaces iParam for this call; sp replaces sParam only when it is not null or
    /// empty. Neither stored value changes.
    /// </summary>
    public void TriggerButton(int ip, string sp)
    {
        string str = string.IsNullOrEmpty(sp) ? sParam : sp;
        if (onClick != null) onClick(gameObject, ip, str);
    }

    private void DoPressAction()
    {
        switch (actionType)
        {
            case ButtonTransition.None:
                break;
            case ButtonTransition.HighLightTint:
                HighLightMono.Set(gameObject, this.hightLightValue);
                break;
            case ButtonTransition.ScaleTint:
                // Scale snaps to originalScale first, so a press always shrinks from full size,
                // e.g. 1 to 0.85 over 0.06 s.
                Scale(originalScale, originalScale * scaleDelta, scaleDeltaTime);
                break;
            case ButtonTransition.Both:
                HighLightMono.Set(gameObject, this.hightLightValue);
                Scale(originalScale, originalScale * scaleDelta, scaleDeltaTime);
                break;
        }
    }
    private void DoUpAction()
    {
        // The press scale and this release scale share scale_coroutine, so only one of them runs.
        if (scale_coroutine != null) StopCoroutine(scale_coroutine);
        switch (actionType)
        {
            case ButtonTransition.None:
                break;
            case ButtonTransition.HighLightTint:
                HighLightMono.Reverse(gameObject);
                break;
            case ButtonTransition.ScaleTint:
                scale_coroutine = StartCoroutine(this.ScaleAnimation(scaleDeltaTime, scaleDeltaTime));
                break;
            case ButtonTransition.Both:

                scale_coroutine = StartCoroutine(this.ScaleAnimation(scaleDeltaTime, scaleDeltaTime));
                HighLightMono.Reverse(gameObject);
                break;
        }
    }


    void Update()
    {
        if (onLongPressed != null && longBegin)
        {
            longLastTime += Time.deltaTime;
        }
    }

    void Scale(Vector3 start_scale, Vector3 to_scale, float time)
    {
        if (scale_coroutine != null) StopCoroutine(scale_coroutine);
        transform.localScale = start_scale;
        scale_coroutine = StartCoroutine(ScaleTo(to_scale, time));
    }

    /// <summary>
    /// Lerps from the current scale each frame with a growing fraction, so the approach is faster
    /// than linear; on the frame the timer passes time the fraction exceeds 1, Lerp clamps it, and
    /// the scale lands exactly on to_scale.
    /// </summary>
    IEnumerator ScaleTo(Vector3 to_scale, float time)
    {
        float timer = 0;
        while (timer <= time)
        {
            timer += Time.deltaTime;
            float p = timer / time;
            Vector3 vector = Vector3.Lerp(this.transform.localScale, to_scale, p);
            this.transform.localScale = vector;
            yield return null;
        }
    }
    /// <summary>
    /// Three steps, each landing on its target as in ScaleTo: up to 1.15 times originalScale, down
    /// to the midpoint of pressed and original size (0.925 for scaleDelta 0.85), then back to
    /// originalScale.
    /// </summary>
    IEnumerator ScaleAnimation(float scaleDeltaTimeAB, float scaleDeltaTimeBC)
    {
        Vector3 to_scale = originalScale * 1.15f;
        float timer = 0;

        while (timer <= scaleDeltaTimeAB)
        {
            timer += Time.deltaTime;
            float p = timer / scaleDeltaTimeAB;
            Vector3 vector = Vector3.Lerp(this.transform.localScale, to_scale, p);
            this.transform.localScale = vector;
            yield return null;
        }

        to_scale = originalScale * (scaleDelta + 1f) / 2f;
        timer = 0;
        while (timer <= scaleDeltaTimeBC)
        {
            timer += Time.deltaTime;
            float p = timer / scaleDeltaTimeBC;
            Vector3 vector = Vector3.Lerp(this.transform.localScale, to_scale, p);
            this.transform.localScale = vector;
            yield return null;
        }

        to_scale = originalScale;
        timer = 0;
        while (timer <= scaleDeltaTimeBC)
        {
            timer += Time.deltaTime;
            float p = timer / scaleDeltaTimeBC;
            Vector3 vector = Vector3.Lerp(this.transform.localScale, to_scale, p);
            this.transform.localScale = vector;
            yield return null;
        }
    }
}
#endregion
