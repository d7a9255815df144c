/*
 * Exposes DOTweenProShortcuts.DOSpiral to Lua through SLua, choosing between its Transform and
 * Rigidbody overloads by the types of the arguments on the stack. A matched call pushes true and
 * the resulting tween. An unmatched call pushes false and a message. reg registers the wrapper.
 */
using SLua;
using System;
using UnityEngine;
using LuaInterface;
using DG.Tweening;

public class Lua_DG_Tweening_DOTweenProShortcuts : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DOSpiral_s(IntPtr l)
	{
		try
		{
			int count = LuaDLL.lua_gettop(l);
			// matchType compares the stack from position 1 against the eight listed types. The
			// Transform form is tried first, so the Rigidbody branch runs only when this test
			// fails.
			if (matchType(l, count, 1, typeof(UnityEngine.Transform), typeof(float), typeof(System.Nullable<Vector3>), typeof(DG.Tweening.SpiralMode), typeof(float), typeof(float), typeof(float), typeof(bool)))
			{
				Transform _reference;
				checkType<Transform>(l, 1, out _reference);
				float _duration;
				checkType(l, 2, out _duration);
				Nullable<Vector3> _axis;
				// The axis is read with checkNullable rather than checkType because the parameter
				// is a Vector3?. The mode is read with checkEnum because SpiralMode is an enum.
				checkNullable<Vector3>(l, 3, out _axis);
				DG.Tweening.SpiralMode _mode;
				checkEnum<DG.Tweening.SpiralMode>(l, 4, out _mode);
				float _speed;
				checkType(l, 5, out _speed);
				float _depth;
				checkType(l, 6, out _depth);
				float _frequency;
				checkType(l, 7, out _frequency);
				bool _snapping;
				checkType(l, 8, out _snapping);
				var ret = DG.Tweening.DOTweenProShortcuts.DOSpiral(_reference,_duration,_axis,_mode,_speed,_depth,_frequency,_snapping);
				pushValue(l, true);
				pushValue(l, ret);
				return 2;
			}
			else if (matchType(l, count, 1, typeof(UnityEngine.Rigidbody), typeof(float), typeof(System.Nullable<Vector3>), typeof(DG.Tweening.SpiralMode), typeof(float), typeof(float), typeof(float), typeof(bool)))
			{
				Rigidbody _reference;
				checkType<Rigidbody>(l, 1, out _reference);
				float _duration;
				checkType(l, 2, out _duration);
				Nullable<Vector3> _axis;
				checkNullable<Vector3>(l, 3, out _axis);
				DG.Tweening.SpiralMode _mode;
				checkEnum<DG.Tweening.SpiralMode>(l, 4, out _mode);
				float _speed;
				checkType(l, 5, out _speed);
				float _depth;
				checkType(l, 6, out _depth);
				float _frequency;
				checkType(l, 7, out _frequency);
				bool _snapping;
				checkType(l, 8, out _snapping);
				var ret = DG.Tweening.DOTweenProShortcuts.DOSpiral(_reference,_duration,_axis,_mode,_speed,_depth,_frequency,_snapping);
				pushValue(l, true);
				pushValue(l, ret);
				return 2;
			}
			pushValue(l, false);
			LuaDLL.lua_pushstring(l, "No matched override function to call");
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "DG.Tweening.DOTweenProShortcuts");
		addMember(l, DOSpiral_s);
		createTypeMetatable(l, null, typeof(DG.Tweening.DOTweenProShortcuts));
	}
}
