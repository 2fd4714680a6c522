/*
 * Binds behaviac.FSM for Lua with a constructor, IsValid over an agent and a behavior task, and
 * InitialId as a readable and writable Int32 property. Every callback pushes true before any
 * result and returns the count of pushed values. Exceptions are caught and handed to error. reg
 * adds the members and creates the metatable with behaviac.BehaviorNode as base.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_FSM : LuaObject {
	static LuaCSFunction _constructor = null;

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			behaviac.FSM o = new behaviac.FSM();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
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
			behaviac.FSM self=(behaviac.FSM)checkSelf(l);
			behaviac.Agent a1;
			checkType(l,2,out a1);
			behaviac.BehaviorTask a2;
			checkType(l,3,out a2);
			System.Boolean ret=self.IsValid(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static LuaCSFunction _get_InitialId = null;

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_InitialId(IntPtr l) {
		try {
			behaviac.FSM self=(behaviac.FSM)checkSelf(l);
			pushValue(l,true);
			// InitialId is pushed as a plain number rather than through pushEnum, since it is an
			// Int32.
			pushValue(l,self.InitialId);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static LuaCSFunction _set_InitialId = null;

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_InitialId(IntPtr l) {
		try {
			behaviac.FSM self=(behaviac.FSM)checkSelf(l);
			System.Int32 v;
			// The new InitialId is read as an Int32 from argument two; the setter pushes only true
			// and returns 1.
			checkType(l,2,out v);
			self.InitialId=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"behaviac.FSM");
		addMember(l,IsValid);
		addMember(l,"InitialId",get_InitialId,set_InitialId,true);
		createTypeMetatable(l,constructor, typeof(behaviac.FSM),typeof(behaviac.BehaviorNode));
	}
}
