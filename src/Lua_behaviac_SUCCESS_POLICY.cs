/*
 * Opens the behaviac.SUCCESS_POLICY enum table, adds no values, then pops it.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_SUCCESS_POLICY : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"behaviac.SUCCESS_POLICY");
		LuaDLL.lua_pop(l, 1);
	}
}
