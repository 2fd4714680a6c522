/*
 * Creates the Lua enum table for LogBehaviour, then pops it off.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_DG_Tweening_LogBehaviour : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"DG.Tweening.LogBehaviour");
		LuaDLL.lua_pop(l, 1);
	}
}
