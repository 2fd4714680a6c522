/*
 * Opens the behaviac.LogMode enum table, adds no values to it, then pops it.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_LogMode : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"behaviac.LogMode");
		LuaDLL.lua_pop(l, 1);
	}
}
