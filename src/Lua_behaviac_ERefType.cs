/*
 * Registers behaviac.ERefType in Lua with two values, 0 and 1, then pops its table.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_ERefType : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"behaviac.ERefType");
		addMember(l,0,"ERT_Undefined");
		addMember(l,1,"ERT_ValueType");
		LuaDLL.lua_pop(l, 1);
	}
}
