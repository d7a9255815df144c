/// <summary>
/// Exposes a DragEvent component to Lua through SLua: each static callback takes the component
/// instance from Lua stack slot 1, reads any argument from slot 2, forwards the call or field
/// access to the component, and returns the number of values it pushed. Results always start with a
/// true flag, and getters follow it with the value. Any exception is turned into a Lua error.
/// Delegate fields can be replaced, added to or removed from Lua. reg must run against a Lua state
/// to build the DragEvent type table that makes these callbacks reachable.
/// </summary>
public class Lua_DragEvent : SLua.LuaObject
{
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int OnBeginDrag(System.IntPtr l)
	{
		try
		{
			// checkSelf takes the receiver from stack slot 1, so Lua has to call these with method
			// syntax (obj:OnBeginDrag(data)); the cast throws if the object is not a DragEvent,
			// and the catch handles that.
			DragEvent self=(DragEvent)SLua.LuaObject.checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			// The pointer data is read from slot 2, right after the receiver; a value of the wrong
			// type makes checkType throw before the component is called.
			SLua.LuaObject.checkType<UnityEngine.EventSystems.PointerEventData>(l,2,out a1);
			self.OnBeginDrag(a1);
			// The single true pushed here is the success flag; it is the only value returned
			// because the method returns nothing.
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e)
		{
			// Any failure, including a bad receiver or argument, goes to SLua's error routine, and
			// its return value becomes this callback's result count.
			return SLua.LuaObject.error(l,e);
		}
	}
	
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int OnDrag(System.IntPtr l)
	{
		try
		{
			DragEvent self=(DragEvent)SLua.LuaObject.checkSelf(l);
			UnityEngine.EventSystems.PointerEventData data;
			SLua.LuaObject.checkType<UnityEngine.EventSystems.PointerEventData>(l,2,out data);
			self.OnDrag(data);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e)
		{
			return SLua.LuaObject.error(l,e);
		}
	}
	
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int OnEndDrag(System.IntPtr l)
	{
		try
		{
			DragEvent self=(DragEvent)SLua.LuaObject.checkSelf(l);
			UnityEngine.EventSystems.PointerEventData data;
			SLua.LuaObject.checkType<UnityEngine.EventSystems.PointerEventData>(l,2,out data);
			self.OnEndDrag(data);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e)
		{
			return SLua.LuaObject.error(l,e);
		}
	}
	
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_cellShow(System.IntPtr l)
	{
		try
		{
			DragEvent self=(DragEvent)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			// Getters push two values, the success flag and then the field, so they return 2 where
			// setters and void calls return 1.
			SLua.LuaObject.pushValue(l,self.cellShow);
			return 2;
		}
		catch(System.Exception e)
		{
			return SLua.LuaObject.error(l,e);
		}
	}
	
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_cellShow(System.IntPtr l)
	{
		try
		{
			DragEvent self=(DragEvent)SLua.LuaObject.checkSelf(l);
			UnityEngine.GameObject v;
			// A GameObject is read from slot 2 (the value being assigned), and the field is
			// replaced with it.
			SLua.LuaObject.checkType<UnityEngine.GameObject>(l,2,out v);
			self.cellShow=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e)
		{
			return SLua.LuaObject.error(l,e);
		}
	}
	
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_setAlpha(System.IntPtr l)
	{
		try
		{
			DragEvent self=(DragEvent)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.setAlpha);
			return 2;
		}
		catch(System.Exception e)
		{
			return SLua.LuaObject.error(l,e);
		}
	}
	
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_setAlpha(System.IntPtr l)
	{
		try
		{
			DragEvent self=(DragEvent)SLua.LuaObject.checkSelf(l);
			System.Single v;
			// The non-generic checkType overload reads the number at slot 2 as a float.
			SLua.LuaObject.checkType(l,2,out v);
			self.setAlpha=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e)
		{
			return SLua.LuaObject.error(l,e);
		}
	}
	
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_onBeginDrag(System.IntPtr l)
	{
		try
		{
			DragEvent self=(DragEvent)SLua.LuaObject.checkSelf(l);
			DragEvent.OnDragDelegate v;
			// checkDelegate turns the Lua value at slot 2 into a delegate and reports how to apply
			// it: 0 replaces the field, 1 adds the handler, 2 removes it.
			int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
			// An op value other than 0, 1 or 2 leaves the delegate unchanged, but the callback
			// still pushes true.
			if(op==0) self.onBeginDrag=v;
			else if(op==1) self.onBeginDrag+=v;
			else if(op==2) self.onBeginDrag-=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e)
		{
			return SLua.LuaObject.error(l,e);
		}
	}
	
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_onDrag(System.IntPtr l)
	{
		try
		{
			DragEvent self=(DragEvent)SLua.LuaObject.checkSelf(l);
			DragEvent.OnDragDelegate v;
			int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onDrag=v;
			else if(op==1) self.onDrag+=v;
			else if(op==2) self.onDrag-=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e)
		{
			return SLua.LuaObject.error(l,e);
		}
	}
	
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_onEndDrag(System.IntPtr l)
	{
		try
		{
			DragEvent self=(DragEvent)SLua.LuaObject.checkSelf(l);
			// onEndDrag uses OnDragEndDelegate rather than OnDragDelegate, so Lua handlers for the
			// end event must match that signature.
			DragEvent.OnDragEndDelegate v;
			int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onEndDrag=v;
			else if(op==1) self.onEndDrag+=v;
			else if(op==2) self.onEndDrag-=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e)
		{
			return SLua.LuaObject.error(l,e);
		}
	}
	
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_bFindParent(System.IntPtr l)
	{
		try
		{
			DragEvent self=(DragEvent)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.bFindParent);
			return 2;
		}
		catch(System.Exception e)
		{
			return SLua.LuaObject.error(l,e);
		}
	}
	
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_bFindParent(System.IntPtr l)
	{
		try
		{
			DragEvent self=(DragEvent)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			self.bFindParent=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e)
		{
			return SLua.LuaObject.error(l,e);
		}
	}
	
	public static void reg(System.IntPtr l) {
		// getTypeTable opens the table that the following addMember calls fill in;
		// createTypeMetatable at the end closes the sequence, so new members must be added between
		// the two.
		SLua.LuaObject.getTypeTable(l,"DragEvent");
		SLua.LuaObject.addMember(l,OnBeginDrag);
		SLua.LuaObject.addMember(l,OnDrag);
		SLua.LuaObject.addMember(l,OnEndDrag);
		SLua.LuaObject.addMember(l,"cellShow",get_cellShow,set_cellShow,true);
		SLua.LuaObject.addMember(l,"setAlpha",get_setAlpha,set_setAlpha,true);
		// The getter is null, so the delegate fields are write-only from Lua: they can be set,
		// added to or removed from, but not read back.
		SLua.LuaObject.addMember(l,"onBeginDrag",null,set_onBeginDrag,true);
		SLua.LuaObject.addMember(l,"onDrag",null,set_onDrag,true);
		SLua.LuaObject.addMember(l,"onEndDrag",null,set_onEndDrag,true);
		SLua.LuaObject.addMember(l,"bFindParent",get_bFindParent,set_bFindParent,true);
		// MonoBehaviour is passed as the parent type, so the metatable is linked to its binding as
		// well as to this class's own members.
		SLua.LuaObject.createTypeMetatable(l,null, typeof(DragEvent),typeof(UnityEngine.MonoBehaviour));
	}
}
