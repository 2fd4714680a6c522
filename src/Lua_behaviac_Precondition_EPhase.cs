/*
 * Registers the three EPhase names with their integers in a Lua enum table, then pops that table
 * off the stack.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_Precondition_EPhase : LuaObject {
	 static public void reg(IntPtr l) {
		getEnumTable(l,"behaviac.Precondition.EPhase");
		addMember(l,0,"E_ENTER");
		addMember(l,1,"E_UPDATE");
		addMember(l,2,"E_BOTH");
		LuaDLL.lua_pop(l, 1);
	}
}
