/*
 * Exposes the static helpers of UnityEngineTools to Lua scripts through SLua. Each wrapper reads
 * its arguments from the Lua stack by position, calls the matching static member, then pushes true
 * followed by any result and returns how many values it pushed. An exception is caught and passed
 * to error(l,e), so it goes back to Lua as an error rather than escaping the callback. reg must be
 * called with a Lua state to build the UnityEngineTools type table, attach every wrapper and
 * finish the metatable with the constructor.
 */
using System;
using LuaInterface;
using SLua;
using Object = System.Object;

public class Lua_UnityEngineTools : LuaObject {
	/// <summary>
	/// Lua constructor: gives Lua two values, the success flag and a fresh UnityEngineTools
	/// instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l) {
		try {
			UnityEngineTools o;
			o=new UnityEngineTools();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Quit_s(IntPtr l) {
		// Argument 1 must check as a string; a wrong type throws inside checkType and the catch
		// reports it as a Lua error. Only the flag is pushed, so Lua receives one value.
		try {
			System.String a1;
			checkType(l,1,out a1);
			UnityEngineTools.Quit(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OpenURL_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			UnityEngineTools.OpenURL(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int platform_s(IntPtr l) {
		// Returns two values to Lua: the success flag and the Int32 that platform computes from
		// the string argument.
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.Int32 v=UnityEngineTools.platform(a1);
			pushValue(l,true);
			pushValue(l,v);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Log_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			UnityEngineTools.Log(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int LogWarning_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			UnityEngineTools.LogWarning(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int LogError_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			UnityEngineTools.LogError(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetStrFontlenByText_s(IntPtr l) {
		// Arguments are positional: the Text must sit in slot 1 and the string in slot 2, and the
		// Single result follows the flag.
		try {
			UnityEngine.UI.Text a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.Single v=UnityEngineTools.GetStrFontlenByText(a1,a2);
			pushValue(l,true);
			pushValue(l,v);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IOSPay_GetLostOrder_s(IntPtr l) {
		try {
			UnityEngineTools.IOSPay_GetLostOrder();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IOSPay_DelOrderNum_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			UnityEngineTools.IOSPay_DelOrderNum(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Instantiate_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			// Whatever Instantiate yields is pushed after the flag, so Lua sees (true, result).
			var ret=UnityEngineTools.Instantiate(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Destroy_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			UnityEngineTools.Destroy(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DestroyMono_s(IntPtr l) {
		try {
			// Unlike Destroy_s and DestroyImmediate_s, this accepts any UnityEngine.Object, not
			// only a GameObject.
			UnityEngine.Object a1;
			checkType(l,1,out a1);
			UnityEngineTools.DestroyMono(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DestroyImmediate_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			UnityEngineTools.DestroyImmediate(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_bindString(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,UnityEngineTools.bindString);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_bindString(IntPtr l) {
		try {
			System.String v;
			// The new value is read from slot 2 because SLua property setters receive the receiver
			// in slot 1 and the assigned value after it.
			checkType(l,2,out v);
			UnityEngineTools.bindString=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		// Order matters here: the type table must be fetched first and createTypeMetatable closes
		// the registration, so any new member has to be added between those two calls.
		getTypeTable(l,"UnityEngineTools");
		addMember(l,Quit_s);
		addMember(l,OpenURL_s);
		addMember(l,platform_s);
		addMember(l,Log_s);
		addMember(l,LogWarning_s);
		addMember(l,LogError_s);
		addMember(l,GetStrFontlenByText_s);
		addMember(l,IOSPay_GetLostOrder_s);
		addMember(l,IOSPay_DelOrderNum_s);
		addMember(l,Instantiate_s);
		addMember(l,Destroy_s);
		addMember(l,DestroyMono_s);
		addMember(l,DestroyImmediate_s);
		// Registers bindString as a named property with both accessors; false marks it as static
		// rather than per-instance.
		addMember(l,"bindString",get_bindString,set_bindString,false);
		createTypeMetatable(l,constructor, typeof(UnityEngineTools));
	}
}
