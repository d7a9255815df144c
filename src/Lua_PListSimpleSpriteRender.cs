/*
 * Exposes a PListSimpleSpriteRender component to Lua scripts through SLua by turning Lua stack
 * calls into calls on the component's methods and fields. Every entry point follows one shape: it
 * takes the component from stack slot 1, reads any further arguments from slot 2 onward, calls or
 * assigns, and then pushes true ahead of any result. A C# exception is caught and passed to the
 * library's error helper rather than escaping into native Lua code. The reg method ties these
 * functions into one type table whose metatable chains to MonoBehaviour, so scripts reach both
 * these members and the inherited ones.
 */
using System;
using SLua;
using System.Collections.Generic;
using LuaInterface;

/// <summary>
/// Static binding class: it holds no state of its own and only forwards each call to the component
/// instance that arrives on the Lua stack.
/// </summary>
public class Lua_PListSimpleSpriteRender : LuaObject
{
	/// <summary>
	/// Slot 1 holds the instance (the receiver of a colon call) and slot 2 holds the integer passed
	/// to SetSprite. The single true returned tells the caller that the call succeeded and that no
	/// value follows.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetSprite(IntPtr l)
	{
		try
		{
			// checkSelf reads stack slot 1, so a Lua call made with a dot instead of a colon
			// shifts every argument and misreads the receiver.
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.SetSprite(a1);
			// The leading true is the success marker that SLua's calling side expects. The
			// returned count of 1 tells Lua that only this one value was pushed.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			// The error helper's return value is handed straight back as this function's result
			// count, so the failure path still returns a value count to Lua.
			return error(l,e);
		}
	}

	/// <summary>
	/// Takes no arguments beyond the instance and calls Init on it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Init(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			self.Init();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	/// <summary>
	/// Reads a boolean from slot 2 and forwards it unchanged to RestartWhenPlay.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int RestartWhenPlay(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.RestartWhenPlay(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	/// <summary>
	/// For a script call obj:Play(true, 3), the stack holds obj, true and 3. That gives a1 = true
	/// and a2 = 3, which are passed in that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Play(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			// The integer sits in slot 3 because slot 2 already holds the boolean. Swapping the
			// order in a script misreads both values.
			checkType(l,3,out a2);
			self.Play(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	/// <summary>
	/// Uses the same argument layout as Play, a boolean in slot 2 and an integer in slot 3, but
	/// calls PlayReverse.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int PlayReverse(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			self.PlayReverse(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	/// <summary>
	/// Takes no arguments and calls Continue on the instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Continue(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			self.Continue();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	/// <summary>
	/// Reads a single integer from slot 2 for Pause.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Pause(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.Pause(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	/// <summary>
	/// Expects three arguments after the instance: two floats in slots 2 and 3, then an integer in
	/// slot 4. For example, obj:StartBlink(0.5, 2, 4) gives a1 = 0.5, a2 = 2 and a3 = 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int StartBlink(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Int32 a3;
			// Slot 4 is the last argument read here. Any extra Lua arguments beyond it are never
			// read.
			checkType(l,4,out a3);
			self.StartBlink(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	/// <summary>
	/// The getters in this class return 2: the success marker and then the field's value, in that
	/// order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get__PList(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self._PList);
			// Returning 2 exposes both pushed values to the Lua side, which reads the second one
			// as the property value.
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	/// <summary>
	/// Setters read the new value from slot 2, because slot 1 is the instance being changed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set__PList(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			List<UnityEngine.GameObject> v;
			// The Lua value is converted into a List of GameObject, and the converted list is what
			// gets stored in _PList.
			checkType(l,2,out v);
			self._PList=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_frameSpeed(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.frameSpeed);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	/// <summary>
	/// Reads a float from slot 2 and stores it in frameSpeed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_frameSpeed(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.frameSpeed=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_bStartOnAwake(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.bStartOnAwake);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	/// <summary>
	/// Reads a boolean from slot 2 and stores it in bStartOnAwake.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_bStartOnAwake(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.bStartOnAwake=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_bLoop(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.bLoop);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_bLoop(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.bLoop=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_delay(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.delay);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	/// <summary>
	/// Reads a float from slot 2 and stores it in delay.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_delay(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.delay=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_fLoopInterval(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.fLoopInterval);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	/// <summary>
	/// Reads a float from slot 2 and stores it in fLoopInterval.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_fLoopInterval(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.fLoopInterval=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_bLoopIntervalHide(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.bLoopIntervalHide);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_bLoopIntervalHide(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.bLoopIntervalHide=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_bShowFirstWhenStop(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.bShowFirstWhenStop);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_bShowFirstWhenStop(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.bShowFirstWhenStop=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_bPlayOverHide(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.bPlayOverHide);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_bPlayOverHide(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.bPlayOverHide=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_bPauseByBattle(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.bPauseByBattle);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_bPauseByBattle(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.bPauseByBattle=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_iParam(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.iParam);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	/// <summary>
	/// Reads an integer from slot 2 and stores it in iParam.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_iParam(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.iParam=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	/// <summary>
	/// The delegate field has only a setter, so scripts can attach a callback but cannot read it
	/// back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onFinish(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			PListSimpleSpriteRender.onFinishDelegate v;
			// checkDelegate returns an operation code along with the delegate: 0 replaces the
			// field, 1 adds the delegate to the existing invocation list and 2 removes it. Any
			// other code leaves the field unchanged, yet the call still reports success.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onFinish=v;
			else if(op==1) self.onFinish+=v;
			else if(op==2) self.onFinish-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	/// <summary>
	/// Handles onKeyFrame with the same replace, add and remove dispatch as set_onFinish.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onKeyFrame(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			// The key-frame callback is declared with onFinishDelegate, so Lua functions attached
			// here must match that delegate's signature.
			PListSimpleSpriteRender.onFinishDelegate v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onKeyFrame=v;
			else if(op==1) self.onKeyFrame+=v;
			else if(op==2) self.onKeyFrame-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mKeyframe(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.mKeyframe);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mKeyframe(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.mKeyframe=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	/// <summary>
	/// isPlaying has a getter only, so Lua code can observe the playing state but not set it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isPlaying(IntPtr l)
	{
		try
		{
			PListSimpleSpriteRender self=(PListSimpleSpriteRender)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isPlaying);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	/// <summary>
	/// Must run once for each Lua state before scripts use the type, because the members exist on
	/// the Lua side only after this registration.
	/// </summary>
	static public void reg(IntPtr l)
	{
		// Opens the type table that all following addMember calls fill. The createTypeMetatable
		// call at the end completes it, so that call has to stay last.
		getTypeTable(l,"PListSimpleSpriteRender");
		// Methods are registered by delegate, so the Lua-visible name comes from each method's own
		// name.
		addMember(l,SetSprite);
		addMember(l,Init);
		addMember(l,RestartWhenPlay);
		addMember(l,Play);
		addMember(l,PlayReverse);
		addMember(l,Continue);
		addMember(l,Pause);
		addMember(l,StartBlink);
		// Properties pass a getter and a setter by name, and the final true registers them as
		// instance members reached through an object rather than through the type.
		addMember(l,"_PList",get__PList,set__PList,true);
		addMember(l,"frameSpeed",get_frameSpeed,set_frameSpeed,true);
		addMember(l,"bStartOnAwake",get_bStartOnAwake,set_bStartOnAwake,true);
		addMember(l,"bLoop",get_bLoop,set_bLoop,true);
		addMember(l,"delay",get_delay,set_delay,true);
		addMember(l,"fLoopInterval",get_fLoopInterval,set_fLoopInterval,true);
		addMember(l,"bLoopIntervalHide",get_bLoopIntervalHide,set_bLoopIntervalHide,true);
		addMember(l,"bShowFirstWhenStop",get_bShowFirstWhenStop,set_bShowFirstWhenStop,true);
		addMember(l,"bPlayOverHide",get_bPlayOverHide,set_bPlayOverHide,true);
		addMember(l,"bPauseByBattle",get_bPauseByBattle,set_bPauseByBattle,true);
		addMember(l,"iParam",get_iParam,set_iParam,true);
		// A null getter makes onFinish and onKeyFrame write-only from Lua, matching the missing
		// get functions above.
		addMember(l,"onFinish",null,set_onFinish,true);
		addMember(l,"onKeyFrame",null,set_onKeyFrame,true);
		addMember(l,"mKeyframe",get_mKeyframe,set_mKeyframe,true);
		// A null setter makes isPlaying read-only. Assigning it from a script does not reach the
		// component.
		addMember(l,"isPlaying",get_isPlaying,null,true);
		// Naming MonoBehaviour as the base type lets lookups that fail on this table fall through
		// to the inherited component members.
		createTypeMetatable(l,null, typeof(PListSimpleSpriteRender),typeof(UnityEngine.MonoBehaviour));
	}
}
