/*
 * Exposes the DOTween animation component to Lua scripts run through SLua, with one static C entry
 * point for each method and each field. Every entry point follows the same stack contract. It
 * reads the target instance from stack slot 1 and any argument from slot 2. On success it pushes
 * true, then any result, and returns how many values it pushed. Any exception goes to SLua's error
 * helper instead of escaping. The reg method binds every entry point into the type's Lua table
 * under its Lua-visible name and must run before Lua code can touch the type.
 */
using UnityEngine;

/// <summary>
/// Stateless: it holds no fields, and every call works only on the Lua stack handle it receives and
/// on the component read from that stack.
/// </summary>
public class Lua_DG_Tweening_DOTweenAnimation : SLua.LuaObject {
    /// <summary>
    /// The callback attribute lets the static method be handed to native Lua as a function pointer
    /// on ahead-of-time compiled platforms, so every entry point below carries it.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l) {
		try {
			// Builds the instance with a plain managed constructor call instead of adding it to a
			// GameObject, so the object Lua receives is attached to nothing.
			DG.Tweening.DOTweenAnimation o = new DG.Tweening.DOTweenAnimation();
			// The leading true is the success flag; Lua-side glue checks it before taking the real
			// results that follow.
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, o);
			// Two values were pushed, the flag and the new object, and the Lua C convention
			// requires the returned count to match the number of results left on the stack.
			return 2;
		} catch (System.Exception e) {
			// Catching here keeps a managed exception from unwinding into the native Lua caller;
			// the error helper's return value becomes this function's result count.
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Asks the component to build its tween from its current field values, so any field setters
	/// Lua calls below should run before this for their values to take effect here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int CreateTween(System.IntPtr l) {
		try {
			// Slot 1 holds the receiver of a Lua method call, so a call written as
			// anim:CreateTween() arrives with anim at index 1; the cast throws, and so reaches the
			// catch, if slot 1 holds some other type.
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			self.CreateTween();
			// The wrapped method returns nothing, so the success flag is the only value pushed.
			SLua.LuaObject.pushValue(l, true);
			// Returning 1 tells Lua to take only the flag as the result of the call.
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Forwards a play request to the component with no arguments; like every void wrapper here it
	/// pushes only the success flag.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int DOPlay(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			self.DOPlay();
			SLua.LuaObject.pushValue(l, true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Forwards a backwards-play request; no argument is read beyond the receiver in slot 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int DOPlayBackwards(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			self.DOPlayBackwards();
			SLua.LuaObject.pushValue(l, true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Forwards a forward-play request; same shape as the play wrapper above, with no argument
	/// beyond the receiver.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int DOPlayForward(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			self.DOPlayForward();
			SLua.LuaObject.pushValue(l, true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Forwards a pause request to the component; the Lua caller gets back only the success flag.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int DOPause(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			self.DOPause();
			SLua.LuaObject.pushValue(l, true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Forwards a pause toggle; calling it twice in a row from Lua passes two separate toggle
	/// requests to the component.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int DOTogglePause(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			self.DOTogglePause();
			SLua.LuaObject.pushValue(l, true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Forwards a rewind request with no arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int DORewind(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			self.DORewind();
			SLua.LuaObject.pushValue(l, true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// The only instance wrapper in the file that reads a boolean argument before calling into the
	/// component.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int DORestart(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			// Holds the Lua argument once it has been converted to a C# bool.
			bool a1;
			// Reads the flag from slot 2, since slot 1 is the receiver; for anim:DORestart(true)
			// the stack is anim at 1 and true at 2, so a1 becomes true.
			SLua.LuaObject.checkType(l,2,out a1);
			// The converted flag is passed through unchanged, so its meaning is whatever the
			// component gives it.
			self.DORestart(a1);
			SLua.LuaObject.pushValue(l, true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Forwards a complete request with no arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int DOComplete(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			self.DOComplete();
			SLua.LuaObject.pushValue(l, true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Forwards a kill request; the Lua object stays bound to the same component afterwards,
	/// because this wrapper only calls through and drops no reference.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int DOKill(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			self.DOKill();
			SLua.LuaObject.pushValue(l, true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Begins the group of wrappers that take one string from Lua and pass it on as the id
	/// argument; each one differs only in the component method it calls.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int DOPlayById(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			// Holds the id string read from Lua before it is passed to the component.
			System.String a1;
			// Reads slot 2 as a string; for anim:DOPlayById("intro") the value "intro" lands in
			// a1.
			SLua.LuaObject.checkType(l,2,out a1);
			// The string goes to the component exactly as read, with no trimming or checks in this
			// wrapper.
			self.DOPlayById(a1);
			SLua.LuaObject.pushValue(l, true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Same string-from-slot-2 pattern as the single-id wrapper above, calling the component's
	/// all-by-id play method.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int DOPlayAllById(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			System.String a1;
			SLua.LuaObject.checkType(l,2,out a1);
			self.DOPlayAllById(a1);
			SLua.LuaObject.pushValue(l, true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Reads one id string from slot 2 and passes it to the component's all-by-id pause method.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int DOPauseAllById(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			System.String a1;
			SLua.LuaObject.checkType(l,2,out a1);
			self.DOPauseAllById(a1);
			SLua.LuaObject.pushValue(l, true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Reads one id string from slot 2 for the backwards-by-id call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int DOPlayBackwardsById(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			System.String a1;
			SLua.LuaObject.checkType(l,2,out a1);
			self.DOPlayBackwardsById(a1);
			SLua.LuaObject.pushValue(l, true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Reads one id string from slot 2 for the backwards all-by-id call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int DOPlayBackwardsAllById(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			System.String a1;
			SLua.LuaObject.checkType(l,2,out a1);
			self.DOPlayBackwardsAllById(a1);
			SLua.LuaObject.pushValue(l, true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Reads one id string from slot 2 for the forward-by-id call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int DOPlayForwardById(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			System.String a1;
			SLua.LuaObject.checkType(l,2,out a1);
			self.DOPlayForwardById(a1);
			SLua.LuaObject.pushValue(l, true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Reads one id string from slot 2 for the forward all-by-id call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int DOPlayForwardAllById(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			System.String a1;
			SLua.LuaObject.checkType(l,2,out a1);
			self.DOPlayForwardAllById(a1);
			SLua.LuaObject.pushValue(l, true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Forwards a play-next request with no arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int DOPlayNext(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			self.DOPlayNext();
			SLua.LuaObject.pushValue(l, true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Forwards a combined rewind and play-next request with no arguments, as a single call into
	/// the component.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int DORewindAndPlayNext(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			self.DORewindAndPlayNext();
			SLua.LuaObject.pushValue(l, true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Reads one id string from slot 2 for the rewind all-by-id call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int DORewindAllById(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			System.String a1;
			SLua.LuaObject.checkType(l,2,out a1);
			self.DORewindAllById(a1);
			SLua.LuaObject.pushValue(l, true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Reads one id string from slot 2 for the restart-by-id call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int DORestartById(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			System.String a1;
			SLua.LuaObject.checkType(l,2,out a1);
			self.DORestartById(a1);
			SLua.LuaObject.pushValue(l, true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Reads one id string from slot 2 for the restart all-by-id call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int DORestartAllById(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			System.String a1;
			SLua.LuaObject.checkType(l,2,out a1);
			self.DORestartAllById(a1);
			SLua.LuaObject.pushValue(l, true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// One of the few instance wrappers that returns a value to Lua as well as the flag.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int GetTweens(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			// The list is a managed object, so Lua receives it through SLua's generic object push
			// rather than as a native Lua table.
			System.Collections.Generic.List<DG.Tweening.Tween> o;
			o=self.GetTweens();
			// The flag is pushed first so the list ends up as the second result, matching the
			// order used by every getter in this file.
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, o);
			// Two results: the success flag and the list.
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Returns the tween the component builds for preview, so the caller gets both the flag and the
	/// tween object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int CreateEditorPreview(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			DG.Tweening.Tween o;
			o=self.CreateEditorPreview();
			SLua.LuaObject.pushValue(l, true);
			// The returned tween is pushed as it is, whatever the component gave back; this
			// wrapper adds no check of its own.
			SLua.LuaObject.pushValue(l, o);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// The _s suffix marks a static binding: no receiver is read, so the type argument sits in slot
	/// 1 instead of slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int TypeToDOTargetType_s(System.IntPtr l) {
		try {
			System.Type a1;
			// Reads a System.Type from slot 1; for DOTweenAnimation.TypeToDOTargetType(t) called
			// with a dot, t is the first and only stack value.
			SLua.LuaObject.checkType(l,1,out a1);
			DG.Tweening.Core.TargetType o;
			// Calls the static mapper on the component class itself, because no instance exists in
			// this call.
			o=DG.Tweening.DOTweenAnimation.TypeToDOTargetType(a1);
			SLua.LuaObject.pushValue(l, true);
			// The enum goes to Lua as its integer value, so Lua scripts see a number; passing that
			// number to an enum setter such as set_targetType converts it back.
			SLua.LuaObject.pushEnum(l, (int)o);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Getter pattern used by every field below: read the receiver, push the flag, push the field
	/// value, and return 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_targetIsSelf(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.targetIsSelf);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Setter pattern used by every field below: read the receiver, convert slot 2 to the field's
	/// type, assign it, push only the flag, and return 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_targetIsSelf(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			bool v;
			// The assigned value comes from slot 2; for anim.targetIsSelf = false, SLua's property
			// glue places anim at 1 and false at 2 before calling here.
			SLua.LuaObject.checkType(l,2,out v);
			// A plain field write on the component; nothing else in the component is recomputed by
			// this wrapper, so tweens that already exist are not rebuilt here.
			self.targetIsSelf=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_targetGO(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			// The GameObject is pushed as an object reference, so Lua and C# share the same scene
			// object and do not work on a copy.
			SLua.LuaObject.pushValue(l, self.targetGO);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_targetGO(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			UnityEngine.GameObject v;
			// Converts slot 2 to a GameObject; a value of another type makes the conversion fail
			// and lands in the catch.
			SLua.LuaObject.checkType(l,2,out v);
			self.targetGO=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_tweenTargetIsTargetGO(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.tweenTargetIsTargetGO);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_tweenTargetIsTargetGO(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			bool v;
			SLua.LuaObject.checkType(l,2,out v);
			// Assigns the flag that chooses between the target GameObject and the component as the
			// tween target, going by the field name; this wrapper does no checking of its own.
			self.tweenTargetIsTargetGO=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_delay(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			// Delay is a float, so Lua receives a plain number.
			SLua.LuaObject.pushValue(l, self.delay);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_delay(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			float v;
			// Reads the delay as a float; a Lua number such as 0.5 becomes 0.5f, and the wrapper
			// itself rejects no value, negative or zero included.
			SLua.LuaObject.checkType(l,2,out v);
			self.delay=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_duration(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.duration);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_duration(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			float v;
			// Reads the duration as a float; no lower bound is enforced here, so 0 or a negative
			// number is stored as given.
			SLua.LuaObject.checkType(l,2,out v);
			self.duration=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_easeType(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			// The ease setting crosses to Lua as its integer enum value and not as a name string.
			SLua.LuaObject.pushEnum(l, (int)self.easeType);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_easeType(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			DG.Tweening.Ease v;
			// checkEnum converts the Lua number back to the Ease enum; a number read earlier from
			// get_easeType round-trips to the same setting.
			SLua.LuaObject.checkEnum<DG.Tweening.Ease>(l,2, out v);
			self.easeType=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_easeCurve(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			// The animation curve is a reference type, so Lua gets the same curve object the
			// component holds, and changes Lua makes to it are seen by the component.
			SLua.LuaObject.pushValue(l, self.easeCurve);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_easeCurve(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			UnityEngine.AnimationCurve v;
			// Replaces the curve reference as a whole; the curve the field held before is no
			// longer reachable through this field.
			SLua.LuaObject.checkType(l,2,out v);
			self.easeCurve=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_loopType(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			// The loop type, like every enum field in this class, is pushed as an integer.
			SLua.LuaObject.pushEnum(l, (int)self.loopType);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_loopType(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			DG.Tweening.LoopType v;
			// Converts the Lua number back to LoopType before storing it.
			SLua.LuaObject.checkEnum<DG.Tweening.LoopType>(l,2, out v);
			self.loopType=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_loops(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.loops);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_loops(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			int v;
			// Loops is an int, so a fractional Lua number has to be converted to an integer before
			// it is stored; that conversion is left to SLua's int overload.
			SLua.LuaObject.checkType(l,2,out v);
			self.loops=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_id(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			// Pushes the id string that the by-id wrappers above take as their argument.
			SLua.LuaObject.pushValue(l, self.id);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_id(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			string v;
			// Sets the id as a string read from slot 2; the by-id calls above pass in a separate
			// string of their own and do not read this field.
			SLua.LuaObject.checkType(l,2,out v);
			self.id=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_isRelative(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.isRelative);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_isRelative(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			bool v;
			SLua.LuaObject.checkType(l,2,out v);
			// Stores the relative flag only; how it changes end values depends on the component
			// when it builds the tween.
			self.isRelative=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_isFrom(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.isFrom);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_isFrom(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			bool v;
			SLua.LuaObject.checkType(l,2,out v);
			// Stores the from flag; like the other settings, it is read when a tween is built.
			self.isFrom=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_isIndependentUpdate(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.isIndependentUpdate);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_isIndependentUpdate(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			bool v;
			SLua.LuaObject.checkType(l,2,out v);
			// Stores the independent-update flag as a plain bool.
			self.isIndependentUpdate=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_autoKill(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.autoKill);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_autoKill(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			bool v;
			SLua.LuaObject.checkType(l,2,out v);
			// Stores the auto-kill flag for the component to read later.
			self.autoKill=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_isActive(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			// Reads the active flag as a field of the component and pushes it as a bool.
			SLua.LuaObject.pushValue(l, self.isActive);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_isActive(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			bool v;
			SLua.LuaObject.checkType(l,2,out v);
			// Writes the active flag directly; Lua can set it to any bool value because this
			// wrapper applies no check.
			self.isActive=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_isValid(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.isValid);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_isValid(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			bool v;
			SLua.LuaObject.checkType(l,2,out v);
			// Writes the valid flag directly from Lua with no check in this wrapper.
			self.isValid=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_target(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			// The target is typed as Component, so Lua receives whichever component subtype is
			// stored there.
			SLua.LuaObject.pushValue(l, self.target);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_target(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			UnityEngine.Component v;
			// Slot 2 must convert to a UnityEngine.Component; any component subtype passes this
			// check.
			SLua.LuaObject.checkType(l,2,out v);
			self.target=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_animationType(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			// The animation kind is exposed as its integer enum value.
			SLua.LuaObject.pushEnum(l, (int)self.animationType);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_animationType(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			DG.Tweening.Core.DOTweenAnimationType v;
			// Converts back to DOTweenAnimationType; this field and the target-type fields use the
			// Core namespace enums.
			SLua.LuaObject.checkEnum<DG.Tweening.Core.DOTweenAnimationType>(l,2, out v);
			self.animationType=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_targetType(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushEnum(l, (int)self.targetType);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_targetType(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			DG.Tweening.Core.TargetType v;
			// targetType and forcedTargetType share the TargetType enum, so one integer from Lua
			// means the same thing in either setter.
			SLua.LuaObject.checkEnum<DG.Tweening.Core.TargetType>(l,2, out v);
			self.targetType=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_forcedTargetType(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			// Pushes the forced target type as an integer, in the same number space as
			// get_targetType and the static mapper's result.
			SLua.LuaObject.pushEnum(l, (int)self.forcedTargetType);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_forcedTargetType(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			DG.Tweening.Core.TargetType v;
			SLua.LuaObject.checkEnum<DG.Tweening.Core.TargetType>(l,2, out v);
			self.forcedTargetType=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_autoPlay(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.autoPlay);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_autoPlay(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			bool v;
			SLua.LuaObject.checkType(l,2,out v);
			// Stores the auto-play flag only; this wrapper starts nothing itself.
			self.autoPlay=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_useTargetAsV3(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.useTargetAsV3);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_useTargetAsV3(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			bool v;
			SLua.LuaObject.checkType(l,2,out v);
			// Stores the flag that, going by the field name, picks the Vector3 end value over the
			// transform end value.
			self.useTargetAsV3=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_endValueFloat(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.endValueFloat);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_endValueFloat(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			float v;
			SLua.LuaObject.checkType(l,2,out v);
			// One of several typed end-value fields; each setter writes only its own field, so
			// setting one does not clear the others.
			self.endValueFloat=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_endValueV3(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			// Vector3 is a value type, so Lua receives the value as it is at this moment, and
			// later Lua edits do not reach the field without a call to the setter.
			SLua.LuaObject.pushValue(l, self.endValueV3);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_endValueV3(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			UnityEngine.Vector3 v;
			// Converts slot 2 to a Vector3 through SLua's Vector3 overload before assigning it.
			SLua.LuaObject.checkType(l,2,out v);
			self.endValueV3=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_endValueV2(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.endValueV2);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_endValueV2(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			UnityEngine.Vector2 v;
			// Converts slot 2 to a Vector2 through SLua's Vector2 overload.
			SLua.LuaObject.checkType(l,2,out v);
			self.endValueV2=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_endValueColor(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.endValueColor);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_endValueColor(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			UnityEngine.Color v;
			// Converts slot 2 to a Color through SLua's Color overload.
			SLua.LuaObject.checkType(l,2,out v);
			self.endValueColor=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_endValueString(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.endValueString);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_endValueString(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			string v;
			// Stores the string end value as read, null included if SLua converts a Lua nil to
			// null.
			SLua.LuaObject.checkType(l,2,out v);
			self.endValueString=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_endValueRect(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.endValueRect);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_endValueRect(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			UnityEngine.Rect v;
			// Rect is read with the generic value-type reader instead of a checkType overload of
			// its own, unlike the Vector and Color setters above.
			SLua.LuaObject.checkValueType<UnityEngine.Rect>(l,2,out v);
			self.endValueRect=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_endValueTransform(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.endValueTransform);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_endValueTransform(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			UnityEngine.Transform v;
			// The end transform is stored as a reference to a scene transform, not as a copy of
			// its position.
			SLua.LuaObject.checkType(l,2,out v);
			self.endValueTransform=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_optionalBool0(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.optionalBool0);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_optionalBool0(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			bool v;
			// The optional fields carry extra per-animation settings whose meaning depends on the
			// animation kind; these wrappers only move the raw values across.
			SLua.LuaObject.checkType(l,2,out v);
			self.optionalBool0=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_optionalFloat0(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.optionalFloat0);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_optionalFloat0(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			float v;
			// Reads a float from slot 2 into the extra float setting.
			SLua.LuaObject.checkType(l,2,out v);
			self.optionalFloat0=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_optionalInt0(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.optionalInt0);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_optionalInt0(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			int v;
			// Reads an int from slot 2 into the extra int setting.
			SLua.LuaObject.checkType(l,2,out v);
			self.optionalInt0=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_optionalRotationMode(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushEnum(l, (int)self.optionalRotationMode);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_optionalRotationMode(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			DG.Tweening.RotateMode v;
			// Converts a Lua integer back to RotateMode.
			SLua.LuaObject.checkEnum<DG.Tweening.RotateMode>(l,2, out v);
			self.optionalRotationMode=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_optionalScrambleMode(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushEnum(l, (int)self.optionalScrambleMode);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_optionalScrambleMode(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			DG.Tweening.ScrambleMode v;
			// Converts a Lua integer back to ScrambleMode.
			SLua.LuaObject.checkEnum<DG.Tweening.ScrambleMode>(l,2, out v);
			self.optionalScrambleMode=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_optionalString(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.optionalString);
			return 2;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_optionalString(System.IntPtr l) {
		try {
			DG.Tweening.DOTweenAnimation self=(DG.Tweening.DOTweenAnimation)SLua.LuaObject.checkSelf(l);
			string v;
			// Reads a string from slot 2 into the extra string setting.
			SLua.LuaObject.checkType(l,2,out v);
			self.optionalString=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		} catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Must run once per Lua state before scripts use the type; it fills the type table that
	/// getTypeTable opens and that createTypeMetatable closes at the end.
	/// </summary>
	public static void reg(System.IntPtr l) {
		// Opens, or creates, the Lua table keyed by the full C# type name, and every addMember
		// call below writes into that open table.
		SLua.LuaObject.getTypeTable(l,"DG.Tweening.DOTweenAnimation");
		// Methods are added by delegate alone, and the Lua-visible name comes from the delegate's
		// method name, so renaming a wrapper changes what Lua scripts must call.
		SLua.LuaObject.addMember(l,CreateTween);
		SLua.LuaObject.addMember(l,DOPlay);
		SLua.LuaObject.addMember(l,DOPlayBackwards);
		SLua.LuaObject.addMember(l,DOPlayForward);
		SLua.LuaObject.addMember(l,DOPause);
		SLua.LuaObject.addMember(l,DOTogglePause);
		SLua.LuaObject.addMember(l,DORewind);
		SLua.LuaObject.addMember(l,DORestart);
		SLua.LuaObject.addMember(l,DOComplete);
		SLua.LuaObject.addMember(l,DOKill);
		SLua.LuaObject.addMember(l,DOPlayById);
		SLua.LuaObject.addMember(l,DOPlayAllById);
		SLua.LuaObject.addMember(l,DOPauseAllById);
		SLua.LuaObject.addMember(l,DOPlayBackwardsById);
		SLua.LuaObject.addMember(l,DOPlayBackwardsAllById);
		SLua.LuaObject.addMember(l,DOPlayForwardById);
		SLua.LuaObject.addMember(l,DOPlayForwardAllById);
		SLua.LuaObject.addMember(l,DOPlayNext);
		SLua.LuaObject.addMember(l,DORewindAndPlayNext);
		SLua.LuaObject.addMember(l,DORewindAllById);
		SLua.LuaObject.addMember(l,DORestartById);
		SLua.LuaObject.addMember(l,DORestartAllById);
		SLua.LuaObject.addMember(l,GetTweens);
		SLua.LuaObject.addMember(l,CreateEditorPreview);
		// The static wrapper is registered the same way as the instance methods; its _s suffix is
		// what separates it from them.
		SLua.LuaObject.addMember(l, TypeToDOTargetType_s);
		// Properties pair a Lua name with a getter and a setter; the explicit name string is what
		// Lua code uses, so it must keep matching the field name scripts expect.
		SLua.LuaObject.addMember(l,"targetIsSelf",get_targetIsSelf,set_targetIsSelf,true);
		SLua.LuaObject.addMember(l,"targetGO",get_targetGO,set_targetGO,true);
		SLua.LuaObject.addMember(l,"tweenTargetIsTargetGO",get_tweenTargetIsTargetGO,set_tweenTargetIsTargetGO,true);
		SLua.LuaObject.addMember(l,"delay",get_delay,set_delay,true);
		SLua.LuaObject.addMember(l,"duration",get_duration,set_duration,true);
		SLua.LuaObject.addMember(l,"easeType",get_easeType,set_easeType,true);
		SLua.LuaObject.addMember(l,"easeCurve",get_easeCurve,set_easeCurve,true);
		SLua.LuaObject.addMember(l,"loopType",get_loopType,set_loopType,true);
		SLua.LuaObject.addMember(l,"loops",get_loops,set_loops,true);
		SLua.LuaObject.addMember(l,"id",get_id,set_id,true);
		SLua.LuaObject.addMember(l,"isRelative",get_isRelative,set_isRelative,true);
		SLua.LuaObject.addMember(l,"isFrom",get_isFrom,set_isFrom,true);
		SLua.LuaObject.addMember(l,"isIndependentUpdate",get_isIndependentUpdate,set_isIndependentUpdate,true);
		SLua.LuaObject.addMember(l,"autoKill",get_autoKill,set_autoKill,true);
		SLua.LuaObject.addMember(l,"isActive",get_isActive,set_isActive,true);
		SLua.LuaObject.addMember(l,"isValid",get_isValid,set_isValid,true);
		SLua.LuaObject.addMember(l,"target",get_target,set_target,true);
		SLua.LuaObject.addMember(l,"animationType",get_animationType,set_animationType,true);
		SLua.LuaObject.addMember(l,"targetType",get_targetType,set_targetType,true);
		SLua.LuaObject.addMember(l,"forcedTargetType",get_forcedTargetType,set_forcedTargetType,true);
		SLua.LuaObject.addMember(l,"autoPlay",get_autoPlay,set_autoPlay,true);
		SLua.LuaObject.addMember(l,"useTargetAsV3",get_useTargetAsV3,set_useTargetAsV3,true);
		SLua.LuaObject.addMember(l,"endValueFloat",get_endValueFloat,set_endValueFloat,true);
		SLua.LuaObject.addMember(l,"endValueV3",get_endValueV3,set_endValueV3,true);
		SLua.LuaObject.addMember(l,"endValueV2",get_endValueV2,set_endValueV2,true);
		SLua.LuaObject.addMember(l,"endValueColor",get_endValueColor,set_endValueColor,true);
		SLua.LuaObject.addMember(l,"endValueString",get_endValueString,set_endValueString,true);
		SLua.LuaObject.addMember(l,"endValueRect",get_endValueRect,set_endValueRect,true);
		SLua.LuaObject.addMember(l,"endValueTransform",get_endValueTransform,set_endValueTransform,true);
		SLua.LuaObject.addMember(l,"optionalBool0",get_optionalBool0,set_optionalBool0,true);
		SLua.LuaObject.addMember(l,"optionalFloat0",get_optionalFloat0,set_optionalFloat0,true);
		SLua.LuaObject.addMember(l,"optionalInt0",get_optionalInt0,set_optionalInt0,true);
		SLua.LuaObject.addMember(l,"optionalRotationMode",get_optionalRotationMode,set_optionalRotationMode,true);
		SLua.LuaObject.addMember(l,"optionalScrambleMode",get_optionalScrambleMode,set_optionalScrambleMode,true);
		SLua.LuaObject.addMember(l,"optionalString",get_optionalString,set_optionalString,true);
		// Seals the table as the metatable for the type, passing the constructor for Lua-side
		// creation and naming ABSAnimationComponent as the base type; this call has to come after
		// every addMember above.
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(DG.Tweening.DOTweenAnimation),typeof(DG.Tweening.Core.ABSAnimationComponent));
	}
}
