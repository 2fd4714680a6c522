/*
 * Lets Lua create behaviac.Event objects and call GetEventName, TriggeredOnce, GetTriggerMode,
 * switchTo and IsValid on them. Each callback reads self from the first Lua argument and any
 * parameters from the following ones. It then pushes true ahead of the result and returns the
 * number of values pushed. switchTo returns nothing, so it pushes true alone. A thrown exception
 * is caught and returned through error. reg links the type table to behaviac.ConditionBase as
 * base.
 */
using System;
using SLua;
using System.Collections.Generic;
[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_Event : LuaObject {
	static LuaCSFunction _constructor = null;

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			behaviac.Event o = new behaviac.Event();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static LuaCSFunction _GetEventName = null;

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetEventName(IntPtr l) {
		try {
			behaviac.Event self=(behaviac.Event)checkSelf(l);
			// The event name string is pushed after true, giving Lua two results.
			System.String ret=self.GetEventName();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static LuaCSFunction _TriggeredOnce = null;

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int TriggeredOnce(IntPtr l) {
		try {
			behaviac.Event self=(behaviac.Event)checkSelf(l);
			System.Boolean ret=self.TriggeredOnce();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static LuaCSFunction _GetTriggerMode = null;

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetTriggerMode(IntPtr l) {
		try {
			behaviac.Event self=(behaviac.Event)checkSelf(l);
			behaviac.TriggerMode ret=self.GetTriggerMode();
			pushValue(l,true);
			// TriggerMode goes to Lua as its integer value through pushEnum, not as an object.
			pushEnum(l,(int)ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static LuaCSFunction _switchTo = null;

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int switchTo(IntPtr l) {
		try {
			behaviac.Event self=(behaviac.Event)checkSelf(l);
			behaviac.Agent a1;
			checkType(l,2,out a1);
			// switchTo needs an agent as argument two and, as argument three, a dictionary from
			// uint keys to IInstantiatedVariable values.
			System.Collections.Generic.Dictionary<uint,behaviac.IInstantiatedVariable> a2;
			checkType(l,3,out a2);
			self.switchTo(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static LuaCSFunction _IsValid = null;

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int IsValid(IntPtr l) {
		try {
			behaviac.Event self=(behaviac.Event)checkSelf(l);
			behaviac.Agent a1;
			checkType(l,2,out a1);
			behaviac.BehaviorTask a2;
			checkType(l,3,out a2);
			// IsValid receives the agent and behavior task read from arguments two and three, in
			// that order.
			System.Boolean ret=self.IsValid(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"behaviac.Event");
		addMember(l,GetEventName);
		addMember(l,TriggeredOnce);
		addMember(l,GetTriggerMode);
		addMember(l,switchTo);
		addMember(l,IsValid);
		createTypeMetatable(l,constructor, typeof(behaviac.Event),typeof(behaviac.ConditionBase));
	}
}
