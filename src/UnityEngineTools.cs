/*
 * Static wrappers exposed to Lua through SLua's CustomLuaClass attribute. They cover application
 * control, logging, iOS payment order calls, object creation and destruction, and measuring the
 * pixel width of a string in a Text control's font.
 */
using effect;

using UnityEngine;

using UnityEngine.UI;

using System;
using object_c;
using SLua;

[CustomLuaClass]
public class UnityEngineTools
{
    public static string bindString = "";

    public static void Quit(string str)
    {
        UnityEngine.Application.Quit();
    }

    public static void OpenURL(string url)
    {
        UnityEngine.Application.OpenURL(url);
    }

    public static int platform(string url)
    {
        // Casts the RuntimePlatform enum to its integer value, so Lua receives a plain number.
        return (int)UnityEngine.Application.platform;
    }

    public static void Log(string info)
    {
        UnityEngine.Debug.Log(info);
    }

    public static void LogWarning(string info)
    {
        UnityEngine.Debug.LogWarning(info);
    }

    public static void LogError(string info)
    {
        UnityEngine.Debug.LogError(info);
    }

    /*文本控件的宽度测试方法*/
    public static float GetStrFontlenByText(Text uiText, string str)
    {
        CharacterInfo ch;
        // Characters must be put into the font texture at this size and style first, or
        // GetCharacterInfo may not find them.
        uiText.font.RequestCharactersInTexture(str, uiText.fontSize, uiText.fontStyle);

        float alllen = 0;
        for (var i = 0; i < str.Length; i++)
        {
            uiText.font.GetCharacterInfo(str[i], out ch, uiText.fontSize, uiText.fontStyle);

            // The width is the sum of each glyph's advance, e.g. advances 10, 12 and 8 give 30.
            alllen += ch.advance;
        }

        return alllen;
    }

    public static void IOSPay_GetLostOrder()
    {
        ObjectCCallback.IOSPay_GetLostOrder();
    }

    public static void IOSPay_DelOrderNum(string order)
    {
        ObjectCCallback.IOSPay_DelOrderNum(order);
    }

    public static GameObject Instantiate(GameObject go)
    {
        return UnityEngine.GameObject.Instantiate(go);
    }

    public static void Destroy(GameObject target)
    {
        // Destroy is deferred to the end of the current frame, unlike DestroyImmediate below.
        UnityEngine.GameObject.Destroy(target);
    }

    public static void DestroyMono(UnityEngine.Object target)
    {

        // Takes any UnityEngine.Object, so a component can be removed without destroying its
        // GameObject.
        UnityEngine.GameObject.Destroy(target);

    }

    public static void DestroyImmediate(UnityEngine.GameObject target)
    {
        UnityEngine.GameObject.DestroyImmediate(target);
    }
}
