/*
 * Exposes behaviac.Parallel to Lua with a parameterless constructor and three instance methods.
 * reg passes behaviac.BehaviorNode as the base type of the metatable. Each callback forwards its
 * call and pushes true followed by the result, or reports the exception to Lua.
 */
using SLua;
using System;
using System.Collections.Generic;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_Parallel : LuaObject {
	[Preserve]
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l) {
		try {
			behaviac.Parallel o;
			o=new behaviac.Parallel();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[Preserve]
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int IsValid(IntPtr l) {
		try {
			behaviac.Parallel self=(behaviac.Parallel)checkSelf(l);
			behaviac.Agent a1;
			checkType(l,2,out a1);
			behaviac.BehaviorTask a2;
			checkType(l,3,out a2);
			// The bool from IsValid becomes the second Lua result; the first is always the success
			// flag.
			System.Boolean v=self.IsValid(a1,a2);
			pushValue(l,true);
			pushValue(l,v);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[Preserve]
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int IsManagingChildrenAsSubTrees(IntPtr l) {
		try {
			behaviac.Parallel self=(behaviac.Parallel)checkSelf(l);
			System.Boolean v=self.IsManagingChildrenAsSubTrees();
			pushValue(l,true);
			pushValue(l,v);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[Preserve]
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ParallelUpdate(IntPtr l) {
		try {
			behaviac.Parallel self=(behaviac.Parallel)checkSelf(l);
			behaviac.Agent a1;
			checkType(l,2,out a1);
			System.Collections.Generic.List<behaviac.BehaviorTask> a2;
			// The task list is read from index 3 and handed to ParallelUpdate together with the
			// Agent from index 2.
			checkType(l,3,out a2);
			behaviac.EBTStatus v=self.ParallelUpdate(a1,a2);
			pushValue(l,true);
			// EBTStatus is pushed as its integer value, so Lua code compares the result against
			// numbers.
			pushEnum(l,(int)v);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"behaviac.Parallel");
		addMember(l,IsValid);
		addMember(l,IsManagingChildrenAsSubTrees);
		addMember(l,ParallelUpdate);
		// The extra typeof argument names BehaviorNode as the parent type of the Parallel
		// metatable.
		createTypeMetatable(l,constructor, typeof(behaviac.Parallel),typeof(behaviac.BehaviorNode));
	}
}
