/*
 * Opens the behaviac.TriggerMode enum table, adds no values, then pops it.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_TriggerMode : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"behaviac.TriggerMode");
		LuaDLL.lua_pop(l, 1);
	}
}
