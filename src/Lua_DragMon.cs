/// <summary>
/// Binds a DragMon component to Lua via SLua, with one static callback per forwarded method or
/// field. Each callback pulls the component from Lua stack slot 1 with checkSelf, reads any
/// argument from slot 2, calls into the component and pushes true before any result value.
/// Exceptions are caught and returned as Lua errors instead of reaching native code. The five
/// delegate fields (begin drag, drag, end drag, up and press) accept assignment, addition or
/// removal from Lua but expose no getter. reg registers all of this under the type name "DragMon"
/// and inherits from MonoBehaviour.
/// </summary>
public class Lua_DragMon : SLua.LuaObject
{
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int OnBeginDrag(System.IntPtr l)
	{
		try
		{
			// The receiver must be the object in slot 1 (colon-call syntax from Lua); a missing or
			// wrong-typed object throws and is reported through the catch below.
			DragMon self=(DragMon)SLua.LuaObject.checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			SLua.LuaObject.checkType<UnityEngine.EventSystems.PointerEventData>(l,2,out a1);
			self.OnBeginDrag(a1);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e)
		{
			return SLua.LuaObject.error(l,e);
		}
	}
	
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int OnDrag(System.IntPtr l)
	{
		try
		{
			DragMon self=(DragMon)SLua.LuaObject.checkSelf(l);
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
			DragMon self=(DragMon)SLua.LuaObject.checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			SLua.LuaObject.checkType<UnityEngine.EventSystems.PointerEventData>(l,2,out a1);
			self.OnEndDrag(a1);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e)
		{
			return SLua.LuaObject.error(l,e);
		}
	}
	
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int OnPointerUp(System.IntPtr l)
	{
		try
		{
			DragMon self=(DragMon)SLua.LuaObject.checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			// The pointer-up handler takes the same PointerEventData argument from slot 2 as the
			// drag handlers do.
			SLua.LuaObject.checkType<UnityEngine.EventSystems.PointerEventData>(l,2,out a1);
			self.OnPointerUp(a1);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e)
		{
			return SLua.LuaObject.error(l,e);
		}
	}
	
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int OnPointerDown(System.IntPtr l)
	{
		try
		{
			DragMon self=(DragMon)SLua.LuaObject.checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			SLua.LuaObject.checkType<UnityEngine.EventSystems.PointerEventData>(l,2,out a1);
			// The pointer-down callback follows the same order as the others: read self, read the
			// argument, invoke, then push the success flag.
			self.OnPointerDown(a1);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e)
		{
			return SLua.LuaObject.error(l,e);
		}
	}
	
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_offSet_Y(System.IntPtr l)
	{
		try
		{
			DragMon self=(DragMon)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			// The leading true tells the caller the call worked; the float offset follows it, so
			// this getter returns two values.
			SLua.LuaObject.pushValue(l,self.offSet_Y);
			return 2;
		}
		catch(System.Exception e)
		{
			return SLua.LuaObject.error(l,e);
		}
	}
	
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_offSet_Y(System.IntPtr l)
	{
		try
		{
			DragMon self=(DragMon)SLua.LuaObject.checkSelf(l);
			System.Single v;
			// A float is read from slot 2 and written straight to offSet_Y, with no range check in
			// this callback.
			SLua.LuaObject.checkType(l,2,out v);
			self.offSet_Y=v;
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
			DragMon self=(DragMon)SLua.LuaObject.checkSelf(l);
			DragMon.OnDragDelegate v;
			// The returned op says whether the Lua function replaces (0), is added to (1) or is
			// removed from (2) the current handler chain.
			int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
			// Op 0 drops every handler previously attached to onBeginDrag; use op 1 to keep them.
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
			DragMon self=(DragMon)SLua.LuaObject.checkSelf(l);
			DragMon.OnDragDelegate v;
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
			DragMon self=(DragMon)SLua.LuaObject.checkSelf(l);
			// Unlike the DragEvent binding, onEndDrag here uses the same OnDragDelegate type as
			// the begin and drag events.
			DragMon.OnDragDelegate v;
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
	public static int set_onUp(System.IntPtr l)
	{
		try
		{
			DragMon self=(DragMon)SLua.LuaObject.checkSelf(l);
			DragMon.OnDragDelegate v;
			// onUp and onPress take the same delegate shape as the drag events, so one Lua handler
			// signature serves all five.
			int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onUp=v;
			else if(op==1) self.onUp+=v;
			else if(op==2) self.onUp-=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e)
		{
			return SLua.LuaObject.error(l,e);
		}
	}
	
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_onPress(System.IntPtr l)
	{
		try
		{
			DragMon self=(DragMon)SLua.LuaObject.checkSelf(l);
			DragMon.OnDragDelegate v;
			int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
			// When op is anything other than 0, 1 or 2, onPress stays as it was and success is
			// still reported.
			if(op==0) self.onPress=v;
			else if(op==1) self.onPress+=v;
			else if(op==2) self.onPress-=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e)
		{
			return SLua.LuaObject.error(l,e);
		}
	}
	
	public static void reg(System.IntPtr l) {
		// Every addMember call below writes into the "DragMon" type table opened here, until
		// createTypeMetatable finishes it.
		SLua.LuaObject.getTypeTable(l,"DragMon");
		SLua.LuaObject.addMember(l,OnBeginDrag);
		SLua.LuaObject.addMember(l,OnDrag);
		SLua.LuaObject.addMember(l,OnEndDrag);
		// Methods registered without a name, like OnPointerUp, are passed as the callback itself
		// with no separate getter or setter pair.
		SLua.LuaObject.addMember(l,OnPointerUp);
		SLua.LuaObject.addMember(l,OnPointerDown);
		SLua.LuaObject.addMember(l,"offSet_Y",get_offSet_Y,set_offSet_Y,true);
		// A null getter makes each delegate field settable from Lua but not readable.
		SLua.LuaObject.addMember(l,"onBeginDrag",null,set_onBeginDrag,true);
		SLua.LuaObject.addMember(l,"onDrag",null,set_onDrag,true);
		SLua.LuaObject.addMember(l,"onEndDrag",null,set_onEndDrag,true);
		SLua.LuaObject.addMember(l,"onUp",null,set_onUp,true);
		SLua.LuaObject.addMember(l,"onPress",null,set_onPress,true);
		// MonoBehaviour is given as the parent type, so the metatable is linked to its binding,
		// and the null argument leaves out any constructor callback.
		SLua.LuaObject.createTypeMetatable(l,null, typeof(DragMon),typeof(UnityEngine.MonoBehaviour));
	}
}
