/// <summary>
/// Exposes DragonBones.Animation to Lua through SLua. Each static method is a Lua-callable
/// callback: it reads the target object from stack slot 1 with checkSelf and any arguments from
/// slot 2 upward, forwards them to the matching Animation member, then pushes a true flag followed
/// by any result. The returned int is how many values were left for Lua. Every callback wraps its
/// work in try/catch, so a failed argument check or a throwing call goes to SLua.LuaObject.error.
/// reg binds all callbacks to a Lua state under the type name and attaches the constructor and base
/// type.
/// </summary>
public class Lua_DragonBones_Animation : SLua.LuaObject
{
	/// <summary>
	/// The attribute ties this static method to the LuaCSFunction delegate type so native Lua code
	/// can call back into it, which Mono and IL2CPP ahead-of-time builds need for reverse calls.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l)
	{
		try
		{
			// No checkSelf here, because no instance exists yet; any arguments passed from Lua are
			// ignored and the parameterless constructor is always used.
			DragonBones.Animation o;
			o = new DragonBones.Animation();
			// The success flag goes first and the new object second, matching the count of 2
			// returned below.
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, o);
			return 2;
		}
		catch (System.Exception e)
		{
			// Whatever error returns becomes the result count for Lua, so the exception is
			// reported instead of crossing into native code.
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int Reset(System.IntPtr l)
	{
		try
		{
			// Slot 1 holds the receiver from a colon call such as anim:Reset(); if it is not an
			// Animation, the cast throws and control goes to the catch block.
			DragonBones.Animation self = (DragonBones.Animation)SLua.LuaObject.checkSelf(l);
			self.Reset();
			SLua.LuaObject.pushValue(l, true);
			// Reset produces no value, so only the flag is pushed and the count is 1 instead of 2.
			return 1;
		}
		catch (System.Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int Stop(System.IntPtr l)
	{
		try
		{
			DragonBones.Animation self = (DragonBones.Animation)SLua.LuaObject.checkSelf(l);
			System.String a1;
			// The first real argument sits in slot 2 because slot 1 is the receiver; this offset
			// holds for every instance callback in the class.
			SLua.LuaObject.checkType(l, 2, out a1);
			self.Stop(a1);
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (System.Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int PlayConfig(System.IntPtr l)
	{
		try
		{
			DragonBones.Animation self = (DragonBones.Animation)SLua.LuaObject.checkSelf(l);
			DragonBones.AnimationConfig a1;
			// The generic form of checkType converts the Lua value in slot 2 into an
			// AnimationConfig object before it is forwarded.
			SLua.LuaObject.checkType<DragonBones.AnimationConfig>(l, 2, out a1);
			var ret = self.PlayConfig(a1);
			SLua.LuaObject.pushValue(l, true);
			// The result of PlayConfig is pushed after the flag, so Lua receives it as the single
			// visible return value.
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int Play(System.IntPtr l)
	{
		try
		{
			DragonBones.Animation self = (DragonBones.Animation)SLua.LuaObject.checkSelf(l);
			System.String a1;
			// Trace: anim:Play("walk", 3) leaves the stack as [anim, "walk", 3], so a1 becomes
			// "walk" from slot 2 and a2 becomes 3 from slot 3.
			SLua.LuaObject.checkType(l, 2, out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l, 3, out a2);
			// Both arguments are required by this binding; Lua gets back the flag plus the value
			// Play returns.
			var ret = self.Play(a1, a2);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int FadeIn(System.IntPtr l)
	{
		try
		{
			DragonBones.Animation self = (DragonBones.Animation)SLua.LuaObject.checkSelf(l);
			System.String a1;
			SLua.LuaObject.checkType(l, 2, out a1);
			System.Single a2;
			SLua.LuaObject.checkType(l, 3, out a2);
			System.Int32 a3;
			SLua.LuaObject.checkType(l, 4, out a3);
			System.Int32 a4;
			SLua.LuaObject.checkType(l, 5, out a4);
			System.String a5;
			SLua.LuaObject.checkType(l, 6, out a5);
			DragonBones.AnimationFadeOutMode a6;
			// The last argument is an enum, so it is read with checkEnum rather than checkType.
			SLua.LuaObject.checkEnum<DragonBones.AnimationFadeOutMode>(l, 7, out a6);
			var ret = self.FadeIn(a1,a2,a3,a4,a5,a6);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GotoAndPlayByTime(System.IntPtr l)
	{
		try
		{
			DragonBones.Animation self = (DragonBones.Animation)SLua.LuaObject.checkSelf(l);
			System.String a1;
			SLua.LuaObject.checkType(l, 2, out a1);
			System.Single a2;
			SLua.LuaObject.checkType(l, 3, out a2);
			System.Int32 a3;
			SLua.LuaObject.checkType(l, 4, out a3);
			// The three arguments are a string from slot 2, a Single from slot 3 and an Int32 from
			// slot 4; the time value is a float.
			var ret = self.GotoAndPlayByTime(a1, a2, a3);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GotoAndPlayByFrame(System.IntPtr l)
	{
		try
		{
			DragonBones.Animation self = (DragonBones.Animation)SLua.LuaObject.checkSelf(l);
			System.String a1;
			SLua.LuaObject.checkType(l, 2, out a1);
			System.UInt32 a2;
			// Here the second argument is read as UInt32 rather than Single, because the frame
			// variant takes a whole unsigned number where the time and progress variants take a
			// float.
			SLua.LuaObject.checkType(l, 3, out a2);
			System.Int32 a3;
			SLua.LuaObject.checkType(l, 4, out a3);
			var ret = self.GotoAndPlayByFrame(a1, a2, a3);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GotoAndPlayByProgress(System.IntPtr l)
	{
		try
		{
			DragonBones.Animation self = (DragonBones.Animation)SLua.LuaObject.checkSelf(l);
			System.String a1;
			SLua.LuaObject.checkType(l, 2, out a1);
			System.Single a2;
			SLua.LuaObject.checkType(l, 3, out a2);
			System.Int32 a3;
			SLua.LuaObject.checkType(l, 4, out a3);
			// Same slot layout and types as GotoAndPlayByTime; only the forwarded method differs.
			var ret = self.GotoAndPlayByProgress(a1, a2, a3);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GotoAndStopByTime(System.IntPtr l)
	{
		try
		{
			DragonBones.Animation self = (DragonBones.Animation)SLua.LuaObject.checkSelf(l);
			System.String a1;
			SLua.LuaObject.checkType(l, 2, out a1);
			System.Single a2;
			SLua.LuaObject.checkType(l, 3, out a2);
			// The stop variants read only two arguments, with no third Int32 slot as in the play
			// variants.
			var ret = self.GotoAndStopByTime(a1, a2);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GotoAndStopByFrame(System.IntPtr l)
	{
		try
		{
			DragonBones.Animation self = (DragonBones.Animation)SLua.LuaObject.checkSelf(l);
			System.String a1;
			SLua.LuaObject.checkType(l, 2, out a1);
			System.UInt32 a2;
			SLua.LuaObject.checkType(l, 3, out a2);
			// Frame again comes in as UInt32 from slot 3.
			var ret = self.GotoAndStopByFrame(a1, a2);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GotoAndStopByProgress(System.IntPtr l)
	{
		try
		{
			DragonBones.Animation self = (DragonBones.Animation)SLua.LuaObject.checkSelf(l);
			System.String a1;
			SLua.LuaObject.checkType(l, 2, out a1);
			System.Single a2;
			SLua.LuaObject.checkType(l, 3, out a2);
			var ret = self.GotoAndStopByProgress(a1, a2);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetState(System.IntPtr l)
	{
		try
		{
			DragonBones.Animation self = (DragonBones.Animation)SLua.LuaObject.checkSelf(l);
			System.String a1;
			SLua.LuaObject.checkType(l, 2, out a1);
			// The name from slot 2 is passed straight to GetState, and whatever comes back,
			// including null, is pushed as the second value.
			var ret = self.GetState(a1);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int HasAnimation(System.IntPtr l)
	{
		try
		{
			DragonBones.Animation self = (DragonBones.Animation)SLua.LuaObject.checkSelf(l);
			System.String a1;
			SLua.LuaObject.checkType(l, 2, out a1);
			// The result of HasAnimation is pushed after the flag like any other value, so Lua
			// reads it as the first visible return.
			var ret = self.HasAnimation(a1);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetStates(System.IntPtr l)
	{
		try
		{
			DragonBones.Animation self = (DragonBones.Animation)SLua.LuaObject.checkSelf(l);
			// GetStates takes no argument past the receiver, so only slot 1 is read.
			var ret = self.GetStates();
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_timeScale(System.IntPtr l)
	{
		try
		{
			DragonBones.Animation self = (DragonBones.Animation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			// Property getters follow the method pattern: the flag, then the current property
			// value, for a count of 2.
			SLua.LuaObject.pushValue(l, self.timeScale);
			return 2;
		}
		catch (System.Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_timeScale(System.IntPtr l)
	{
		try
		{
			DragonBones.Animation self = (DragonBones.Animation)SLua.LuaObject.checkSelf(l);
			System.Single v;
			// A setter receives the assigned value in slot 2; after the assignment it pushes only
			// the flag and returns 1.
			SLua.LuaObject.checkType(l, 2, out v);
			self.timeScale = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (System.Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_isPlaying(System.IntPtr l)
	{
		try
		{
			DragonBones.Animation self = (DragonBones.Animation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			// isPlaying is registered with a null setter, so this getter is its only binding.
			SLua.LuaObject.pushValue(l, self.isPlaying);
			return 2;
		}
		catch (System.Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_isCompleted(System.IntPtr l)
	{
		try
		{
			DragonBones.Animation self = (DragonBones.Animation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.isCompleted);
			return 2;
		}
		catch (System.Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_lastAnimationName(System.IntPtr l)
	{
		try
		{
			DragonBones.Animation self = (DragonBones.Animation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.lastAnimationName);
			return 2;
		}
		catch (System.Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_animationNames(System.IntPtr l)
	{
		try
		{
			DragonBones.Animation self = (DragonBones.Animation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			// animationNames has only a getter in reg, so Lua cannot assign it through this
			// binding.
			SLua.LuaObject.pushValue(l, self.animationNames);
			return 2;
		}
		catch (System.Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_animations(System.IntPtr l)
	{
		try
		{
			DragonBones.Animation self = (DragonBones.Animation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.animations);
			return 2;
		}
		catch (System.Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_animations(System.IntPtr l)
	{
		try
		{
			DragonBones.Animation self = (DragonBones.Animation)SLua.LuaObject.checkSelf(l);
			System.Collections.Generic.Dictionary<System.String,DragonBones.AnimationData> v;
			SLua.LuaObject.checkType<System.Collections.Generic.Dictionary<System.String,DragonBones.AnimationData>>(l, 2, out v);
			// The property is replaced with the dictionary converted from the Lua value in slot 2,
			// not merged into the existing one.
			self.animations=v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (System.Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_animationConfig(System.IntPtr l)
	{
		try
		{
			DragonBones.Animation self = (DragonBones.Animation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			// animationConfig is exposed read-only; Lua gets the object it returns, but cannot
			// assign a new one through this binding.
			SLua.LuaObject.pushValue(l, self.animationConfig);
			return 2;
		}
		catch (System.Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_lastAnimationState(System.IntPtr l)
	{
		try
		{
			DragonBones.Animation self = (DragonBones.Animation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.lastAnimationState);
			return 2;
		}
		catch (System.Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}
	static public void reg(System.IntPtr l)
	{
		// Registration first opens the type table under the full .NET type name; the addMember
		// calls that follow attach methods and properties to it.
		SLua.LuaObject.getTypeTable(l, "DragonBones.Animation");
		// Methods are added by delegate alone, while properties below are added with an explicit
		// Lua name plus getter and setter.
		SLua.LuaObject.addMember(l, Reset);
		SLua.LuaObject.addMember(l, Stop);
		SLua.LuaObject.addMember(l, PlayConfig);
		SLua.LuaObject.addMember(l, Play);
		SLua.LuaObject.addMember(l, FadeIn);
		SLua.LuaObject.addMember(l, GotoAndPlayByTime);
		SLua.LuaObject.addMember(l, GotoAndPlayByFrame);
		SLua.LuaObject.addMember(l, GotoAndPlayByProgress);
		SLua.LuaObject.addMember(l, GotoAndStopByTime);
		SLua.LuaObject.addMember(l, GotoAndStopByFrame);
		SLua.LuaObject.addMember(l, GotoAndStopByProgress);
		SLua.LuaObject.addMember(l, GetState);
		SLua.LuaObject.addMember(l, HasAnimation);
		SLua.LuaObject.addMember(l, GetStates);
		// Of the eight properties, only timeScale and animations are given setters; the others
		// pass null and have no write binding.
		SLua.LuaObject.addMember(l, "timeScale", get_timeScale, set_timeScale, true);
		SLua.LuaObject.addMember(l, "isPlaying", get_isPlaying, null, true);
		SLua.LuaObject.addMember(l, "isCompleted", get_isCompleted, null, true);
		SLua.LuaObject.addMember(l, "lastAnimationName", get_lastAnimationName, null, true);
		SLua.LuaObject.addMember(l, "animationNames", get_animationNames, null, true);
		SLua.LuaObject.addMember(l, "animations", get_animations, set_animations, true);
		SLua.LuaObject.addMember(l, "animationConfig", get_animationConfig, null, true);
		SLua.LuaObject.addMember(l, "lastAnimationState", get_lastAnimationState, null, true);
		// The metatable is created last, after all members are added, and is given the constructor
		// callback, the Animation type and DragonBones.BaseObject as its parent type.
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(DragonBones.Animation), typeof(DragonBones.BaseObject));
	}
}
