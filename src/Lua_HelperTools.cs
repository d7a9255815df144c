/*
 * Makes the static helpers of HelperTools callable from Lua and lets Lua construct a HelperTools
 * instance. No object owns these calls, so every _s wrapper reads its first argument from slot 1.
 * Each wrapper checks argument types and calls the matching helper. It then pushes true followed
 * by any return value or updated by-reference value, and returns the count of values pushed. reg
 * adds every wrapper to the HelperTools type table and passes the constructor to
 * createTypeMetatable.
 */
using System;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using System.Security.Cryptography;
using DG.Tweening;
using LuaInterface;
using SLua;
using Object = System.Object;

public class Lua_HelperTools : LuaObject
{
    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    
    static public int constructor(System.IntPtr l)
    {
        try
        {
            // Creates a plain instance with no arguments. The true flag and the new object give 2
            // returned values.
            HelperTools self = new HelperTools();
            LuaObject.pushValue(l, true);
            LuaObject.pushValue(l, self);
            return 2;
        }
        catch (System.Exception e)
        {
            return LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    static public int GetStrFontlen_s(System.IntPtr l)
    {
        try
        {
            System.String a1;
            // Slot 1 holds the string because no self sits at the bottom of the stack for these
            // static calls.
            LuaObject.checkType(l, 1, out a1);
            var ret = HelperTools.GetStrFontlen(a1);
            LuaObject.pushValue(l, true);
            LuaObject.pushValue(l, ret);
            return 2;
        }
        catch (System.Exception e)
        {
            // As in every wrapper here, any exception becomes a Lua error through LuaObject.error
            // instead of escaping to the native caller.
            return LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    static public int RemoveStringRich_s(System.IntPtr l)
    {
        try
        {
            System.String a1;
            LuaObject.checkType(l, 1, out a1);
            var ret = HelperTools.RemoveStringRich(a1);
            LuaObject.pushValue(l, true);
            LuaObject.pushValue(l, ret);
            return 2;
        }
        catch (System.Exception e)
        {
            return LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    static public int StringRichCount_s(System.IntPtr l)
    {
        try
        {
            System.Int32 a1;
            LuaObject.checkType(l, 1, out a1);
            System.String a2;
            LuaObject.checkType(l, 2, out a2);
            System.Int32 a3;
            LuaObject.checkType(l, 3, out a3);
            // Lua has no by-reference parameters, so a1 and a3 come in as starting values, are
            // updated in place by the call, and are pushed back after the flag. With that flag the
            // caller receives three values, matching the return of 3.
            HelperTools.StringRichCount(ref a1, a2, ref a3);
            LuaObject.pushValue(l, true);
            LuaObject.pushValue(l, a1);
            LuaObject.pushValue(l, a3);
            return 3;
        }
        catch (System.Exception e)
        {
            return LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    static public int GetStrFontlenByText_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.UI.Text a1;
            LuaObject.checkType(l, 1, out a1);
            System.String a2;
            LuaObject.checkType(l, 2, out a2);
            // Needs a Text component in slot 1 and a string in slot 2; the helper's result is
            // pushed after the flag.
            var ret = HelperTools.GetStrFontlenByText(a1, a2);
            LuaObject.pushValue(l, true);
            LuaObject.pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    static public int SetCanvas_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            LuaObject.checkType(l, 1, out a1);
            System.Int32 a2;
            LuaObject.checkType(l, 2, out a2);
            // SetCanvas and SetCanvasByValue take the same GameObject and integer pair but invoke
            // different helpers, so Lua chooses the behaviour by function name.
            HelperTools.SetCanvas(a1, a2);
            LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    static public int DoMoveByRectTransform_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.RectTransform a1;
            LuaObject.checkType(l, 1, out a1);
            UnityEngine.Vector2 a2;
            LuaObject.checkType(l, 2, out a2);
            // Takes a RectTransform and a Vector2; nothing is returned beyond the success flag.
            HelperTools.DoMoveByRectTransform(a1, a2);
            LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return LuaObject.error(l, e);
        }
    }
    
    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    static public int SetCanvasByValue_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            LuaObject.checkType(l, 1, out a1);
            System.Int32 a2;
            LuaObject.checkType(l, 2, out a2);
            HelperTools.SetCanvasByValue(a1, a2);
            LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    static public int GetCanvasSort_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            LuaObject.checkType(l, 1, out a1);
            System.Int32 a2;
            LuaObject.checkType(l, 2, out a2);
            // Reads a GameObject and an integer like SetCanvas, but returns the helper's result,
            // so it reports 2 values.
            var ret = HelperTools.GetCanvasSort(a1, a2);
            LuaObject.pushValue(l, true);
            LuaObject.pushValue(l, ret);
            return 2;
        }
        catch (System.Exception e)
        {
            return LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    static public int DoFacade_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            LuaObject.checkType(l, 1, out a1);
            // DoFacade takes only a GameObject and hands back whatever the helper returns.
            var ret = HelperTools.DoFacade(a1);
            LuaObject.pushValue(l, true);
            LuaObject.pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    static public int SetTextColor_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            LuaObject.checkType(l, 1, out a1);
            UnityEngine.Color a2;
            // The two colors are read from slots 2 and 3 and passed in that order, so swapping
            // them in Lua swaps them in the helper.
            LuaObject.checkType(l, 2, out a2);
            UnityEngine.Color a3;
            LuaObject.checkType(l, 3, out a3);
            HelperTools.SetTextColor(a1, a2, a3);
            LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return LuaObject.error(l, e);
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    static public int PlayAnimationLoop_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.Animation a1;
            LuaObject.checkType(l, 1, out a1);
            System.String a2;
            LuaObject.checkType(l, 2, out a2);
            // Expects an Animation component and a string; both loop and stop wrappers share this
            // argument shape.
            HelperTools.PlayAnimationLoop(a1,a2);
            LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return LuaObject.error(l, e);
        }
    }


    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    static public int StopAnimationAtFirstFrame_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.Animation a1;
            LuaObject.checkType(l, 1, out a1);
            System.String a2;
            LuaObject.checkType(l, 2, out a2);
            HelperTools.StopAnimationAtFirstFrame(a1,a2);
            LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    static public int SetQuickOutline_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.GameObject arg0;
            // Reads a GameObject, a boolean and a float from slots 1 to 3.
            LuaObject.checkType(l, 1, out arg0);
            System.Boolean arg1;
            LuaObject.checkType(l, 2, out arg1);
            System.Single arg2;
            LuaObject.checkType(l, 3, out arg2);
            HelperTools.SetQuickOutline(arg0,arg1,arg2);
            LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    static public int AnimatorPlayPercent_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.Animator a1;
            LuaObject.checkType(l, 1, out a1);
            System.Int32 a2;
            LuaObject.checkType(l, 2, out a2);
            // Takes an Animator and an integer; the helper's result follows the flag.
            var ret = HelperTools.AnimatorPlayPercent(a1,a2);
            LuaObject.pushValue(l, true);
            LuaObject.pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return LuaObject.error(l, e);
        }
    }
    
    static public void reg(IntPtr l)
    {
        // Every wrapper is added by delegate only, so Lua sees each under its method name, with
        // the _s suffix included.
        LuaObject.getTypeTable(l, "HelperTools");
        LuaObject.addMember(l, GetStrFontlen_s);
        LuaObject.addMember(l, RemoveStringRich_s);
        LuaObject.addMember(l, StringRichCount_s);
        LuaObject.addMember(l, GetStrFontlenByText_s);
        LuaObject.addMember(l, SetCanvas_s);
        LuaObject.addMember(l, DoMoveByRectTransform_s);
        LuaObject.addMember(l, SetCanvasByValue_s);
        LuaObject.addMember(l, GetCanvasSort_s);
        LuaObject.addMember(l, DoFacade_s);
        LuaObject.addMember(l, SetTextColor_s);
        LuaObject.addMember(l, PlayAnimationLoop_s);
        LuaObject.addMember(l, StopAnimationAtFirstFrame_s);
        LuaObject.addMember(l, SetQuickOutline_s);
        LuaObject.addMember(l, AnimatorPlayPercent_s);
        // Unlike the component wrappers, no base type is given. Passing constructor is what lets
        // Lua create HelperTools objects.
        LuaObject.createTypeMetatable(l, constructor, typeof (HelperTools));
    }
}
