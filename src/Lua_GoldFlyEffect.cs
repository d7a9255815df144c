/*
 * Exposes a GoldFlyEffect component to Lua through SLua. Each wrapper takes the component from
 * stack slot 1 and reads its typed arguments from the slots after it. It forwards the call to the
 * component, then pushes a true flag followed by any result. reg builds the Lua type table,
 * attaches the four methods and the onFinish property, and finishes by creating the metatable. The
 * addMember calls must sit between getTypeTable and createTypeMetatable.
 */
using System;
using LuaInterface;
using SLua;
using UnityEngine;

public class Lua_GoldFlyEffect : LuaObject
{
    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    static public int play(System.IntPtr l)
    {
        // Any exception, from argument checking or from the component call, is caught and passed
        // to LuaObject.error, so it surfaces as a Lua error instead of crossing back into the
        // native caller.
        try
        {
            // Slot 1 is the Lua-side object; slots 2 to 5 must hold two vectors, an integer and a
            // float in exactly this order, or checkType throws.
            GoldFlyEffect self = (GoldFlyEffect)LuaObject.checkSelf(l);
            UnityEngine.Vector3 a1;
            LuaObject.checkType(l, 2, out a1);
            UnityEngine.Vector3 a2;
            LuaObject.checkType(l, 3, out a2);
            System.Int32 a3;
            LuaObject.checkType(l, 4, out a3);
            System.Single a4;
            LuaObject.checkType(l, 5, out a4);
            self.play(a1, a2, a3, a4);
            // play returns nothing, so only the success flag goes on the stack and the function
            // reports 1 value.
            LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    static public int play2(System.IntPtr l)
    {
        try
        {
            // Reads the same four arguments in the same order as play; only the component method
            // that receives them differs.
            GoldFlyEffect self = (GoldFlyEffect)LuaObject.checkSelf(l);
            UnityEngine.Vector3 a1;
            LuaObject.checkType(l, 2, out a1);
            UnityEngine.Vector3 a2;
            LuaObject.checkType(l, 3, out a2);
            System.Int32 a3;
            LuaObject.checkType(l, 4, out a3);
            System.Single a4;
            LuaObject.checkType(l, 5, out a4);
            self.play2(a1, a2, a3, a4);
            LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    static public int GetPoint(System.IntPtr l)
    {
        try
        {
            GoldFlyEffect self = (GoldFlyEffect)LuaObject.checkSelf(l);
            UnityEngine.Vector3 a1;
            // GetPoint needs four vectors in slots 2 to 5 and a float in slot 6, so Lua passes
            // five arguments after the object.
            LuaObject.checkType(l, 2, out a1);
            UnityEngine.Vector3 a2;
            LuaObject.checkType(l, 3, out a2);
            UnityEngine.Vector3 a3;
            LuaObject.checkType(l, 4, out a3);
            UnityEngine.Vector3 a4;
            LuaObject.checkType(l, 5, out a4);
            System.Single a5;
            LuaObject.checkType(l, 6, out a5);
            var ret = self.GetPoint(a1, a2, a3, a4, a5);
            // The result follows the true flag, which is why this wrapper reports 2 values.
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
    static public int SetIndex(System.IntPtr l)
    {
        try
        {
            GoldFlyEffect self = (GoldFlyEffect)LuaObject.checkSelf(l);
            System.Int32 a1;
            LuaObject.checkType(l, 2, out a1);
            self.SetIndex(a1);
            LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    static public int set_onFinish(System.IntPtr l)
    {
        try
        {
            GoldFlyEffect self = (GoldFlyEffect)LuaObject.checkSelf(l);
            GoldFlyEffect.VoidDelegate v;
            // checkDelegate reports how Lua assigned the value: 0 replaces the delegate, 1 adds v
            // and 2 removes v. Any other code leaves onFinish untouched but still reports success.
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0) self.onFinish = v;
            else if (op == 1) self.onFinish += v;
            else if (op == 2) self.onFinish -= v;
            LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaObject.error(l, e);
        }
    }

    static public void reg(IntPtr l)
    {
        LuaObject.getTypeTable(l, "GoldFlyEffect");
        LuaObject.addMember(l, play);
        LuaObject.addMember(l, play2);
        LuaObject.addMember(l, GetPoint);
        LuaObject.addMember(l, SetIndex);
        // The getter is null, so Lua can assign to onFinish but cannot read it back.
        LuaObject.addMember(l, "onFinish", null, set_onFinish, true);
        // MonoBehaviour is given as the base type and no constructor is passed, so Lua gets no way
        // to create GoldFlyEffect directly.
        LuaObject.createTypeMetatable(l, null, typeof (GoldFlyEffect), typeof (UnityEngine.MonoBehaviour));
    }
}
