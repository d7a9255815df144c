/*
 * Exposes DOTweenModuleUtils.Init to Lua through SLua. The wrapper pushes only true and returns 1
 * because Init yields no value, and reg registers it.
 */
using SLua;
using System;
using UnityEngine;
using LuaInterface;
using DG.Tweening;

public class Lua_DG_Tweening_DOTweenModuleUtils : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Init_s(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenModuleUtils.Init();
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "DG.Tweening.DOTweenModuleUtils");
		addMember(l, Init_s);
		createTypeMetatable(l, null, typeof(DG.Tweening.DOTweenModuleUtils));
	}
}
