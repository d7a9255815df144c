/*
 * Exposes the pool manager to Lua scripts. reg builds a type table named PoolManager, binds each
 * static wrapper and the _pools property to it, and then attaches the metatable. Every wrapper
 * except the constructor ignores any Lua-side instance and fetches the shared object from
 * Utils.Singleton<PoolManager>.getInstance(), so all Lua calls act on one manager. Each wrapper
 * reads its arguments from fixed stack positions with checkType and calls the manager. It then
 * pushes true followed by any result and returns the number of values pushed, and an exception is
 * reported through error(l, e) instead.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using SLua;
using UnityEngine;

/// <summary>
/// Lua binding for the pool manager.
/// </summary>
public class Lua_PoolManager : LuaObject
{
    /// <summary>
    /// Builds a fresh PoolManager and returns it to Lua after the success flag, which is why it
    /// returns 2. This instance is separate from the singleton that all the static wrappers below
    /// use.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            PoolManager manager = new PoolManager();
            pushValue(l, true);
            pushValue(l, (UnityEngine.Object)manager);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Takes the Pool at stack index 1 and adds it to the singleton manager. Only the success flag
    /// comes back, so Lua gets nothing about the pool itself.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int Add_s(IntPtr l)
    {
        try
        {
            PoolManager manager = Utils.Singleton<PoolManager>.getInstance();
            Pool pool;
            checkType<Pool>(l, 1, out pool);
            manager.Add(pool);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Expects six arguments in this order: group object, prefab, initial size, persist flag,
    /// persist count and a Vector3 position, for example (group, prefab, 10, true, 5, pos). Each
    /// one maps position for position onto manager.CreatePool.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int CreatePool_s(IntPtr l)
    {
        GameObject group;
        GameObject prefab;
        int initialSize;
        bool isItemsPersist;
        int itemsPersistNum;
        Vector3 itemPosition = default(Vector3);
        try
        {
            PoolManager manager = Utils.Singleton<PoolManager>.getInstance();
            checkType<GameObject>(l, 1, out group);
            checkType<GameObject>(l, 2, out prefab);
            checkType(l, 3, out initialSize);
            checkType(l, 4, out isItemsPersist);
            checkType(l, 5, out itemsPersistNum);
            checkType(l, 6, out itemPosition);
            manager.CreatePool(group, prefab, initialSize, isItemsPersist, itemsPersistNum, itemPosition);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetPool_s(IntPtr l)
    {
        try
        {
            PoolManager manager = Utils.Singleton<PoolManager>.getInstance();
            GameObject group;
            checkType<GameObject>(l, 1, out group);
            // The pool found for the group object is pushed as a UnityEngine.Object after the true
            // flag, so Lua reads it as the second result.
            Pool pool = manager.GetPool(group);
            pushValue(l, true);
            pushValue(l, (UnityEngine.Object)pool);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int Spawn_s(IntPtr l)
    {
        try
        {
            PoolManager manager = Utils.Singleton<PoolManager>.getInstance();
            GameObject group;
            checkType<GameObject>(l, 1, out group);
            // The spawned object is looked up through the group object at index 1 and returned as
            // the second value.
            GameObject spawned = manager.Spawn(group);
            pushValue(l, true);
            pushValue(l, (UnityEngine.Object)spawned);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int Despawn_s(IntPtr l)
    {
        try
        {
            // Chooses the overload by argument count. Despawn(obj) with one argument calls
            // manager.Despawn(obj), while Despawn(obj, 2.5) with two arguments passes 2.5 as the
            // timer to the two-parameter overload.
            int argc = LuaDLL.lua_gettop(l);
            if (argc == 1)
            {
                PoolManager manager = Utils.Singleton<PoolManager>.getInstance();
                GameObject obj;
                checkType<GameObject>(l, 1, out obj);
                manager.Despawn(obj);
                pushValue(l, true);
                return 1;
            }
            if (argc == 2)
            {
                PoolManager manager = Utils.Singleton<PoolManager>.getInstance();
                GameObject obj;
                checkType<GameObject>(l, 1, out obj);
                float timer;
                checkType(l, 2, out timer);
                manager.Despawn(obj, timer);
                pushValue(l, true);
                return 1;
            }
            // Any other count, such as zero or three arguments, reports failure as false plus a
            // message without throwing, so the catch block is not reached.
            pushValue(l, false);
            LuaDLL.lua_pushstring(l, "No matched override function to call");
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int DeactivatePool_s(IntPtr l)
    {
        try
        {
            PoolManager manager = Utils.Singleton<PoolManager>.getInstance();
            GameObject group;
            checkType<GameObject>(l, 1, out group);
            manager.DeactivatePool(group);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int DestroyAllInactive_s(IntPtr l)
    {
        try
        {
            PoolManager manager = Utils.Singleton<PoolManager>.getInstance();
            bool isAll;
            checkType(l, 1, out isAll);
            manager.DestroyAllInactive(isAll);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int DestroyPool_s(IntPtr l)
    {
        try
        {
            PoolManager manager = Utils.Singleton<PoolManager>.getInstance();
            GameObject group;
            checkType<GameObject>(l, 1, out group);
            manager.DestroyPool(group);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int DestroyAllPools_s(IntPtr l)
    {
        try
        {
            // Takes no arguments and calls DestroyAllPools directly on the singleton, returning
            // only the success flag.
            Utils.Singleton<PoolManager>.getInstance().DestroyAllPools();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get__pools(IntPtr l)
    {
        try
        {
            PoolManager manager = Utils.Singleton<PoolManager>.getInstance();
            pushValue(l, true);
            // The cast to object selects the general pushValue overload for the singleton's
            // dictionary of pools keyed by group object.
            pushValue(l, (object)manager._pools);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set__pools(IntPtr l)
    {
        try
        {
            PoolManager manager = Utils.Singleton<PoolManager>.getInstance();
            Dictionary<GameObject, Pool> pools;
            // The new dictionary is read from index 2 because index 1 holds the target of the
            // assignment. Assigning replaces the singleton's whole _pools map rather than merging
            // entries into it.
            checkType<Dictionary<GameObject, Pool>>(l, 2, out pools);
            manager._pools = pools;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    public static void reg(IntPtr l)
    {
        // Order matters here: getTypeTable opens the PoolManager table that each addMember fills.
        // createTypeMetatable must come last, finishing the table with the constructor and with
        // Utils.Singleton<PoolManager> as the parent type.
        getTypeTable(l, "PoolManager");
        addMember(l, Add_s);
        addMember(l, CreatePool_s);
        addMember(l, GetPool_s);
        addMember(l, Spawn_s);
        addMember(l, Despawn_s);
        addMember(l, DeactivatePool_s);
        addMember(l, DestroyAllInactive_s);
        addMember(l, DestroyPool_s);
        addMember(l, DestroyAllPools_s);
        // The false flag registers _pools on the type rather than on instances, which matches
        // accessors that read the singleton and never a self object.
        addMember(l, "_pools", get__pools, set__pools, false);
        createTypeMetatable(l, constructor, typeof(PoolManager), typeof(Utils.Singleton<PoolManager>));
    }
}
