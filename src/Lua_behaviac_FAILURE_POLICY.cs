/*
 * Registers behaviac.FAILURE_POLICY in Lua, with FAIL_ON_ONE as 0 and FAIL_ON_ALL as 1, then pops
 * the table.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_FAILURE_POLICY : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"behaviac.FAILURE_POLICY");
		addMember(l,0,"FAIL_ON_ONE");
		addMember(l,1,"FAIL_ON_ALL");
		LuaDLL.lua_pop(l, 1);
	}
}
