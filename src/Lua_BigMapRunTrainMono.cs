/*
 * Binds BigMapRunTrainMono to Lua through SLua so scripts can drive it. Ten wrapper functions
 * forward calls such as InitPath, AddTrain and MoveTains to the component, and thirteen
 * getter/setter pairs expose its fields. Every wrapper follows one protocol: the receiver is read
 * from stack slot 1 and arguments from slot 2 on, a leading true is pushed on success, and any
 * exception is routed to SLua.LuaObject.error. No wrapper checks values beyond their Lua type, so
 * ranges, array lengths and index bounds are left to the component. reg is what makes all of these
 * visible to Lua under the name BigMapRunTrainMono.
 */
using System;
using UnityEngine;
public class Lua_BigMapRunTrainMono : SLua.LuaObject
{
	/// <summary>
	/// Reads one number from slot 2 as a float and passes it to MoveTains; a call
	/// obj:MoveTains(0.5) gives time = 0.5. Only the success flag comes back to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int MoveTains(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			float time;
			SLua.LuaObject.checkType(l, 2, out time);
			self.MoveTains(time);
			SLua.LuaObject.pushValue(l, true);
			result = 1;
		}
		catch (Exception e)
		{
			// The exception may come from inside MoveTains itself, so the component can already be
			// partly changed when this error result is returned.
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	/// <summary>
	/// Takes no arguments past the receiver, and any extra Lua arguments are never read.
	/// StartMoveTrain, ClearData, SetCamera and Stop share this shape.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int SetTrains(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			self.SetTrains();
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
	/// The wrapper imposes no call order and does not check that InitPath or AddTrain ran first.
	/// Whatever StartMoveTrain needs must already be set up by the Lua caller.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int StartMoveTrain(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			self.StartMoveTrain();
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
	/// checkArray reads the Lua values in slots 2 and 3 as a Vector3[] and an int[]. Both arrays
	/// are passed as read, with no check that their lengths match or that either is non-empty; for
	/// obj:InitPath({v1, v2, v3}, {1, -1}), InitPath receives three points and two directions.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int InitPath(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			Vector3[] paths;
			SLua.LuaObject.checkArray<Vector3>(l, 2, out paths);
			int[] directions;
			SLua.LuaObject.checkArray<int>(l, 3, out directions);
			self.InitPath(paths, directions);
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
	/// The generic checkType&lt;GameObject&gt; overload reads the Unity object in slot 2, and slot
	/// 3 is read as an int. For obj:AddTrain(go, 2) the component gets a1 = go and a2 = 2; a value
	/// in slot 2 that is not a GameObject throws and is reported through the catch.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int AddTrain(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			GameObject a1;
			SLua.LuaObject.checkType<GameObject>(l, 2, out a1);
			int a2;
			SLua.LuaObject.checkType(l, 3, out a2);
			self.AddTrain(a1, a2);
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
	/// Same shape as AddTrain, but with a Vector3 in slot 2 instead of a GameObject, followed by an
	/// int in slot 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int AddPoint(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			Vector3 a1;
			SLua.LuaObject.checkType(l, 2, out a1);
			int a2;
			SLua.LuaObject.checkType(l, 3, out a2);
			self.AddPoint(a1, a2);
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
	/// The wrapper class holds no state of its own, so ClearData affects only what
	/// BigMapRunTrainMono keeps.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int ClearData(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			self.ClearData();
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
	/// Calls SetCamera with nothing but the receiver. Camera fields exposed below, such as
	/// cameraSize or bSetCamera, can be assigned from Lua before this call, but the wrapper passes
	/// none of them explicitly.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int SetCamera(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			self.SetCamera();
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
	static public int Stop(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			self.Stop();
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
	/// The int in slot 2 reaches TainMoveEnd without a bounds check. An out-of-range index fails
	/// only if TainMoveEnd itself throws, and the catch then reports it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int TainMoveEnd(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			int index;
			SLua.LuaObject.checkType(l, 2, out index);
			self.TainMoveEnd(index);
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
	/// Every property getter here pushes the success flag first and the field second, returning 2;
	/// for speed = 3.5, the Lua stack receives true, 3.5.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_speed(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.speed);
			result = 2;
		}
		catch (Exception e)
		{
			// If the read fails, for example because slot 1 is not a BigMapRunTrainMono, no value
			// is pushed and the error handler's count is returned instead.
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	/// <summary>
	/// Setters read the new value from slot 2, because slot 1 holds the receiver. They assign it
	/// directly to the field with no range check and return only the success flag, so a zero or
	/// negative speed is stored as given.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_speed(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			float v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.speed = v;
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
	static public int get_trainDis(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.trainDis);
			result = 2;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	/// <summary>
	/// trainDis is stored exactly as the float read from Lua. The wrapper does no clamping and
	/// recomputes nothing that depends on it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_trainDis(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			float v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.trainDis = v;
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
	static public int get_privot(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.privot);
			result = 2;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	/// <summary>
	/// privot is the key registered in reg for this pair, so Lua scripts must use that spelling.
	/// Renaming the field on the component means renaming both the accessors here and the
	/// registered key.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_privot(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			float v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.privot = v;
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
	static public int get_scale(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.scale);
			result = 2;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	/// <summary>
	/// scale is stored as given; zero or negative values are not rejected here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_scale(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			float v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.scale = v;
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
	static public int get_cameraSize(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.cameraSize);
			result = 2;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_cameraSize(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			float v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.cameraSize = v;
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
	static public int get_moveToSize(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.moveToSize);
			result = 2;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_moveToSize(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			float v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.moveToSize = v;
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
	static public int get_cameraMoveSpeed(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.cameraMoveSpeed);
			result = 2;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	/// <summary>
	/// cameraMoveSpeed, cameraMoveDuration and cameraMoveDelay are set independently. The wrapper
	/// keeps no relation between them, so setting one never adjusts the others.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_cameraMoveSpeed(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			float v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.cameraMoveSpeed = v;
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
	static public int get_startMoveTime(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.startMoveTime);
			result = 2;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	/// <summary>
	/// As with the other float setters, a Lua integer such as 2 reaches startMoveTime as 2.0f
	/// through checkType's float overload.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_startMoveTime(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			float v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.startMoveTime = v;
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
	static public int get_cameraMoveDuration(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.cameraMoveDuration);
			result = 2;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_cameraMoveDuration(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			float v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.cameraMoveDuration = v;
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
	static public int get_cameraMoveDelay(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.cameraMoveDelay);
			result = 2;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_cameraMoveDelay(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			float v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.cameraMoveDelay = v;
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
	static public int get_bSetCamera(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.bSetCamera);
			result = 2;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	/// <summary>
	/// bSetCamera, bMoveCamera and autoSetCamera are plain bool fields. Setting one from Lua only
	/// stores the flag; the wrapper calls nothing on the component besides the assignment.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_bSetCamera(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			bool v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.bSetCamera = v;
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
	static public int get_bMoveCamera(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.bMoveCamera);
			result = 2;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_bMoveCamera(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			bool v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.bMoveCamera = v;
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
	/// Bool getters return the same two-value shape as the float ones. For autoSetCamera = false,
	/// Lua receives true, false, where the first true only means the read succeeded.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_autoSetCamera(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.autoSetCamera);
			result = 2;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_autoSetCamera(IntPtr l)
	{
		int result;
		try
		{
			BigMapRunTrainMono self = (BigMapRunTrainMono)SLua.LuaObject.checkSelf(l);
			bool v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.autoSetCamera = v;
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
	/// Order matters here. getTypeTable opens the table named BigMapRunTrainMono, each addMember
	/// call adds to that open table, and createTypeMetatable finishes it. Methods are added by
	/// delegate alone, while properties are registered under an explicit string key with a getter
	/// and a setter; the trailing true marks them as instance members.
	/// </summary>
	public static void reg(IntPtr l)
	{
		SLua.LuaObject.getTypeTable(l, "BigMapRunTrainMono");
		SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.MoveTains));
		SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.SetTrains));
		SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.StartMoveTrain));
		SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.InitPath));
		SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.AddTrain));
		SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.AddPoint));
		SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.ClearData));
		SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.SetCamera));
		SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.Stop));
		SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.TainMoveEnd));
		// Each of the thirteen properties gets both a getter and a setter, so Lua can read and
		// write all of them.
		SLua.LuaObject.addMember(l, "speed", new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.get_speed), new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.set_speed), true);
		SLua.LuaObject.addMember(l, "trainDis", new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.get_trainDis), new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.set_trainDis), true);
		SLua.LuaObject.addMember(l, "privot", new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.get_privot), new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.set_privot), true);
		SLua.LuaObject.addMember(l, "scale", new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.get_scale), new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.set_scale), true);
		SLua.LuaObject.addMember(l, "cameraSize", new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.get_cameraSize), new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.set_cameraSize), true);
		SLua.LuaObject.addMember(l, "moveToSize", new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.get_moveToSize), new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.set_moveToSize), true);
		SLua.LuaObject.addMember(l, "cameraMoveSpeed", new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.get_cameraMoveSpeed), new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.set_cameraMoveSpeed), true);
		SLua.LuaObject.addMember(l, "startMoveTime", new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.get_startMoveTime), new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.set_startMoveTime), true);
		SLua.LuaObject.addMember(l, "cameraMoveDuration", new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.get_cameraMoveDuration), new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.set_cameraMoveDuration), true);
		SLua.LuaObject.addMember(l, "cameraMoveDelay", new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.get_cameraMoveDelay), new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.set_cameraMoveDelay), true);
		SLua.LuaObject.addMember(l, "bSetCamera", new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.get_bSetCamera), new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.set_bSetCamera), true);
		SLua.LuaObject.addMember(l, "bMoveCamera", new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.get_bMoveCamera), new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.set_bMoveCamera), true);
		SLua.LuaObject.addMember(l, "autoSetCamera", new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.get_autoSetCamera), new LuaInterface.LuaCSFunction(Lua_BigMapRunTrainMono.set_autoSetCamera), true);
		// MonoBehaviour is passed as the parent type, and this call must stay after every
		// addMember because it finishes the table they fill.
		SLua.LuaObject.createTypeMetatable(l, null, typeof(BigMapRunTrainMono), typeof(MonoBehaviour));
	}
}
