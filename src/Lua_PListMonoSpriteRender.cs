/*
 * Exposes the PListMonoSpriteRender component to Lua through SLua, using one static function per
 * method, field getter and field setter. Each function takes the component from the Lua stack,
 * reads its arguments in the next slots, calls or assigns on the component, and pushes true as a
 * leading success value. Getters then push the value as well. Any exception is caught and passed
 * to error, so a failure is reported to Lua instead of passing through the native call. reg binds
 * all these functions and the property pairs to the type table, then builds a metatable whose
 * parent is MonoBehaviour.
 */
using System;
using LuaInterface;
using SLua;
using UnityEngine;
using UnityEngine.U2D;

/// <summary>
/// Holds no state of its own: every function works only on the Lua stack passed in as l and on the
/// component taken from that stack.
/// </summary>
public class Lua_PListMonoSpriteRender : LuaObject
{
	/// <summary>
	/// MonoPInvokeCallback marks the method as one that native code calls back into, which
	/// ahead-of-time builds such as IL2CPP need for static methods handed to Lua as C function
	/// pointers. Every function below carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ChangepListName(IntPtr l) {
		try {
			// checkSelf takes the receiver from stack slot 1, so the first real argument is in
			// slot 2. A Lua call written with a colon, obj:ChangepListName(name), puts obj in that
			// slot.
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			string name;
			checkType(l, 2, out name);
			self.ChangepListName(name);
			// Only the success flag is pushed, because ChangepListName gives no result. The return
			// value 1 tells Lua how many values to take from the stack.
			pushValue(l, true);
			return 1;
		} catch (Exception e) {
			// The count that error returns becomes this function's result. A failed cast in
			// checkSelf or a rejected argument in checkType ends here, as does an exception from
			// the component call.
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetSprite(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			int frame;
			// Slot 2 holds the frame index. Nothing here checks it against the number of frames,
			// so any range handling is left to SetSprite.
			checkType(l, 2, out frame);
			self.SetSprite(frame);
			pushValue(l, true);
			return 1;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Init(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			// Init takes no arguments, so this wrapper reads nothing past the receiver in slot 1.
			self.Init();
			pushValue(l, true);
			return 1;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int RestartWhenPlay(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			bool playIfNotPlaying;
			// The boolean in slot 2 is passed on unchanged; this wrapper gives it no meaning of
			// its own.
			checkType(l, 2, out playIfNotPlaying);
			self.RestartWhenPlay(playIfNotPlaying);
			pushValue(l, true);
			return 1;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Play(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			bool force;
			// Play reads two arguments in a fixed order: slot 2 is force and slot 3 is param. Lua
			// callers must pass them in that order.
			checkType(l, 2, out force);
			int param;
			checkType(l, 3, out param);
			self.Play(force, param);
			pushValue(l, true);
			return 1;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int PlayReverse(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			bool force;
			checkType(l, 2, out force);
			int param;
			checkType(l, 3, out param);
			// PlayReverse uses the same layout as Play, a boolean in slot 2 and an integer in slot
			// 3, so a Lua caller can switch between the two without changing its arguments.
			self.PlayReverse(force, param);
			pushValue(l, true);
			return 1;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Continue(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			// Continue takes no arguments beyond the receiver.
			self.Continue();
			pushValue(l, true);
			return 1;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Pause(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			int param;
			// Pause reads one integer from slot 2 and passes it straight through.
			checkType(l, 2, out param);
			self.Pause(param);
			pushValue(l, true);
			return 1;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int StartBlink(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			float rate;
			// StartBlink reads a float rate from slot 2 and an integer maxTimes from slot 3.
			// Neither value is checked here, so zero or negative values reach the component
			// unchanged.
			checkType(l, 2, out rate);
			int maxTimes;
			checkType(l, 3, out maxTimes);
			self.StartBlink(rate, maxTimes);
			pushValue(l, true);
			return 1;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DelRefCount_s(IntPtr l) {
		try {
			string atlasName;
			// This is a static entry with no receiver, so the atlas name is read from slot 1
			// instead of slot 2. It then goes to the static DelRefCount rather than to any
			// instance.
			checkType(l, 1, out atlasName);
			PListMonoSpriteRender.DelRefCount(atlasName);
			pushValue(l, true);
			return 1;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_atlas(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			// A getter returns 2: the success flag first and the field value second. A Lua caller
			// therefore receives true followed by the value.
			pushValue(l, true);
			pushValue(l, self.atlas);
			return 2;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_atlas(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			SpriteAtlas value;
			// The atlas value in slot 2 is stored in the field as is, with no check on it.
			checkType(l, 2, out value);
			self.atlas = value;
			pushValue(l, true);
			return 1;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_spriteRenderFirst(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.spriteRenderFirst);
			return 2;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_spriteRenderFirst(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			GameObject value;
			// spriteRenderFirst is typed as a GameObject, so slot 2 must convert to one.
			checkType(l, 2, out value);
			self.spriteRenderFirst = value;
			pushValue(l, true);
			return 1;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_pListName(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.pListName);
			return 2;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_pListName(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			string value;
			checkType(l, 2, out value);
			// Assigns the field directly without calling ChangepListName. Whatever that method
			// does beyond storing the name is therefore skipped when Lua sets pListName as a
			// property.
			self.pListName = value;
			pushValue(l, true);
			return 1;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_frameSpeed(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.frameSpeed);
			return 2;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_frameSpeed(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			float value;
			checkType(l, 2, out value);
			// frameSpeed is read as a float. No sign or zero check is made before it is stored.
			self.frameSpeed = value;
			pushValue(l, true);
			return 1;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_bStartOnAwake(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.bStartOnAwake);
			return 2;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_bStartOnAwake(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			bool value;
			checkType(l, 2, out value);
			self.bStartOnAwake = value;
			pushValue(l, true);
			return 1;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_bLoop(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.bLoop);
			return 2;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_bLoop(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			bool value;
			checkType(l, 2, out value);
			self.bLoop = value;
			pushValue(l, true);
			return 1;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_delay(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.delay);
			return 2;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_delay(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			float value;
			checkType(l, 2, out value);
			// delay is stored as given, with no check on its range.
			self.delay = value;
			pushValue(l, true);
			return 1;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_fLoopInterval(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.fLoopInterval);
			return 2;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_fLoopInterval(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			float value;
			checkType(l, 2, out value);
			// fLoopInterval is stored as given, with no lower bound applied here.
			self.fLoopInterval = value;
			pushValue(l, true);
			return 1;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_bLoopIntervalHide(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.bLoopIntervalHide);
			return 2;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_bLoopIntervalHide(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			bool value;
			checkType(l, 2, out value);
			self.bLoopIntervalHide = value;
			pushValue(l, true);
			return 1;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_bShowFirstWhenStop(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.bShowFirstWhenStop);
			return 2;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_bShowFirstWhenStop(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			bool value;
			checkType(l, 2, out value);
			self.bShowFirstWhenStop = value;
			pushValue(l, true);
			return 1;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_bPlayOverHide(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.bPlayOverHide);
			return 2;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_bPlayOverHide(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			bool value;
			checkType(l, 2, out value);
			self.bPlayOverHide = value;
			pushValue(l, true);
			return 1;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_bPauseByBattle(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.bPauseByBattle);
			return 2;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_bPauseByBattle(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			bool value;
			checkType(l, 2, out value);
			// This setter follows the same pattern as every field setter: read slot 2 into the
			// field's type, assign it, and return only the success flag.
			self.bPauseByBattle = value;
			pushValue(l, true);
			return 1;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_iParam(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.iParam);
			return 2;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_iParam(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			int value;
			checkType(l, 2, out value);
			// iParam is a plain integer field. This setter is separate from the integer arguments
			// passed to Play, PlayReverse and Pause.
			self.iParam = value;
			pushValue(l, true);
			return 1;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_onFinish(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			PListMonoSpriteRender.onFinishDelegate callback;
			// checkDelegate reads the Lua value in slot 2 into a delegate and returns a code for
			// how to apply it. 0 replaces the current handlers, 1 adds callback to them and 2
			// removes it. Any other code leaves onFinish unchanged but still returns true.
			int op = LuaDelegation.checkDelegate(l, 2, out callback);
			if (op == 0)
				self.onFinish = callback;
			else if (op == 1)
				self.onFinish += callback;
			else if (op == 2)
				self.onFinish -= callback;
			pushValue(l, true);
			return 1;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_onKeyFrame(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			PListMonoSpriteRender.onFinishDelegate callback;
			// onKeyFrame uses the same onFinishDelegate type as onFinish, so one Lua function
			// shape serves both. The same 0/1/2 codes decide between replacing, adding and
			// removing.
			int op = LuaDelegation.checkDelegate(l, 2, out callback);
			if (op == 0)
				self.onKeyFrame = callback;
			else if (op == 1)
				self.onKeyFrame += callback;
			else if (op == 2)
				self.onKeyFrame -= callback;
			pushValue(l, true);
			return 1;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_mKeyframe(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			pushValue(l, true);
			// mKeyframe is returned as an integer after the success flag, like every other getter.
			pushValue(l, self.mKeyframe);
			return 2;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_mKeyframe(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			int value;
			checkType(l, 2, out value);
			self.mKeyframe = value;
			pushValue(l, true);
			return 1;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_isPlaying(IntPtr l) {
		try {
			PListMonoSpriteRender self = (PListMonoSpriteRender)checkSelf(l);
			pushValue(l, true);
			// isPlaying has only this getter. reg registers it with a null setter, so Lua can read
			// it but cannot assign it.
			pushValue(l, self.isPlaying);
			return 2;
		} catch (Exception e) {
			return error(l, e);
		}
	}

	public static void reg(IntPtr l) {
		// getTypeTable opens the table for the Lua name PListMonoSpriteRender. Each addMember call
		// that follows adds to that table until createTypeMetatable finishes it.
		getTypeTable(l, "PListMonoSpriteRender");
		// Each plain function is added under its own method name, so Lua sees the same names as
		// the C# methods.
		addMember(l, ChangepListName);
		addMember(l, SetSprite);
		addMember(l, Init);
		addMember(l, RestartWhenPlay);
		addMember(l, Play);
		addMember(l, PlayReverse);
		addMember(l, Continue);
		addMember(l, Pause);
		addMember(l, StartBlink);
		addMember(l, DelRefCount_s);
		// Each property binds a getter and a setter under one name. The trailing true registers it
		// as an instance member, reached through an object.
		addMember(l, "atlas", get_atlas, set_atlas, true);
		addMember(l, "spriteRenderFirst", get_spriteRenderFirst, set_spriteRenderFirst, true);
		addMember(l, "pListName", get_pListName, set_pListName, true);
		addMember(l, "frameSpeed", get_frameSpeed, set_frameSpeed, true);
		addMember(l, "bStartOnAwake", get_bStartOnAwake, set_bStartOnAwake, true);
		addMember(l, "bLoop", get_bLoop, set_bLoop, true);
		addMember(l, "delay", get_delay, set_delay, true);
		addMember(l, "fLoopInterval", get_fLoopInterval, set_fLoopInterval, true);
		addMember(l, "bLoopIntervalHide", get_bLoopIntervalHide, set_bLoopIntervalHide, true);
		addMember(l, "bShowFirstWhenStop", get_bShowFirstWhenStop, set_bShowFirstWhenStop, true);
		addMember(l, "bPlayOverHide", get_bPlayOverHide, set_bPlayOverHide, true);
		addMember(l, "bPauseByBattle", get_bPauseByBattle, set_bPauseByBattle, true);
		addMember(l, "iParam", get_iParam, set_iParam, true);
		// onFinish and onKeyFrame have no getter. Lua can assign, add or remove handlers but
		// cannot read back the current delegate.
		addMember(l, "onFinish", null, set_onFinish, true);
		addMember(l, "onKeyFrame", null, set_onKeyFrame, true);
		addMember(l, "mKeyframe", get_mKeyframe, set_mKeyframe, true);
		addMember(l, "isPlaying", get_isPlaying, null, true);
		// No constructor function is passed here. typeof(MonoBehaviour) names the parent type, so
		// member lookups that this table does not answer go on to the members registered for
		// MonoBehaviour.
		createTypeMetatable(l, null, typeof(PListMonoSpriteRender), typeof(MonoBehaviour));
	}
}
