/*
 * Exposes four static DOTween sprite tweening methods to Lua through SLua. Each wrapper reads a
 * SpriteRenderer, a target value or gradient, and a duration from Lua stack slots 1 to 3. It then
 * calls the matching DOTweenModuleSprite method and pushes a success flag followed by the returned
 * tween. reg opens the type table, adds the four wrappers, then builds the metatable, in that
 * order.
 */
using System;
using LuaInterface;
using SLua;
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using DG.Tweening.Plugins.Core.PathCore;
using DG.Tweening.Core.Enums;
using DG.Tweening.Plugins.Core;


public class Lua_DG_Tweening_DOTweenModuleSprite : LuaObject
{
    /// <summary>
    /// The attribute lets the native Lua runtime call this static method as a callback; the int
    /// returned is how many values the Lua caller receives.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int DOColor_s(IntPtr l)
    {
        try
        {
            UnityEngine.SpriteRenderer self;
            // Arguments are read by fixed stack position: slot 1 the renderer, slot 2 the end
            // color, slot 3 the duration.
            checkType<UnityEngine.SpriteRenderer>(l, 1, out self);
            Color endValue;
            checkType(l, 2, out endValue);
            System.Single duration;
            checkType(l, 3, out duration);
            var ret = DG.Tweening.DOTweenModuleSprite.DOColor(self, endValue, duration);
            // True is pushed before the tween, so Lua code gets the tween as its second return
            // value; the 2 below must match these two pushes.
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            // Any exception goes to error, and its return value replaces the success pair as this
            // callback's result count.
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int DOFade_s(IntPtr l)
    {
        try
        {
            UnityEngine.SpriteRenderer self;
            checkType<UnityEngine.SpriteRenderer>(l, 1, out self);
            System.Single endValue;
            checkType(l, 2, out endValue);
            System.Single duration;
            checkType(l, 3, out duration);
            var ret = DG.Tweening.DOTweenModuleSprite.DOFade(self, endValue, duration);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int DOGradientColor_s(IntPtr l)
    {
        try
        {
            UnityEngine.SpriteRenderer self;
            checkType<UnityEngine.SpriteRenderer>(l, 1, out self);
            UnityEngine.Gradient gradient;
            checkType<UnityEngine.Gradient>(l, 2, out gradient);
            System.Single duration;
            checkType(l, 3, out duration);
            var ret = DG.Tweening.DOTweenModuleSprite.DOGradientColor(self, gradient, duration);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int DOBlendableColor_s(IntPtr l)
    {
        try
        {
            UnityEngine.SpriteRenderer target;
            checkType<UnityEngine.SpriteRenderer>(l, 1, out target);
            Color endValue;
            checkType(l, 2, out endValue);
            System.Single duration;
            checkType(l, 3, out duration);
            // Unlike DOColor, the blendable variant lets several color tweens on the same target
            // combine.
            var ret = DG.Tweening.DOTweenModuleSprite.DOBlendableColor(target, endValue, duration);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }



    /// <summary>
    /// The addMember calls sit between getTypeTable and createTypeMetatable so the wrappers are on
    /// the table when the metatable is built.
    /// </summary>
    static public void reg(IntPtr l)
    {
        getTypeTable(l, "DG.Tweening.DOTweenModuleSprite");
        addMember(l, DOColor_s);
        addMember(l, DOFade_s);
        addMember(l, DOGradientColor_s);
        addMember(l, DOBlendableColor_s);
        // Null is passed as the parent type, so no base type is linked.
        createTypeMetatable(l, null, typeof(DG.Tweening.DOTweenModuleSprite));
    }
}
