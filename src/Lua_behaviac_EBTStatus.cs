/*
 * Builds the Lua enum table for behaviac.EBTStatus with values 0 to 3, then pops it off the stack.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_EBTStatus : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"behaviac.EBTStatus");
		addMember(l,0,"BT_INVALID");
		addMember(l,1,"BT_SUCCESS");
		addMember(l,2,"BT_FAILURE");
		addMember(l,3,"BT_RUNNING");
		LuaDLL.lua_pop(l, 1);
	}
}
