/*
 * Gives Lua the two behaviac.EXIT_POLICY values, 0 and 1, then pops the enum table.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_EXIT_POLICY : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"behaviac.EXIT_POLICY");
		addMember(l,0,"EXIT_NONE");
		addMember(l,1,"EXIT_ABORT_RUNNINGSIBLINGS");
		LuaDLL.lua_pop(l, 1);
	}
}
