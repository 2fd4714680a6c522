/*
 * Publishes Effector.EPhase to Lua, with E_SUCCESS, E_FAILURE and E_BOTH as 0, 1 and 2.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_Effector_EPhase : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"behaviac.Effector.EPhase");
		addMember(l,0,"E_SUCCESS");
		addMember(l,1,"E_FAILURE");
		addMember(l,2,"E_BOTH");
		LuaDLL.lua_pop(l, 1);
	}
}
