/*
 * Makes behaviac.Agent.State_t usable from Lua: a constructor that takes another State_t, the
 * SaveToFile and LoadFromFile methods, a read-only Vars property and a read-write BT property.
 * Each wrapper pushes true and then any result, returns the number of values pushed, and passes
 * exceptions to error.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_Agent_State_t : LuaObject {
	public Lua_behaviac_Agent_State_t() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(System.IntPtr l) {
		try {
			behaviac.Agent.State_t o;
			behaviac.Agent.State_t a1;
			// The constructor's one argument is read from slot 2, not slot 1. It must be a State_t
			// and is passed to the State_t(State_t) constructor.
			checkType<behaviac.Agent.State_t>(l,2,out a1);
			o=new behaviac.Agent.State_t(a1);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SaveToFile(IntPtr l) {
		try {
			behaviac.Agent.State_t self=(behaviac.Agent.State_t)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// The file path comes from slot 2, and whatever SaveToFile returns is pushed as the
			// second value.
			var ret=self.SaveToFile(a1);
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
	static public int LoadFromFile(IntPtr l) {
		try {
			behaviac.Agent.State_t self=(behaviac.Agent.State_t)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// LoadFromFile has the same shape: path from slot 2, result returned as the second
			// value.
			var ret=self.LoadFromFile(a1);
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
	static public int get_Vars(IntPtr l) {
		try {
			behaviac.Agent.State_t self=(behaviac.Agent.State_t)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Vars);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_BT(IntPtr l) {
		try {
			behaviac.Agent.State_t self=(behaviac.Agent.State_t)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.BT);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_BT(IntPtr l) {
		try {
			behaviac.Agent.State_t self=(behaviac.Agent.State_t)checkSelf(l);
			behaviac.BehaviorTreeTask v;
			checkType(l,2,out v);
			self.BT=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"behaviac.Agent.State_t");
		addMember(l,SaveToFile);
		addMember(l,LoadFromFile);
		// The setter is null, so Vars can be read from Lua but not assigned; only BT has a setter.
		addMember(l,"Vars",get_Vars,null,true);
		addMember(l,"BT",get_BT,set_BT,true);
		createTypeMetatable(l,constructor, typeof(behaviac.Agent.State_t));
	}
}
