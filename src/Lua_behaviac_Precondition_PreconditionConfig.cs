/*
 * Exposes behaviac.Precondition.PreconditionConfig to Lua using the same pattern as the
 * Precondition binding: read self and the arguments from the stack, make the call, then push a
 * true flag and any result. Besides the constructor and load, it exposes the m_phase and m_bAnd
 * fields as readable and writable members. m_phase travels as the integer of an EPhase value. reg
 * registers the table under the nested type's dotted name, with AttachAction.ActionConfig as its
 * base type.
 */
using System;
using SLua;
using System.Collections.Generic;
[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_Precondition_PreconditionConfig : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			behaviac.Precondition.PreconditionConfig o;
			o=new behaviac.Precondition.PreconditionConfig();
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
	static public int load(IntPtr l) {
		try {
			behaviac.Precondition.PreconditionConfig self=(behaviac.Precondition.PreconditionConfig)checkSelf(l);
			System.Collections.Generic.List<behaviac.property_t> a1;
			// load takes a single list of property_t from slot 2, and its return value goes back
			// to Lua after the status flag.
			checkType(l,2,out a1);
			var ret=self.load(a1);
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
	static public int get_m_phase(IntPtr l) {
		try {
			behaviac.Precondition.PreconditionConfig self=(behaviac.Precondition.PreconditionConfig)checkSelf(l);
			pushValue(l,true);
			// The cast to int hands Lua the number registered in the EPhase table; E_BOTH, for
			// example, arrives as 2.
			pushEnum(l,(int)self.m_phase);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_m_phase(IntPtr l) {
		try {
			behaviac.Precondition.PreconditionConfig self=(behaviac.Precondition.PreconditionConfig)checkSelf(l);
			behaviac.Precondition.EPhase v;
			// The Lua number is converted back to EPhase and stored in the field directly, with no
			// check that it is 0, 1 or 2.
			checkEnum(l,2,out v);
			self.m_phase=v;
			pushValue(l,true);
			// Only the status flag is pushed, hence a count of 1.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_m_bAnd(IntPtr l) {
		try {
			behaviac.Precondition.PreconditionConfig self=(behaviac.Precondition.PreconditionConfig)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_bAnd);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_m_bAnd(IntPtr l) {
		try {
			behaviac.Precondition.PreconditionConfig self=(behaviac.Precondition.PreconditionConfig)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			// m_bAnd takes a Lua boolean from slot 2.
			self.m_bAnd=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	 static public void reg(IntPtr l) {
		getTypeTable(l,"behaviac.Precondition.PreconditionConfig");
		addMember(l,load);
		addMember(l,"m_phase",get_m_phase,set_m_phase,true);
		addMember(l,"m_bAnd",get_m_bAnd,set_m_bAnd,true);
		// AttachAction.ActionConfig is named as the base type, the config counterpart of
		// Precondition's AttachAction base.
		createTypeMetatable(l,constructor, typeof(behaviac.Precondition.PreconditionConfig),typeof(behaviac.AttachAction.ActionConfig));
	}
}
