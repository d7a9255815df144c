/*
 * Exposes BezierMoveTwo to Lua through SLua. Each static function reads the receiver and its
 * arguments off the Lua stack, calls the matching member of the component, and pushes a leading
 * true so the caller can tell success from failure. Getters push that flag plus the value and
 * report two results, while methods and setters push only the flag and report one. Any exception
 * thrown while reading arguments or running the member is caught and passed to
 * SLua.LuaObject.error, whose return becomes the result count. reg publishes all of these under
 * the type name and links the type to MonoBehaviour.
 */
using System;
using UnityEngine;
public class Lua_BezierMoveTwo : SLua.LuaObject
{
	/// <summary>
	/// Forwards six arguments to ResetData. For a Lua call obj:ResetData(p1, p2, p3, p4, x, y),
	/// slot 1 holds obj and slots 2 to 7 hold the arguments in order, so p1 to p4 must be vectors
	/// and x, y numbers. A wrong type makes checkType throw, and the catch below turns that into an
	/// error result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int ResetData(IntPtr l)
	{
		int result;
		try
		{
			// checkSelf reads the receiver from slot 1, which is why every declared argument
			// starts at slot 2. If that object is not a BezierMoveTwo, the cast throws and the
			// catch reports it.
			BezierMoveTwo self = (BezierMoveTwo)SLua.LuaObject.checkSelf(l);
			Vector3 a1;
			SLua.LuaObject.checkType(l, 2, out a1);
			Vector3 a2;
			SLua.LuaObject.checkType(l, 3, out a2);
			Vector3 a3;
			SLua.LuaObject.checkType(l, 4, out a3);
			Vector3 a4;
			SLua.LuaObject.checkType(l, 5, out a4);
			float a5;
			SLua.LuaObject.checkType(l, 6, out a5);
			float a6;
			SLua.LuaObject.checkType(l, 7, out a6);
			self.ResetData(a1, a2, a3, a4, a5, a6);
			// ResetData returns nothing to Lua. The single true only marks success, and result 1
			// is the count of values pushed.
			SLua.LuaObject.pushValue(l, true);
			result = 1;
		}
		catch (Exception e)
		{
			// No success flag is pushed on this path; the returned count comes from SLua's error
			// handler.
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	/// <summary>
	/// Reads an int from slot 2 and a string from slot 3 and passes both unchanged to SetComplete.
	/// What the pair means is decided by BezierMoveTwo, not here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int SetComplete(IntPtr l)
	{
		int result;
		try
		{
			BezierMoveTwo self = (BezierMoveTwo)SLua.LuaObject.checkSelf(l);
			int a1;
			SLua.LuaObject.checkType(l, 2, out a1);
			string a2;
			SLua.LuaObject.checkType(l, 3, out a2);
			self.SetComplete(a1, a2);
			SLua.LuaObject.pushValue(l, true);
			result = 1;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int StartMove(IntPtr l)
	{
		int result;
		try
		{
			BezierMoveTwo self = (BezierMoveTwo)SLua.LuaObject.checkSelf(l);
			self.StartMove();
			SLua.LuaObject.pushValue(l, true);
			result = 1;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int PauseMove(IntPtr l)
	{
		int result;
		try
		{
			BezierMoveTwo self = (BezierMoveTwo)SLua.LuaObject.checkSelf(l);
			self.PauseMove();
			SLua.LuaObject.pushValue(l, true);
			result = 1;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	/// <summary>
	/// Getter pattern shared by isWord, isRotate and defaultAngle. The success flag is pushed
	/// before the value, so the value sits second and the count is 2; for isWord = false, Lua
	/// receives true, false.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_isWord(IntPtr l)
	{
		int result;
		try
		{
			BezierMoveTwo self = (BezierMoveTwo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.isWord);
			result = 2;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_isWord(IntPtr l)
	{
		int result;
		try
		{
			BezierMoveTwo self = (BezierMoveTwo)SLua.LuaObject.checkSelf(l);
			bool a;
			SLua.LuaObject.checkType(l, 2, out a);
			self.isWord = a;
			SLua.LuaObject.pushValue(l, true);
			result = 1;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_isRotate(IntPtr l)
	{
		int result;
		try
		{
			BezierMoveTwo self = (BezierMoveTwo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.isRotate);
			result = 2;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_isRotate(IntPtr l)
	{
		int result;
		try
		{
			BezierMoveTwo self = (BezierMoveTwo)SLua.LuaObject.checkSelf(l);
			bool a;
			SLua.LuaObject.checkType(l, 2, out a);
			self.isRotate = a;
			SLua.LuaObject.pushValue(l, true);
			result = 1;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_defaultAngle(IntPtr l)
	{
		int result;
		try
		{
			BezierMoveTwo self = (BezierMoveTwo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.defaultAngle);
			result = 2;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_defaultAngle(IntPtr l)
	{
		int result;
		try
		{
			BezierMoveTwo self = (BezierMoveTwo)SLua.LuaObject.checkSelf(l);
			float a;
			SLua.LuaObject.checkType(l, 2, out a);
			self.defaultAngle = a;
			SLua.LuaObject.pushValue(l, true);
			result = 1;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	/// <summary>
	/// Lua can change OnComplete only through this setter. checkDelegate converts the Lua argument
	/// in slot 2 into a MoveOverCallback and reports an op code: 0 replaces every existing handler
	/// with v, 1 appends v, and 2 removes v. Any other op leaves OnComplete untouched but still
	/// reports success.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_OnComplete(IntPtr l)
	{
		int result;
		try
		{
			BezierMoveTwo self = (BezierMoveTwo)SLua.LuaObject.checkSelf(l);
			BezierMoveTwo.MoveOverCallback v;
			int op = SLua.LuaDelegation.checkDelegate(l, 2, out v);
			if (op == 0)
			{
				self.OnComplete = v;
			}
			else if (op == 1)
			{
				self.OnComplete += v;
			}
			else if (op == 2)
			{
				self.OnComplete -= v;
			}
			SLua.LuaObject.pushValue(l, true);
			result = 1;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	public static void reg(IntPtr l)
	{
		SLua.LuaObject.getTypeTable(l, "BezierMoveTwo");
		SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_BezierMoveTwo.ResetData));
		SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_BezierMoveTwo.SetComplete));
		SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_BezierMoveTwo.StartMove));
		SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_BezierMoveTwo.PauseMove));
		SLua.LuaObject.addMember(l, "isWord", new LuaInterface.LuaCSFunction(Lua_BezierMoveTwo.get_isWord), new LuaInterface.LuaCSFunction(Lua_BezierMoveTwo.set_isWord), true);
		SLua.LuaObject.addMember(l, "isRotate", new LuaInterface.LuaCSFunction(Lua_BezierMoveTwo.get_isRotate), new LuaInterface.LuaCSFunction(Lua_BezierMoveTwo.set_isRotate), true);
		SLua.LuaObject.addMember(l, "defaultAngle", new LuaInterface.LuaCSFunction(Lua_BezierMoveTwo.get_defaultAngle), new LuaInterface.LuaCSFunction(Lua_BezierMoveTwo.set_defaultAngle), true);
		// The getter slot is null, so Lua can assign, add or remove OnComplete handlers but cannot
		// read the delegate back.
		SLua.LuaObject.addMember(l, "OnComplete", null, new LuaInterface.LuaCSFunction(Lua_BezierMoveTwo.set_OnComplete), true);
		// Finishes the type table opened by getTypeTable. MonoBehaviour is given as the parent
		// type for members not listed here.
		SLua.LuaObject.createTypeMetatable(l, null, typeof(BezierMoveTwo), typeof(MonoBehaviour));
	}
}
