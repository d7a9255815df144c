/*
 * Exposes a DragPicForShare component to Lua scripts through SLua. Every static wrapper takes the
 * Lua state pointer, pulls the component instance from stack slot 1 with checkSelf, reads any
 * arguments from slot 2 onward with checkType, then calls or reads the matching member and pushes
 * results back. All wrappers share one return convention: a leading true as a success flag, then
 * any result value, with the returned count telling Lua how many stack values to take. reg must
 * run during binding setup before Lua code touches these members; it builds the type table,
 * attaches six method wrappers and twelve get/set pairs, and chains the metatable to
 * MonoBehaviour.
 */
using System;
using LuaInterface;
using SLua;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Holds only static wrappers and carries no state of its own; every call works on whichever
/// DragPicForShare instance Lua passes as the first argument.
/// </summary>
public class Lua_DragPicForShare : LuaObject
{
    /// <summary>
    /// The attribute lets this static method be handed to native Lua code as a callback, which
    /// ahead-of-time compiled platforms require; every wrapper below carries it for the same
    /// reason.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int OnBeginDrag(IntPtr l)
    {
        try
        {
            // Slot 1 is the object the Lua call was made on, for example obj in
            // obj:OnBeginDrag(ev); if that value is not a DragPicForShare the cast throws and
            // control goes to the catch block.
            DragPicForShare self = (DragPicForShare)checkSelf(l);
            var a1 = default(UnityEngine.EventSystems.PointerEventData);
            // Slot 2 must hold a PointerEventData; a missing or wrongly typed argument throws
            // before the component is touched, so no half-done drag state results.
            checkType(l, 2, out a1);
            self.OnBeginDrag(a1);
            // OnBeginDrag returns nothing, so only the success flag is pushed and the count of 1
            // tells Lua there is one result.
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception ex)
        {
            // Any exception from the cast, the argument read or the component method itself is
            // handed to the library's error helper, whose return value becomes the result count,
            // so no exception crosses into native Lua code.
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int OnDrag(IntPtr l)
    {
        try
        {
            // Same shape as OnBeginDrag: instance from slot 1, PointerEventData from slot 2, one
            // flag pushed as the only result.
            DragPicForShare self = (DragPicForShare)checkSelf(l);
            var a1 = default(UnityEngine.EventSystems.PointerEventData);
            checkType(l, 2, out a1);
            self.OnDrag(a1);
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int OnEndDrag(IntPtr l)
    {
        try
        {
            // Completes the begin, drag, end trio; each is forwarded directly with no checks here
            // on call order, so any ordering rules live in the component.
            DragPicForShare self = (DragPicForShare)checkSelf(l);
            var a1 = default(UnityEngine.EventSystems.PointerEventData);
            checkType(l, 2, out a1);
            self.OnEndDrag(a1);
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int OnMoveComplete(IntPtr l)
    {
        try
        {
            // Takes no arguments beyond the instance, so extra Lua arguments are ignored rather
            // than read.
            DragPicForShare self = (DragPicForShare)checkSelf(l);
            self.OnMoveComplete();
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int SetChildScale(IntPtr l)
    {
        try
        {
            // Like OnMoveComplete, nothing is read past slot 1 and nothing but the flag comes
            // back.
            DragPicForShare self = (DragPicForShare)checkSelf(l);
            self.SetChildScale();
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int SetChildSelect(IntPtr l)
    {
        try
        {
            DragPicForShare self = (DragPicForShare)checkSelf(l);
            System.Int32 a1;
            // Two arguments are read in order: slot 2 as an Int32 and slot 3 as a Boolean; a Lua
            // call obj:SetChildSelect(3, true) puts obj in slot 1, 3 in slot 2 and true in slot 3.
            checkType(l, 2, out a1);
            System.Boolean a2;
            checkType(l, 3, out a2);
            // Unlike the void wrappers, this one keeps the method's result so it can be returned
            // to Lua.
            var ret = self.SetChildSelect(a1, a2);
            pushValue(l, true);
            // The result goes after the flag, so Lua sees two values, true first and ret second,
            // which the count of 2 reflects.
            pushValue(l, ret);
            return 2;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_max_X(IntPtr l)
    {
        try
        {
            // Property getters follow one pattern: the flag is pushed, then the current field
            // value, and 2 is returned.
            DragPicForShare self = (DragPicForShare)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.max_X);
            return 2;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_max_X(IntPtr l)
    {
        try
        {
            DragPicForShare self = (DragPicForShare)checkSelf(l);
            System.Single v;
            // Property setters read the new value from slot 2, since slot 1 holds the instance;
            // here the value is read as a Single and stored directly with no range check against
            // min_X.
            checkType(l, 2, out v);
            self.max_X = v;
            // Setters push only the flag, so an assignment from Lua yields a single result.
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_min_X(IntPtr l)
    {
        try
        {
            DragPicForShare self = (DragPicForShare)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.min_X);
            return 2;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_min_X(IntPtr l)
    {
        try
        {
            // No ordering between min_X and max_X is enforced here; Lua can store a minimum above
            // the maximum.
            DragPicForShare self = (DragPicForShare)checkSelf(l);
            System.Single v;
            checkType(l, 2, out v);
            self.min_X = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_maxScale(IntPtr l)
    {
        try
        {
            DragPicForShare self = (DragPicForShare)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.maxScale);
            return 2;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_maxScale(IntPtr l)
    {
        try
        {
            // maxScale and minScale are stored as given; a value of zero or a minimum larger than
            // the maximum passes through unchanged.
            DragPicForShare self = (DragPicForShare)checkSelf(l);
            System.Single v;
            checkType(l, 2, out v);
            self.maxScale = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_minScale(IntPtr l)
    {
        try
        {
            DragPicForShare self = (DragPicForShare)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.minScale);
            return 2;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_minScale(IntPtr l)
    {
        try
        {
            DragPicForShare self = (DragPicForShare)checkSelf(l);
            System.Single v;
            checkType(l, 2, out v);
            self.minScale = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_max_Y(IntPtr l)
    {
        try
        {
            DragPicForShare self = (DragPicForShare)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.max_Y);
            return 2;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_max_Y(IntPtr l)
    {
        try
        {
            // The Y bounds use the same float read and direct store as the X bounds.
            DragPicForShare self = (DragPicForShare)checkSelf(l);
            System.Single v;
            checkType(l, 2, out v);
            self.max_Y = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_min_Y(IntPtr l)
    {
        try
        {
            DragPicForShare self = (DragPicForShare)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.min_Y);
            return 2;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_min_Y(IntPtr l)
    {
        try
        {
            DragPicForShare self = (DragPicForShare)checkSelf(l);
            System.Single v;
            checkType(l, 2, out v);
            self.min_Y = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_childList(IntPtr l)
    {
        try
        {
            // childList is returned as the List object reference held by the field.
            DragPicForShare self = (DragPicForShare)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.childList);
            return 2;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_childList(IntPtr l)
    {
        try
        {
            DragPicForShare self = (DragPicForShare)checkSelf(l);
            System.Collections.Generic.List<UnityEngine.RectTransform> v;
            // Slot 2 must convert to a List of RectTransform; assignment replaces the field's
            // reference outright rather than changing the existing list's contents.
            checkType(l, 2, out v);
            self.childList = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_unSelectList(IntPtr l)
    {
        try
        {
            DragPicForShare self = (DragPicForShare)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.unSelectList);
            return 2;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_unSelectList(IntPtr l)
    {
        try
        {
            DragPicForShare self = (DragPicForShare)checkSelf(l);
            System.Collections.Generic.List<UnityEngine.GameObject> v;
            checkType(l, 2, out v);
            // The unselected and selected lists are set independently, so nothing here keeps them
            // consistent with each other or with childList.
            self.unSelectList = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_selectList(IntPtr l)
    {
        try
        {
            DragPicForShare self = (DragPicForShare)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.selectList);
            return 2;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_selectList(IntPtr l)
    {
        try
        {
            DragPicForShare self = (DragPicForShare)checkSelf(l);
            System.Collections.Generic.List<UnityEngine.GameObject> v;
            checkType(l, 2, out v);
            self.selectList = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_nowSelectIndex(IntPtr l)
    {
        try
        {
            // nowSelectIndex is pushed as an Int32 and is not checked against the size of any
            // list.
            DragPicForShare self = (DragPicForShare)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.nowSelectIndex);
            return 2;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_nowSelectIndex(IntPtr l)
    {
        try
        {
            DragPicForShare self = (DragPicForShare)checkSelf(l);
            System.Int32 v;
            // The new index is read as an Int32 and stored without bounds checking, so a value
            // past the end of childList is accepted here.
            checkType(l, 2, out v);
            self.nowSelectIndex = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_moveDis(IntPtr l)
    {
        try
        {
            DragPicForShare self = (DragPicForShare)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.moveDis);
            return 2;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_moveDis(IntPtr l)
    {
        try
        {
            // moveDis and sencetive follow the same float get/set pattern as the bounds above.
            DragPicForShare self = (DragPicForShare)checkSelf(l);
            System.Single v;
            checkType(l, 2, out v);
            self.moveDis = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_sencetive(IntPtr l)
    {
        try
        {
            DragPicForShare self = (DragPicForShare)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.sencetive);
            return 2;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_sencetive(IntPtr l)
    {
        try
        {
            DragPicForShare self = (DragPicForShare)checkSelf(l);
            System.Single v;
            checkType(l, 2, out v);
            self.sencetive = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception ex)
        {
            return error(l, ex);
        }
    }
    /// <summary>
    /// Registers the wrappers with a Lua state; it must be called once per state before scripts use
    /// the DragPicForShare type.
    /// </summary>
    public static void reg(IntPtr l)
    {
        // Opens the type table under the Lua-visible name DragPicForShare, which the following
        // addMember calls fill and createTypeMetatable finishes.
        getTypeTable(l, "DragPicForShare");
        // The single-function form registers each method under its wrapper's own name, so Lua
        // calls such as obj:OnDrag(ev) resolve to these wrappers.
        addMember(l, OnBeginDrag);
        addMember(l, OnDrag);
        addMember(l, OnEndDrag);
        addMember(l, OnMoveComplete);
        addMember(l, SetChildScale);
        addMember(l, SetChildSelect);
        // Named members pair a getter with a setter so Lua reads and assigns them like fields; the
        // trailing true registers them as instance members, looked up on an object rather than on
        // the type.
        addMember(l, "max_X", get_max_X, set_max_X, true);
        addMember(l, "min_X", get_min_X, set_min_X, true);
        addMember(l, "maxScale", get_maxScale, set_maxScale, true);
        addMember(l, "minScale", get_minScale, set_minScale, true);
        addMember(l, "max_Y", get_max_Y, set_max_Y, true);
        addMember(l, "min_Y", get_min_Y, set_min_Y, true);
        addMember(l, "childList", get_childList, set_childList, true);
        addMember(l, "unSelectList", get_unSelectList, set_unSelectList, true);
        addMember(l, "selectList", get_selectList, set_selectList, true);
        addMember(l, "nowSelectIndex", get_nowSelectIndex, set_nowSelectIndex, true);
        addMember(l, "moveDis", get_moveDis, set_moveDis, true);
        addMember(l, "sencetive", get_sencetive, set_sencetive, true);
        // Passing null registers no Lua-side constructor, and naming MonoBehaviour as the parent
        // lets lookups fall through to that type's bindings for members not listed above.
        createTypeMetatable(l, null, typeof(DragPicForShare), typeof(UnityEngine.MonoBehaviour));
    }
}
