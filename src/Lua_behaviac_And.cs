/*
 * Makes behaviac.And usable from Lua with a parameterless constructor and the IsValid and Evaluate
 * methods, each pushing true plus its result; reg registers ConditionBase as its base type.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_And : LuaObject {
	public Lua_behaviac_And() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(System.IntPtr l) {
		try {
			behaviac.And o;
			o=new behaviac.And();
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
	static public int IsValid(IntPtr l) {
		try {
			behaviac.And self=(behaviac.And)checkSelf(l);
			behaviac.Agent a1;
			// IsValid reads the agent from slot 2 and the behavior task from slot 3.
			checkType<behaviac.Agent>(l,2,out a1);
			behaviac.BehaviorTask a2;
			checkType<behaviac.BehaviorTask>(l,3,out a2);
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
	static public int Evaluate(IntPtr l) {
		try {
			behaviac.And self=(behaviac.And)checkSelf(l);
			behaviac.Agent a1;
			checkType<behaviac.Agent>(l,2,out a1);
			// Evaluate needs only the agent, and its result is the second value returned to Lua.
			var ret=self.Evaluate(a1);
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
		getTypeTable(l,"behaviac.And");
		addMember(l,IsValid);
		addMember(l,Evaluate);
		// ConditionBase is given as the parent type of this registration.
		createTypeMetatable(l,constructor, typeof(behaviac.And),typeof(behaviac.ConditionBase));
	}
}
