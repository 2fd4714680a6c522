/*
 * Lets Lua scripts create and use behaviac.CAgentMethodVoid objects. constructor picks an overload
 * from the type of argument 2, which is either a FunctionPointer delegate or an existing
 * CAgentMethodVoid. The other functions take the receiver from slot 1 and forward their arguments.
 * They push only a true status flag because the wrapped methods return nothing. reg registers
 * Load, Run and SetTaskParams and links the type's metatable to CAgentMethodVoidBase.
 */
using System;
using UnityEngine.Scripting;
using SLua;
using Lua = SLua.Lua;
[Preserve]
public class Lua_behaviac_CAgentMethodVoid : LuaObject {
	public Lua_behaviac_CAgentMethodVoid()
  {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			behaviac.CAgentMethodVoid o;
			// The delegate overload is tested before the copy overload, and argc lets matchType
			// reject calls with the wrong argument count.
			if(matchType(l,argc,2,typeof(behaviac.CAgentMethodVoid.FunctionPointer))){
				behaviac.CAgentMethodVoid.FunctionPointer a1;
				LuaDelegation.checkDelegate(l,2,out a1);
				o=new behaviac.CAgentMethodVoid(a1);
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(behaviac.CAgentMethodVoid))){
				behaviac.CAgentMethodVoid a1;
				checkType(l,2,out a1);
				o=new behaviac.CAgentMethodVoid(a1);
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
			// This is reached when argument 2 matches neither type, for example a number or no
			// argument at all, and the failure is reported as a Lua error.
			return error(l,"New object failed.");
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int Load(IntPtr l) {
		try {
			behaviac.CAgentMethodVoid self=(behaviac.CAgentMethodVoid)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String[] a2;
			// The string array comes from argument slot 3, after the string in slot 2.
			checkArray(l,3,out a2);
			self.Load(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int Run(IntPtr l) {
		try {
			behaviac.CAgentMethodVoid self=(behaviac.CAgentMethodVoid)checkSelf(l);
			behaviac.Agent a1;
			checkType(l,2,out a1);
			self.Run(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetTaskParams(IntPtr l) {
		try {
			behaviac.CAgentMethodVoid self=(behaviac.CAgentMethodVoid)checkSelf(l);
			behaviac.Agent a1;
			checkType(l,2,out a1);
			behaviac.BehaviorTreeTask a2;
			checkType(l,3,out a2);
			self.SetTaskParams(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"behaviac.CAgentMethodVoid");
		addMember(l,Load);
		addMember(l,Run);
		addMember(l,SetTaskParams);
		// Passing the base type links this metatable to the one for CAgentMethodVoidBase.
		createTypeMetatable(l,constructor, typeof(behaviac.CAgentMethodVoid),typeof(behaviac.CAgentMethodVoidBase));
	}
}
