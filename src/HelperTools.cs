/*
 * Static UI helpers exposed to Lua. Some measure a string's pixel width by summing font glyph
 * advances, and one counts complete <color=...>...</color> pairs in rich text. Others read, add to
 * or set a Canvas sortingOrder. The rest run DOTween moves and fades, recolor text and outline
 * components, drive legacy Animation playback, toggle QuickOutline components and read an
 * Animator's progress. The class holds no state, and each method does its work only through the
 * objects passed in.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using DG.Tweening;

[SLua.CustomLuaClass]
public class HelperTools
{
    /// <summary>
    /// 获取字符串的字符个数
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static int GetStrFontlen(string str)
    {
        int countlen = 0;
        // An empty string returns 0 before any font is created; a null string throws here.
        if (str.Length <= 0)
        {
            return countlen;
        }

        // A new OS font at size 18 is created on every call and destroyed after it, and widths
        // are its advances in pixels. Characters must be requested into the texture first, or
        // GetCharacterInfo has nothing to measure.
        Font font = Font.CreateDynamicFontFromOSFont("FZY4JW", 18);
        font.RequestCharactersInTexture(str);
        // Each glyph's advance is whole pixels, so the sum is an integer width.
        for (int i = 0; i < str.Length; i++)
        {
            CharacterInfo info;

            font.GetCharacterInfo(str[i], out info);

            countlen += info.advance;
        }
        UnityEngine.Object.Destroy(font);
        return countlen;
    }

    /// <summary>
    /// 计算颜色字符
    /// </summary>
    /// <param name="_str">传入的字符串</param>
    /// <returns></returns>
    public static int RemoveStringRich(string _str)
    {
        // The scan starts at the beginning of the string and the count starts at zero.
        // StringRichCount raises the count and recurses after each matched pair.
        int index = 0;
        int m_count = 0;
        StringRichCount(ref index, _str, ref m_count);
        return m_count;
    }

    /// <summary>
    /// Scans _str from index for the first "&lt;color=" opener. It takes the first '&gt;' after it
    /// and then the first "&lt;/color&gt;". On a match it adds one to m_count, moves index past the
    /// closing tag and recurses on the rest. index and m_count are passed by ref, so the caller
    /// sees the final count.
    /// </summary>
    public static void StringRichCount(ref int index, string _str, ref int m_count)
    {
        string valueAndRest = "";
        string textAndRest = "";
        if (index >= _str.Length)
        {
            return;
        }

        string rest = _str.Substring(index, _str.Length - index);
        for (int i = 0; i < rest.Length; i++)
        {
            // The checked length never changes inside the loop, so any remainder under 20
            // characters ends the count. "<color=red>a</color>" is exactly 20 and is still
            // counted.
            if (rest.Length < 20)
            {
                return;
            }

            // The check i + 7 <= rest.Length keeps Substring(i, 7) in range near the end.
            if (rest[i] == '<' && i + 7 <= rest.Length)
            {
                string prefix = rest.Substring(i, 7);
                valueAndRest = rest.Substring(i + 7, rest.Length - i - 7);
                if (prefix.Equals("<color="))
                {
                    for (int j = 0; j < valueAndRest.Length; j++)
                    {
                        if (valueAndRest.Length < 9)
                        {
                            return;
                        }

                        if (valueAndRest[j] == '>' && valueAndRest.Length > 8)
                        {
                            textAndRest = valueAndRest.Substring(j + 1, valueAndRest.Length - j - 1);
                            for (int k = 0; k < textAndRest.Length; k++)
                            {
                                // Once fewer than 8 characters remain, no closing tag can fit, and
                                // the return ends the whole count, not just this opener. An opener
                                // with no later "</color>" therefore stops counting.
                                if (textAndRest.Length - k < 8)
                                {
                                    return;
                                }
                                if (textAndRest[k] == '<' && textAndRest.Substring(k, 8).Equals("</color>"))
                                {
                                    m_count++;
                                    // Skips past the counted pair: the 7 characters of
                                    // "<color=", the value and its '>' (j + 1), the text (k) and
                                    // "</color>" (8). For "<color=#ff0000>hi</color>" this gives
                                    // 0+2+8+0+7+8 = 25, the full length.
                                    index = index + k + 8 + i + 7 + j + 1;
                                    StringRichCount(ref index, _str, ref m_count);
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                continue;
            }
        }
    }

    /// <summary>
    /// 文本距离测量
    /// </summary>
    /// <param name="uiText"></param>
    /// <param name="str"></param>
    /// <returns></returns>
    public static float GetStrFontlenByText(Text uiText, string str)
    {
        // Uses the Text's own font, size and style, so the width matches what that Text would
        // draw. The characters are requested first so GetCharacterInfo can read their glyphs.
        uiText.font.RequestCharactersInTexture(str, uiText.fontSize, uiText.fontStyle);
        CharacterInfo info;

        float countLen = 0.0f;

        for (int i = 0; i < str.Length; i++)
        {
            uiText.font.GetCharacterInfo(str[i], out info, uiText.fontSize, uiText.fontStyle);

            countLen += info.advance;
        }
        return countLen;
    }

    /// <summary>
    /// 修改图层Canvas的范围差--相对
    /// </summary>
    /// <param name="gameobject">UI对象</param>
    /// <param name="order">图层范围</param>
    public static void SetCanvas(GameObject gameobject, int order)
    {
        if (gameobject != null)
        {
            Canvas canvas = gameobject.GetComponent<Canvas>();
            if (canvas != null)
            {
                // Relative change: an order of 5 on a Canvas at 10 gives 15. A null object or one
                // without a Canvas is left alone.
                canvas.sortingOrder += order;
            }
        }
    }

    /// <summary>
    /// RectTransform移动到目标位置
    /// </summary>
    /// <param name="m_rectTransform">UI对象</param>
    /// <param name="to">目标位置</param>
    public static void DoMoveByRectTransform(RectTransform m_rectTransform, Vector2 to)
    {
        // Tweens anchoredPosition from its value when the tween starts to the target over a fixed
        // 0.5 seconds. It reads and writes the RectTransform through the two lambdas each tween
        // update.
        DOTween.To(() => { return m_rectTransform.anchoredPosition; },
            x => m_rectTransform.anchoredPosition = x,
            to, 0.5f);
    }


    /// <summary>
    /// 修改图层Canvas的范围差--绝对
    /// </summary>
    /// <param name="gameobject">UI对象</param>
    /// <param name="order">图层范围</param>
    public static void SetCanvasByValue(GameObject gameobject, int order)
    {
        if (gameobject != null)
        {
            Canvas canvas = gameobject.GetComponent<Canvas>();
            if (canvas != null)
            {
                canvas.sortingOrder = order;
            }
        }
    }

    /// <summary>
    /// 获得图层大小
    /// </summary>
    /// <param name="gameobject"></param>
    /// <param name="order"></param>
    /// <returns></returns>
    public static int GetCanvasSort(GameObject gameobject, int order)
    {
        if (gameobject != null)
        {
            Canvas canvas = gameobject.GetComponent<Canvas>();
            if (canvas != null)
            {
                // Reports the sum without changing the Canvas. A null object or a missing Canvas
                // returns 0, the same value a real sum of zero gives.
                return canvas.sortingOrder + order;
            }
            return 0;
        }
        return 0;
    }

    /// <summary>
    /// 文本淡入
    /// </summary>
    /// <param name="gameObject"></param>
    public static Tweener DoFacade(GameObject gameObject)
    {
        Graphic graphic = gameObject.GetComponent<Graphic>();
        if (graphic != null)
        {
            // Fades alpha toward 1 over one second and loops forever with Yoyo, so it pulses
            // between the starting alpha and 1. If alpha is already 1 nothing visibly changes. The
            // returned Tweener is what a caller can kill; null means there was no Graphic.
            return graphic.DOFade(1f, 1f).SetLoops(-1, LoopType.Yoyo);
        }

        return null;
    }

    /// <summary>
    /// 设置颜色
    /// </summary>
    /// <param name="gameObject"></param>
    /// <param name="Maincolor"></param>
    /// <param name="OutLineColor"></param>
    public static void SetTextColor(GameObject gameObject, Color Maincolor, Color OutLineColor)
    {

        // Each of these components is updated only if the object has it. Missing ones are skipped,
        // so any mix of text and outline components works.
        Text text = gameObject.GetComponent<Text>();
        if (text != null)
        {
            text.color = Maincolor;
        }

        Outline uiOutline = gameObject.GetComponent<Outline>();
        if (uiOutline != null)
        {
            uiOutline.effectColor = OutLineColor;
        }

        Outline8 outline = gameObject.GetComponent<Outline8>();
        if (outline != null)
        {
            outline.effectColor = OutLineColor;
        }

        OutLineEx outlineex = gameObject.GetComponent<OutLineEx>();
        if (outlineex != null)
        {
            outlineex.OutlineColor = OutLineColor;
        }

    }

    /// <summary>
    /// 播放动画并设置loop
    /// </summary>
    /// <param name="ani">组件</param>
    /// <param name="clipName">动画名</param>
    public static void PlayAnimationLoop(Animation ani, string clipName)
    {
        if (ani != null)
        {
            // With no clips there is nothing to play, so the wrap mode is left untouched.
            if (ani.GetClipCount() == 0)
            {
                return;
            }
            if (ani.wrapMode != WrapMode.Loop)
            {
                ani.wrapMode = WrapMode.Loop;
            }
            // A null or empty name plays the component's default clip. The component is enabled in
            // both branches so Play can run.
            if (clipName != null && !string.IsNullOrEmpty(clipName))
            {
                ani.enabled = true;
                ani.Play(clipName);
            }
            else
            {
                ani.enabled = true;
                ani.Play();
            }
        }
    }

    /// <summary>
    /// 播放动画，但只播放第一帧画面
    /// </summary>
    /// <param name="ani"></param>
    /// <param name="animName"></param>
    public static void StopAnimationAtFirstFrame(Animation ani, string animName)
    {
        if (ani != null)
        {
            // animName must name a clip on ani. The order matters: Play activates the state, and
            // time 0 with Sample applies the first frame's pose at once. Disabling the state then
            // stops it from advancing, so the object holds that pose.
            AnimationState state = ani[animName];
            ani.Play(animName);
            state.time = 0;
            ani.Sample();
            state.enabled = false;
        }
    }


    public static void SetQuickOutline(GameObject go, bool isShow, float width)
    {
        // Covers the object and its children; the width is written even when hiding.
        QuickOutline[] qcArray = go.GetComponentsInChildren<QuickOutline>();
        for (int i = 0; i < qcArray.Length; i++)
        {
            qcArray[i].enabled = isShow;
            qcArray[i].OutlineWidth = width;
        }
    }

    public static float AnimatorPlayPercent(Animator anim, int layerIndex = 0)
    {
        // normalizedTime is not clamped. Its whole part counts completed loops and its fraction is
        // progress in the current one, so 1.25 means a quarter through the second loop.
        return anim.GetCurrentAnimatorStateInfo(layerIndex).normalizedTime;
    }
}
