/*
 * Exposes behaviac.Effector.EffectorConfig to Lua with a constructor, a load method taking a list
 * of property_t, and the m_phase field as a read-write property. Callbacks push true first, then
 * any result, and return the number of values pushed. So load yields two values and the m_phase
 * setter one. Exceptions are caught and handed to error. reg ties the type table to
 * behaviac.AttachAction.ActionConfig as base.
 */
using System;
using SLua;
using System.Collections.Generic;
[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_Effector_EffectorConfig : LuaObject {
	static LuaCSFunction _constructor = null;

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			behaviac.Effector.EffectorConfig o = new behaviac.Effector.EffectorConfig();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static LuaCSFunction _load = null;

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int load(IntPtr l) {
		try {
			behaviac.Effector.EffectorConfig self=(behaviac.Effector.EffectorConfig)checkSelf(l);
			System.Collections.Generic.List<behaviac.property_t> a1;
			checkType(l,2,out a1);
			// The true pushed first only marks that the call returned; load's own Boolean follows
			// as the second value, so a false result still arrives after true.
			System.Boolean ret=self.load(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static LuaCSFunction _get_m_phase = null;

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_m_phase(IntPtr l) {
		try {
			behaviac.Effector.EffectorConfig self=(behaviac.Effector.EffectorConfig)checkSelf(l);
			pushValue(l,true);
			// m_phase is sent as its integer enum value, matching the EPhase table.
			pushEnum(l,(int)self.m_phase);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static LuaCSFunction _set_m_phase = null;

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_m_phase(IntPtr l) {
		try {
			behaviac.Effector.EffectorConfig self=(behaviac.Effector.EffectorConfig)checkSelf(l);
			behaviac.Effector.EPhase v;
			checkEnum(l,2,out v);
			self.m_phase=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"behaviac.Effector.EffectorConfig");
		addMember(l,load);
		addMember(l,"m_phase",get_m_phase,set_m_phase,true);
		createTypeMetatable(l,constructor, typeof(behaviac.Effector.EffectorConfig),typeof(behaviac.AttachAction.ActionConfig));
	}
}
