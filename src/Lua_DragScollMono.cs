/*
 * Exposes a DragScollMono component to Lua through SLua with seven method wrappers. Each wrapper
 * fetches the component from stack slot 1, reads typed arguments from later slots, forwards the
 * call and pushes a leading true success flag, adding the method's result only for
 * GetCurCameraPos. reg builds the DragScollMono type table, adds the seven wrappers and chains the
 * metatable to MonoBehaviour, and must run before Lua code calls these members.
 */
using System;
using LuaInterface;
using SLua;
using UnityEngine;
public class Lua_DragScollMono : LuaObject
{
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int SeCameraDefaultPos(IntPtr l)
    {
        try
        {
            DragScollMono self = (DragScollMono)checkSelf(l);
            var a1 = default(UnityEngine.Vector3);
            // Slot 2 must hold a Vector3; a wrong type throws and is reported through the catch
            // block.
            checkType(l, 2, out a1);
            self.SeCameraDefaultPos(a1);
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int ResetCameraDefaultPos(IntPtr l)
    {
        try
        {
            DragScollMono self = (DragScollMono)checkSelf(l);
            self.ResetCameraDefaultPos();
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int SetCameraPos(IntPtr l)
    {
        try
        {
            DragScollMono self = (DragScollMono)checkSelf(l);
            var a1 = default(UnityEngine.Vector3);
            // Position is read from slot 2 and rotation from slot 3, in that order, matching the
            // parameter order of SetCameraPos.
            checkType(l, 2, out a1);
            var a2 = default(UnityEngine.Quaternion);
            checkType(l, 3, out a2);
            self.SetCameraPos(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetCurCameraPos(IntPtr l)
    {
        try
        {
            DragScollMono self = (DragScollMono)checkSelf(l);
            // The returned position is pushed after the flag, so Lua receives two values, hence
            // the count of 2.
            var ret = self.GetCurCameraPos();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int SetTouchMoveForbid(IntPtr l)
    {
        try
        {
            DragScollMono self = (DragScollMono)checkSelf(l);
            System.Boolean a1;
            checkType(l, 2, out a1);
            self.SetTouchMoveForbid(a1);
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int SetTouchHeightLimit(IntPtr l)
    {
        try
        {
            DragScollMono self = (DragScollMono)checkSelf(l);
            System.Single a1;
            // Both limits are floats taken from slots 2 and 3 and passed on in that order, with no
            // check here that the first is below the second.
            checkType(l, 2, out a1);
            System.Single a2;
            checkType(l, 3, out a2);
            self.SetTouchHeightLimit(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int SetSensitivity(IntPtr l)
    {
        try
        {
            DragScollMono self = (DragScollMono)checkSelf(l);
            System.Single a1;
            checkType(l, 2, out a1);
            self.SetSensitivity(a1);
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    public static void reg(IntPtr l)
    {
        getTypeTable(l, "DragScollMono");
        addMember(l, SeCameraDefaultPos);
        addMember(l, ResetCameraDefaultPos);
        addMember(l, SetCameraPos);
        addMember(l, GetCurCameraPos);
        addMember(l, SetTouchMoveForbid);
        addMember(l, SetTouchHeightLimit);
        addMember(l, SetSensitivity);
        // No Lua constructor is registered, and MonoBehaviour is set as the parent so inherited
        // members resolve through its bindings.
        createTypeMetatable(l, null, typeof(DragScollMono), typeof(UnityEngine.MonoBehaviour));
    }
}
