/*
 * Binds the static methods of DG.Tweening.DOTweenModuleUnityVersion to Lua through SLua. Each
 * wrapper reads its arguments from the Lua stack by position, starting at 1, and calls the library
 * method. It then pushes true followed by the result and returns 2, so Lua receives a status flag
 * and the value. Exceptions are caught and passed to error, whose return value becomes the result
 * count. reg adds the wrappers to the type table before the metatable is created.
 */
using SLua;
using System;
using UnityEngine;
using LuaInterface;
using DG.Tweening;

public class Lua_DG_Tweening_DOTweenModuleUnityVersion : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DOGradientColor_s(IntPtr l)
	{
		try
		{
			// The overload is chosen by argument count alone. With 3 arguments the order is
			// material, gradient, time; with 4, a property name string is inserted at position 3,
			// before the time. Argument types are not compared before a branch is picked.
			int count = LuaDLL.lua_gettop(l);
			if (count == 3)
			{
				Material _s;
				checkType<Material>(l, 1, out _s);
				Gradient _from;
				checkType<Gradient>(l, 2, out _from);
				float _time;
				checkType(l, 3, out _time);
				var ret = DG.Tweening.DOTweenModuleUnityVersion.DOGradientColor(_s, _from, _time);
				pushValue(l, true);
				pushValue(l, ret);
				return 2;
			}
			else if (count == 4)
			{
				Material _s;
				checkType<Material>(l, 1, out _s);
				Gradient _from;
				checkType<Gradient>(l, 2, out _from);
				string _property;
				checkType(l, 3, out _property);
				float _time;
				checkType(l, 4, out _time);
				var ret = DG.Tweening.DOTweenModuleUnityVersion.DOGradientColor(_s, _from, _property, _time);
				pushValue(l, true);
				pushValue(l, ret);
				return 2;
			}
			// Any other count, such as 2 or 5, ends up here and returns false with a message
			// instead of throwing.
			pushValue(l, false);
			LuaDLL.lua_pushstring(l, "No matched override function to call");
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int WaitForCompletion_s(IntPtr l)
	{
		try
		{
			// Position 1 is the tween and position 2 is the yieldLoops flag; Completion, Rewind,
			// Kill and Start all use this two-argument layout.
			Tween _t;
			checkType(l, 1, out _t);
			bool _yieldLoops;
			checkType(l, 2, out _yieldLoops);
			var ret = DG.Tweening.DOTweenModuleUnityVersion.WaitForCompletion(_t,_yieldLoops);
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int WaitForRewind_s(IntPtr l)
	{
		try
		{
			Tween _t;
			checkType(l, 1, out _t);
			bool _yieldLoops;
			checkType(l, 2, out _yieldLoops);
			var ret = DG.Tweening.DOTweenModuleUnityVersion.WaitForRewind(_t,_yieldLoops);
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int WaitForKill_s(IntPtr l)
	{
		try
		{
			Tween _t;
			checkType(l, 1, out _t);
			bool _yieldLoops;
			checkType(l, 2, out _yieldLoops);
			var ret = DG.Tweening.DOTweenModuleUnityVersion.WaitForKill(_t,_yieldLoops);
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int WaitForElapsedLoops_s(IntPtr l)
	{
		try
		{
			Tween _t;
			checkType(l, 1, out _t);
			// The loop count sits between the tween and the flag, so yieldLoops is read from
			// position 3 here, as in WaitForPosition.
			int _elapsedLoops;
			checkType(l, 2, out _elapsedLoops);
			bool _yieldLoops;
			checkType(l, 3, out _yieldLoops);
			var ret = DG.Tweening.DOTweenModuleUnityVersion.WaitForElapsedLoops(_t,_elapsedLoops,_yieldLoops);
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int WaitForPosition_s(IntPtr l)
	{
		try
		{
			Tween _t;
			checkType(l, 1, out _t);
			float _position;
			checkType(l, 2, out _position);
			bool _yieldLoops;
			checkType(l, 3, out _yieldLoops);
			var ret = DG.Tweening.DOTweenModuleUnityVersion.WaitForPosition(_t,_position,_yieldLoops);
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int WaitForStart_s(IntPtr l)
	{
		try
		{
			Tween _t;
			checkType(l, 1, out _t);
			bool _yieldLoops;
			checkType(l, 2, out _yieldLoops);
			var ret = DG.Tweening.DOTweenModuleUnityVersion.WaitForStart(_t,_yieldLoops);
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	static public void reg(IntPtr l)
	{
		// Lua code uses this name to reach these functions. The members are added after the table
		// is fetched and before createTypeMetatable is called.
		getTypeTable(l, "DG.Tweening.DOTweenModuleUnityVersion");
		addMember(l, DOGradientColor_s);
		addMember(l, WaitForCompletion_s);
		addMember(l, WaitForRewind_s);
		addMember(l, WaitForKill_s);
		addMember(l, WaitForElapsedLoops_s);
		addMember(l, WaitForPosition_s);
		addMember(l, WaitForStart_s);
		createTypeMetatable(l, null, typeof(DG.Tweening.DOTweenModuleUnityVersion));
	}
}
