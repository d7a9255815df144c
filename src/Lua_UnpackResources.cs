/*
 * Exposes the UnpackResources singleton to Lua through SLua. Every wrapper except the constructor
 * ignores its Lua arguments, takes the shared object from
 * Utils.Singleton<UnpackResources>.getInstance() and calls one method on it, so they all work on
 * the same instance. Query wrappers push true plus the value, the others push only true.
 */
using System;
using LuaInterface;
using SLua;
using Object = System.Object;

public class Lua_UnpackResources : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l) {
		try {
			UnpackResources o;
			o=new UnpackResources();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IsUnpacked_s(IntPtr l) {
		try {
			var v = Utils.Singleton<UnpackResources>.getInstance().IsUnpacked();
			pushValue(l,true);
			pushValue(l,v);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetUnpacked_s(IntPtr l) {
		try {
			Utils.Singleton<UnpackResources>.getInstance().SetUnpacked();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int StartUnpack_s(IntPtr l) {
		try {
			Utils.Singleton<UnpackResources>.getInstance().StartUnpack();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int getProgress_s(IntPtr l) {
		try {
			var v = Utils.Singleton<UnpackResources>.getInstance().getProgress();
			pushValue(l,true);
			pushValue(l,v);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int getLoadedCount_s(IntPtr l) {
		try {
			var v = Utils.Singleton<UnpackResources>.getInstance().getLoadedCount();
			pushValue(l,true);
			pushValue(l,v);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int getLoadingCount_s(IntPtr l) {
		try {
			var v = Utils.Singleton<UnpackResources>.getInstance().getLoadingCount();
			pushValue(l,true);
			pushValue(l,v);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UnpackResources");
		addMember(l,IsUnpacked_s);
		addMember(l,SetUnpacked_s);
		addMember(l,StartUnpack_s);
		addMember(l,getProgress_s);
		addMember(l,getLoadedCount_s);
		addMember(l,getLoadingCount_s);
		// Singleton<UnpackResources> is passed as the parent type so the Lua metatable chains to
		// it.
		createTypeMetatable(l,constructor, typeof(UnpackResources), typeof(Utils.Singleton<UnpackResources>));
	}
}
