/*
 * Binds behaviac.Effector for Lua: a constructor, IsValid taking an agent and a behavior task as
 * arguments two and three, and a Phase property read and written as an enum. Each callback pushes
 * true before any result and returns how many values it pushed. Thrown exceptions go to error
 * instead. reg registers the members and ties the metatable to behaviac.AttachAction as base.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_Effector : LuaObject {
	static LuaCSFunction _constructor = null;

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			behaviac.Effector o = new behaviac.Effector();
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
			behaviac.Effector self=(behaviac.Effector)checkSelf(l);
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
	static LuaCSFunction _get_Phase = null;

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Phase(IntPtr l) {
		try {
			behaviac.Effector self=(behaviac.Effector)checkSelf(l);
			pushValue(l,true);
			// Phase crosses to Lua as its integer value; for example, E_BOTH arrives as 2 per the
			// EPhase table.
			pushEnum(l,(int)self.Phase);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static LuaCSFunction _set_Phase = null;

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_Phase(IntPtr l) {
		try {
			behaviac.Effector self=(behaviac.Effector)checkSelf(l);
			behaviac.Effector.EPhase v;
			// The new phase is read as an enum from the second Lua argument, and only true is
			// pushed back.
			checkEnum(l,2,out v);
			self.Phase=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"behaviac.Effector");
		addMember(l,IsValid);
		addMember(l,"Phase",get_Phase,set_Phase,true);
		createTypeMetatable(l,constructor, typeof(behaviac.Effector),typeof(behaviac.AttachAction));
	}
}
