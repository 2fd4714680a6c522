/*
 * Exposes behaviac.Precondition to Lua scripts. Each callback reads the instance from stack slot 1
 * and its arguments from slot 2 onward, then calls into the object. It pushes a true status flag
 * followed by any result and returns how many values it pushed. reg builds the
 * "behaviac.Precondition" type table with AttachAction as its base type, and it must run before
 * scripts can use the type.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_Precondition : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			behaviac.Precondition o;
			o=new behaviac.Precondition();
			// The leading true is the status flag, so the returned 2 covers the flag plus the new
			// object.
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			// Exceptions become a Lua error result here instead of escaping a callback that native
			// Lua code invoked.
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int IsValid(IntPtr l) {
		try {
			behaviac.Precondition self=(behaviac.Precondition)checkSelf(l);
			behaviac.Agent a1;
			// Slots 2 and 3 map to the agent and the task in that order. A value of the wrong type
			// throws and ends up in the catch below.
			checkType(l,2,out a1);
			behaviac.BehaviorTask a2;
			checkType(l,3,out a2);
			var ret=self.IsValid(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Phase(IntPtr l) {
		try {
			behaviac.Precondition self=(behaviac.Precondition)checkSelf(l);
			pushValue(l,true);
			// The enum reaches Lua as its integer, the same number registered in the EPhase enum
			// table; E_UPDATE, for example, arrives as 1.
			pushEnum(l,(int)self.Phase);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_Phase(IntPtr l) {
		try {
			behaviac.Precondition self=(behaviac.Precondition)checkSelf(l);
			behaviac.Precondition.EPhase v;
			// checkEnum turns the Lua number back into EPhase, and it is assigned here without any
			// range check.
			checkEnum(l,2,out v);
			self.Phase=v;
			pushValue(l,true);
			// Setters push only the status flag, so they return 1.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_IsAnd(IntPtr l) {
		try {
			behaviac.Precondition self=(behaviac.Precondition)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.IsAnd);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_IsAnd(IntPtr l) {
		try {
			behaviac.Precondition self=(behaviac.Precondition)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.IsAnd=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	 static public void reg(IntPtr l) {
		getTypeTable(l,"behaviac.Precondition");
		addMember(l,IsValid);
		addMember(l,"Phase",get_Phase,set_Phase,true);
		addMember(l,"IsAnd",get_IsAnd,set_IsAnd,true);
		// AttachAction is named as the base type when the metatable for this table is created.
		createTypeMetatable(l,constructor, typeof(behaviac.Precondition),typeof(behaviac.AttachAction));
	}
}
