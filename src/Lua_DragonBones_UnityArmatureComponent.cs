/*
 * Exposes DragonBones.UnityArmatureComponent to Lua scripts through SLua-style static callbacks,
 * one for each method, field getter and field setter. Each callback reads the receiver and any
 * arguments from the Lua stack, calls the matching member, and pushes true as a success flag
 * before any result. Its return value is the number of values pushed. Any exception is caught and
 * passed to error(l,e), whose result is returned instead. reg ties the callbacks together: it
 * opens the type table, adds every member, and finally builds the metatable with the constructor
 * and base type.
 */
using LuaInterface;
using SLua;
using System;
using UnityEngine;
/// <summary>
/// Holds no state of its own; every callback is static and works only on the Lua state pointer it
/// is given, so the callbacks can run in any order.
/// </summary>
public class Lua_DragonBones_UnityArmatureComponent : LuaObject {
	/// <summary>
	/// Creates a component with its parameterless constructor and returns the flag and the new
	/// object, with no arguments read from the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent o=new DragonBones.UnityArmatureComponent();
			// The success flag always comes first, so a Lua caller sees (true, object); returning
			// 2 tells Lua both values are results.
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DBClear(IntPtr l) {
		try {
			// Slot 1 holds the receiver; checkSelf fetches it, and a cast to the wrong type throws
			// InvalidCastException, which the catch below turns into a Lua error instead of
			// letting it cross into native code.
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)checkSelf(l);
			self.DBClear();
			pushValue(l,true);
			// DBClear is called as a statement, so only the success flag is pushed and the count
			// is 1.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DBInit(IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)checkSelf(l);
			DragonBones.Armature a1;
			// Stack slot 2 is the first real argument because slot 1 is the receiver; the armature
			// is read as a typed object through the generic checkType.
			checkType<DragonBones.Armature>(l,2,out a1);
			// The receiver and argument have both been read before this call, so a bad argument
			// fails before the component is touched.
			self.DBInit(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DBUpdate(IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)checkSelf(l);
			self.DBUpdate();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTimeScale(IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)checkSelf(l);
			float a1;
			// The Lua number in slot 2 is read as a float and passed unchanged to SetTimeScale; no
			// range is checked here.
			checkType(l,2,out a1);
			self.SetTimeScale(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Dispose(IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)checkSelf(l);
			bool a1;
			// The single bool argument goes straight to Dispose; the flag pushed afterwards only
			// reports that the call returned without throwing.
			checkType(l,2,out a1);
			self.Dispose(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetModel(IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)checkSelf(l);
			self.SetModel();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CloseCombineMeshs(IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)checkSelf(l);
			self.CloseCombineMeshs();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ORDER_SPACE(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DragonBones.UnityArmatureComponent.ORDER_SPACE);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_unityData(IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)checkSelf(l);
			pushValue(l,true);
			// Getters push the flag and the member's current value, so they return 2, while
			// setters return only the flag.
			pushValue(l,self.unityData);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_unityData(IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)checkSelf(l);
			DragonBones.UnityDragonBonesData v;
			// Reference-typed arguments use the generic checkType<T> so the stack value is
			// converted to the named type before assignment.
			checkType<DragonBones.UnityDragonBonesData>(l,2,out v);
			// The value is assigned straight to the member, so whatever the component does on
			// assignment runs inside this try block.
			self.unityData=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_armatureName(IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.armatureName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_armatureName(IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)checkSelf(l);
			string v;
			// Strings are read with the non-generic checkType overload chosen by the out
			// parameter's type.
			checkType(l,2,out v);
			self.armatureName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isUGUI(IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isUGUI);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isUGUI(IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isUGUI=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_debugDraw(IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.debugDraw);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_debugDraw(IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.debugDraw=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_animationName(IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.animationName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_animationName(IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.animationName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_armature(IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.armature);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_animation(IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.animation);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_sortingMode(IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)checkSelf(l);
			pushValue(l,true);
			// Enums cross to Lua as integers: the sorting mode is cast to int and pushed with
			// pushEnum rather than pushValue.
			pushEnum(l,(int)self.sortingMode);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_sortingMode(IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)checkSelf(l);
			DragonBones.SortingMode v;
			// The reverse of the getter: checkEnum turns the Lua value in slot 2 back into a
			// SortingMode before it is stored.
			checkEnum<DragonBones.SortingMode>(l,2,out v);
			self.sortingMode=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_sortingLayerName(IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.sortingLayerName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_sortingLayerName(IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.sortingLayerName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_sortingOrder(IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.sortingOrder);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_sortingOrder(IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)checkSelf(l);
			int v;
			// Sorting order is read as an int from slot 2 and stored without any bounds check.
			checkType(l,2,out v);
			self.sortingOrder=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_zSpace(IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.zSpace);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_zSpace(IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)checkSelf(l);
			float v;
			// zSpace is read as a float from slot 2 and stored as given.
			checkType(l,2,out v);
			self.zSpace=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_color(IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.color);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_color(IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)checkSelf(l);
			DragonBones.ColorTransform v;
			// The color is read as a ColorTransform object and the field is set to it.
			checkType<DragonBones.ColorTransform>(l,2,out v);
			self.color=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_sortingGroup(IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)checkSelf(l);
			pushValue(l,true);
			// Only a getter exists for sortingGroup; reg registers it with a null setter.
			pushValue(l,self.sortingGroup);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Registration must run in this order: getTypeTable opens the table that every addMember call
	/// fills, and createTypeMetatable finishes it, so members added after that call would not be in
	/// the table.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"DragonBones.UnityArmatureComponent");
		// Methods are added by delegate alone; the name used in Lua comes from the delegate.
		addMember(l,DBClear);
		addMember(l,DBInit);
		addMember(l,DBUpdate);
		addMember(l,SetTimeScale);
		addMember(l,Dispose);
		addMember(l,SetModel);
		addMember(l,CloseCombineMeshs);
		// ORDER_SPACE has a null setter and a final false, while every instance field below passes
		// true, which matches its getter reading no receiver.
		addMember(l,"ORDER_SPACE",get_ORDER_SPACE,null,false);
		addMember(l,"unityData",get_unityData,set_unityData,true);
		addMember(l,"armatureName",get_armatureName,set_armatureName,true);
		addMember(l,"isUGUI",get_isUGUI,set_isUGUI,true);
		addMember(l,"debugDraw",get_debugDraw,set_debugDraw,true);
		addMember(l,"animationName",get_animationName,set_animationName,true);
		// armature and animation, like sortingGroup, pass null as the setter, so Lua can read
		// these members but has no callback to assign them.
		addMember(l,"armature",get_armature,null,true);
		addMember(l,"animation",get_animation,null,true);
		addMember(l,"sortingMode",get_sortingMode,set_sortingMode,true);
		addMember(l,"sortingLayerName",get_sortingLayerName,set_sortingLayerName,true);
		addMember(l,"sortingOrder",get_sortingOrder,set_sortingOrder,true);
		addMember(l,"zSpace",get_zSpace,set_zSpace,true);
		addMember(l,"color",get_color,set_color,true);
		addMember(l,"sortingGroup",get_sortingGroup,null,true);
		// Attaches the constructor callback and names DragonBones.DragonBoneEventDispatcher as the
		// base type alongside the component type.
		createTypeMetatable(l,constructor, typeof(DragonBones.UnityArmatureComponent),typeof(DragonBones.DragonBoneEventDispatcher));
	}
}
