/*
 * Maps EActionResult's names to the numbers 0 to 3 in a Lua enum table, then pops that table.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_EActionResult : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"behaviac.EActionResult");
		addMember(l,0,"EAR_none");
		addMember(l,1,"EAR_success");
		addMember(l,2,"EAR_failure");
		addMember(l,3,"EAR_all");
		LuaDLL.lua_pop(l, 1);
	}
}
