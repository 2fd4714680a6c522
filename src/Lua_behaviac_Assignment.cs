/*
 * Makes behaviac.Assignment usable from Lua with a parameterless constructor and IsValid,
 * registered with BehaviorNode as its base type.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_Assignment : LuaObject {
	public Lua_behaviac_Assignment() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(System.IntPtr l) {
		try {
			behaviac.Assignment o;
			o=new behaviac.Assignment();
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
			behaviac.Assignment self=(behaviac.Assignment)checkSelf(l);
			behaviac.Agent a1;
			checkType<behaviac.Agent>(l,2,out a1);
			behaviac.BehaviorTask a2;
			checkType<behaviac.BehaviorTask>(l,3,out a2);
			// The agent comes from slot 2 and the task from slot 3. Lua gets two values: true and
			// IsValid's result.
			var ret=self.IsValid(a1,a2);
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
		getTypeTable(l,"behaviac.Assignment");
		addMember(l,IsValid);
		// BehaviorNode is passed as the parent type.
		createTypeMetatable(l,constructor, typeof(behaviac.Assignment),typeof(behaviac.BehaviorNode));
	}
}
