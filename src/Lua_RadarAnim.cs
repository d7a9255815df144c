/*
 * Binds a radar animation component to Lua. Instance wrappers resolve the component with checkSelf
 * from stack index 1, and Get_s looks one up from a GameObject. The remaining wrappers read or
 * write its angle fields, target, mode flag and completion callback. reg adds each of these as a
 * method or property on the RadarAnim type table, with no constructor and with MonoBehaviour as
 * the parent type. Setters take the new value from index 2, since index 1 is the component. Each
 * wrapper pushes true before any result and reports exceptions through error(l, e).
 */
using System;
using LuaInterface;
using SLua;
using UnityEngine;

/// <summary>
/// Lua binding for the radar scan animation.
/// </summary>
public class Lua_RadarAnim : LuaObject
{
	/// <summary>
	/// Calls Reset on the component passed as self and returns only the success flag.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int Reset(IntPtr l)
	{
		try
		{
			RadarAnim self = (RadarAnim)checkSelf(l);
			self.Reset();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int Get_s(IntPtr l)
	{
		try
		{
			GameObject attachedObject;
			checkType<GameObject>(l, 1, out attachedObject);
			// Static lookup: the GameObject at index 1 is passed to RadarAnim.Get, and the
			// component that comes back is the second result.
			RadarAnim component = RadarAnim.Get(attachedObject);
			pushValue(l, true);
			pushValue(l, (UnityEngine.Object)component);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_OnCompletion(IntPtr l)
	{
		try
		{
			RadarAnim self = (RadarAnim)checkSelf(l);
			RadarAnim.VoidDelegate callback;
			// checkDelegate reports how Lua is assigning the callback. op 0 replaces OnCompletion,
			// 1 adds the handler and 2 removes it. Any other op value leaves the delegate
			// unchanged but still pushes true.
			int op = LuaDelegation.checkDelegate(l, 2, out callback);
			if (op == 0)
			{
				self.OnCompletion = callback;
			}
			else if (op == 1)
			{
				self.OnCompletion += callback;
			}
			else if (op == 2)
			{
				self.OnCompletion -= callback;
			}
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_beginAnlge(IntPtr l)
	{
		try
		{
			RadarAnim self = (RadarAnim)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.beginAnlge);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_beginAnlge(IntPtr l)
	{
		try
		{
			RadarAnim self = (RadarAnim)checkSelf(l);
			float value;
			// Each float setter, here for beginAnlge, reads a number from index 2 and stores it
			// without any range check. The matching getters push the current field after the
			// success flag.
			checkType(l, 2, out value);
			self.beginAnlge = value;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_endAngle(IntPtr l)
	{
		try
		{
			RadarAnim self = (RadarAnim)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.endAngle);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_endAngle(IntPtr l)
	{
		try
		{
			RadarAnim self = (RadarAnim)checkSelf(l);
			float value;
			checkType(l, 2, out value);
			self.endAngle = value;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_newAngle(IntPtr l)
	{
		try
		{
			RadarAnim self = (RadarAnim)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.newAngle);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_newAngle(IntPtr l)
	{
		try
		{
			RadarAnim self = (RadarAnim)checkSelf(l);
			float value;
			checkType(l, 2, out value);
			self.newAngle = value;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_m_Target(IntPtr l)
	{
		try
		{
			RadarAnim self = (RadarAnim)checkSelf(l);
			pushValue(l, true);
			// The target is cast to UnityEngine.Object so the object overload of pushValue is
			// used.
			pushValue(l, (UnityEngine.Object)self.m_Target);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_m_Target(IntPtr l)
	{
		try
		{
			RadarAnim self = (RadarAnim)checkSelf(l);
			GameObject target;
			// The new target GameObject comes from index 2 and replaces m_Target directly.
			checkType<GameObject>(l, 2, out target);
			self.m_Target = target;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_IsMode2(IntPtr l)
	{
		try
		{
			RadarAnim self = (RadarAnim)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.IsMode2);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_IsMode2(IntPtr l)
	{
		try
		{
			RadarAnim self = (RadarAnim)checkSelf(l);
			bool value;
			checkType(l, 2, out value);
			self.IsMode2 = value;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_enterAngle(IntPtr l)
	{
		try
		{
			RadarAnim self = (RadarAnim)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.enterAngle);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_enterAngle(IntPtr l)
	{
		try
		{
			RadarAnim self = (RadarAnim)checkSelf(l);
			float value;
			checkType(l, 2, out value);
			self.enterAngle = value;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_MaskAngle(IntPtr l)
	{
		try
		{
			RadarAnim self = (RadarAnim)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.MaskAngle);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_MaskAngle(IntPtr l)
	{
		try
		{
			RadarAnim self = (RadarAnim)checkSelf(l);
			float value;
			checkType(l, 2, out value);
			self.MaskAngle = value;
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
		getTypeTable(l, "RadarAnim");
		addMember(l, Reset);
		addMember(l, Get_s);
		// OnCompletion has a setter but a null getter, so Lua can assign, add or remove the
		// callback but cannot read it back. The true flag on these members registers them on
		// instances.
		addMember(l, "OnCompletion", null, set_OnCompletion, true);
		addMember(l, "beginAnlge", get_beginAnlge, set_beginAnlge, true);
		addMember(l, "endAngle", get_endAngle, set_endAngle, true);
		addMember(l, "newAngle", get_newAngle, set_newAngle, true);
		addMember(l, "m_Target", get_m_Target, set_m_Target, true);
		addMember(l, "IsMode2", get_IsMode2, set_IsMode2, true);
		addMember(l, "enterAngle", get_enterAngle, set_enterAngle, true);
		addMember(l, "MaskAngle", get_MaskAngle, set_MaskAngle, true);
		// A null constructor means Lua cannot create RadarAnim through the type table. Components
		// are reached through Get_s or through other bound calls that return them.
		createTypeMetatable(l, null, typeof(RadarAnim), typeof(UnityEngine.MonoBehaviour));
	}
}
