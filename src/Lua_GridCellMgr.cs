/*
 * Binds a GridCellMgr component to Lua through SLua. Five method wrappers cover Init, UpdateCells,
 * ResetPosition, ScrollTo and RePosition. Property accessors cover cellTemplate, onShowItem,
 * createCellType, cell_w and cell_h. Each wrapper resolves the component from slot 1, reads any
 * arguments from slot 2 on, then touches the component and reports a leading true flag. reg opens
 * the GridCellMgr type table, adds every wrapper, and creates the metatable last with
 * MonoBehaviour as base.
 */
using System;
using LuaInterface;
using SLua;
using UnityEngine;

public class Lua_GridCellMgr : LuaObject
{
    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    static public int Init(System.IntPtr l)
    {
        // Failures from type checks or from the component are caught and reported through
        // LuaObject.error, so the Lua caller sees an error rather than a crash.
        try
        {
            GridCellMgr self = (GridCellMgr)LuaObject.checkSelf(l);
            System.Int32 a1;
            LuaObject.checkType(l, 2, out a1);
            GridCellMgr.OnShowItemDelegate a2;
            // The op code returned by checkDelegate is not kept here, so the delegate resolved
            // from slot 3 is handed straight to Init together with the integer from slot 2.
            LuaDelegation.checkDelegate(l, 3, out a2);
            self.Init(a1, a2);
            LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    static public int UpdateCells(System.IntPtr l)
    {
        try
        {
            GridCellMgr self = (GridCellMgr)LuaObject.checkSelf(l);
            // UpdateCells, ResetPosition and RePosition take no arguments; only the object in slot
            // 1 is read.
            self.UpdateCells();
            LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    static public int ResetPosition(System.IntPtr l)
    {
        try
        {
            GridCellMgr self = (GridCellMgr)LuaObject.checkSelf(l);
            self.ResetPosition();
            LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    static public int ScrollTo(System.IntPtr l)
    {
        try
        {
            GridCellMgr self = (GridCellMgr)LuaObject.checkSelf(l);
            System.Int32 a1;
            // ScrollTo expects an integer in slot 2 and a boolean in slot 3, in that order.
            LuaObject.checkType(l, 2, out a1);
            System.Boolean a2;
            LuaObject.checkType(l, 3, out a2);
            self.ScrollTo(a1, a2);
            LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    static public int RePosition(System.IntPtr l)
    {
        try
        {
            GridCellMgr self = (GridCellMgr)LuaObject.checkSelf(l);
            self.RePosition();
            LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    static public int get_cellTemplate(System.IntPtr l)
    {
        try
        {
            GridCellMgr self = (GridCellMgr)LuaObject.checkSelf(l);
            // Getters push the success flag first and the field value second, and report 2 values.
            LuaObject.pushValue(l, true);
            LuaObject.pushValue(l, self.cellTemplate);
            return 2;
        }
        catch (System.Exception e)
        {
            return LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    static public int set_cellTemplate(System.IntPtr l)
    {
        try
        {
            GridCellMgr self = (GridCellMgr)LuaObject.checkSelf(l);
            UnityEngine.Transform v;
            // Lua must pass a Transform here; the value replaces cellTemplate directly with no
            // further checks in the wrapper.
            LuaObject.checkType(l, 2, out v);
            self.cellTemplate = v;
            LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    static public int set_onShowItem(System.IntPtr l)
    {
        try
        {
            GridCellMgr self = (GridCellMgr)LuaObject.checkSelf(l);
            GridCellMgr.OnShowItemDelegate v;
            // As with onFinish, op 0 replaces onShowItem, 1 adds to it and 2 removes from it; any
            // other code changes nothing but still returns true.
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0) self.onShowItem = v;
            else if (op == 1) self.onShowItem += v;
            else if (op == 2) self.onShowItem -= v;
            LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    static public int get_createCellType(System.IntPtr l)
    {
        try
        {
            GridCellMgr self = (GridCellMgr)LuaObject.checkSelf(l);
            LuaObject.pushValue(l, true);
            // The enum is pushed as its integer value, so Lua sees a number and not a member name.
            LuaObject.pushEnum(l, (int)self.createCellType);
            return 2;
        }
        catch (System.Exception e)
        {
            return LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    static public int set_createCellType(System.IntPtr l)
    {
        try
        {
            GridCellMgr self = (GridCellMgr)LuaObject.checkSelf(l);
            GridCellMgr.CreateCellType v;
            // checkEnum turns the Lua value in slot 2 back into GridCellMgr.CreateCellType before
            // it is stored.
            LuaObject.checkEnum(l, 2, out v);
            self.createCellType = v;
            LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    static public int get_cell_w(System.IntPtr l)
    {
        try
        {
            GridCellMgr self = (GridCellMgr)LuaObject.checkSelf(l);
            LuaObject.pushValue(l, true);
            LuaObject.pushValue(l, self.cell_w);
            return 2;
        }
        catch (System.Exception e)
        {
            return LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    static public int set_cell_w(System.IntPtr l)
    {
        try
        {
            GridCellMgr self = (GridCellMgr)LuaObject.checkSelf(l);
            System.Single v;
            // cell_w and cell_h are read as floats, so a Lua number of any kind is accepted and
            // stored unchanged.
            LuaObject.checkType(l, 2, out v);
            self.cell_w = v;
            LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    static public int get_cell_h(System.IntPtr l)
    {
        try
        {
            GridCellMgr self = (GridCellMgr)LuaObject.checkSelf(l);
            LuaObject.pushValue(l, true);
            LuaObject.pushValue(l, self.cell_h);
            return 2;
        }
        catch (System.Exception e)
        {
            return LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    static public int set_cell_h(System.IntPtr l)
    {
        try
        {
            GridCellMgr self = (GridCellMgr)LuaObject.checkSelf(l);
            System.Single v;
            LuaObject.checkType(l, 2, out v);
            self.cell_h = v;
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
        LuaObject.getTypeTable(l, "GridCellMgr");
        LuaObject.addMember(l, Init);
        LuaObject.addMember(l, UpdateCells);
        LuaObject.addMember(l, ResetPosition);
        LuaObject.addMember(l, ScrollTo);
        LuaObject.addMember(l, RePosition);
        // cellTemplate, createCellType, cell_w and cell_h get both getter and setter. onShowItem
        // is registered with a null getter, so Lua can set it but not read it.
        LuaObject.addMember(l, "cellTemplate", get_cellTemplate, set_cellTemplate, true);
        LuaObject.addMember(l, "onShowItem", null, set_onShowItem, true);
        LuaObject.addMember(l, "createCellType", get_createCellType, set_createCellType, true);
        LuaObject.addMember(l, "cell_w", get_cell_w, set_cell_w, true);
        LuaObject.addMember(l, "cell_h", get_cell_h, set_cell_h, true);
        // No constructor is passed, so Lua cannot create a GridCellMgr; it only works with
        // existing components.
        LuaObject.createTypeMetatable(l, null, typeof (GridCellMgr), typeof (UnityEngine.MonoBehaviour));
    }
}
