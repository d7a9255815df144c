/*
 * Lets Lua scripts drive the resource preloader. reg binds each wrapper to a PreloadCacheResources
 * type table, with the constructor and with Utils.Singleton<PreloadCacheResources> as the parent
 * type. Apart from the constructor and SetPreloaded_s, each wrapper acts on the shared instance
 * from getInstance(), so start, pause, continue and the progress queries all touch the same
 * preloader. Each wrapper pushes true, then any result, and returns the number of values pushed,
 * and an exception is reported through error(l, e).
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// Lua binding for the cache resource preloader.
/// </summary>
public class Lua_PreloadCacheResources : LuaObject
{
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            // Creates a separate instance, not the singleton, and returns it after the success
            // flag.
            PreloadCacheResources preloader = new PreloadCacheResources();
            pushValue(l, true);
            pushValue(l, (UnityEngine.Object)preloader);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int IsPreloaded_s(IntPtr l)
    {
        try
        {
            // Returns two values, true and then the preload flag, so Lua reads the answer from the
            // second result.
            bool preloaded = Utils.Singleton<PreloadCacheResources>.getInstance().IsPreloaded();
            pushValue(l, true);
            pushValue(l, preloaded);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int StartPreload_s(IntPtr l)
    {
        try
        {
            // StartPreload, Pause and Continue read no arguments from the stack, and each returns
            // only the success flag.
            Utils.Singleton<PreloadCacheResources>.getInstance().StartPreload();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int Pause_s(IntPtr l)
    {
        try
        {
            Utils.Singleton<PreloadCacheResources>.getInstance().Pause();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int Continue_s(IntPtr l)
    {
        try
        {
            Utils.Singleton<PreloadCacheResources>.getInstance().Continue();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int getProgress_s(IntPtr l)
    {
        try
        {
            // Progress, the loaded count and the loading count each come from one call on the
            // singleton and are pushed as the second return value.
            float progress = Utils.Singleton<PreloadCacheResources>.getInstance().getProgress();
            pushValue(l, true);
            pushValue(l, progress);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int getLoadedCount_s(IntPtr l)
    {
        try
        {
            int loadedCount = Utils.Singleton<PreloadCacheResources>.getInstance().getLoadedCount();
            pushValue(l, true);
            pushValue(l, loadedCount);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int getLoadingCount_s(IntPtr l)
    {
        try
        {
            int loadingCount = Utils.Singleton<PreloadCacheResources>.getInstance().getLoadingCount();
            pushValue(l, true);
            pushValue(l, loadingCount);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int SetPreloaded_s(IntPtr l)
    {
        try
        {
            // Unlike the other wrappers, SetPreloaded is called on the class itself rather than
            // through the singleton instance.
            PreloadCacheResources.SetPreloaded();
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
        // getTypeTable must run first so the addMember calls fill the PoolManager-style table
        // named PreloadCacheResources. createTypeMetatable then finishes that table.
        getTypeTable(l, "PreloadCacheResources");
        addMember(l, IsPreloaded_s);
        addMember(l, StartPreload_s);
        addMember(l, Pause_s);
        addMember(l, Continue_s);
        addMember(l, getProgress_s);
        addMember(l, getLoadedCount_s);
        addMember(l, getLoadingCount_s);
        addMember(l, SetPreloaded_s);
        createTypeMetatable(l, constructor, typeof(PreloadCacheResources), typeof(Utils.Singleton<PreloadCacheResources>));
    }
}
