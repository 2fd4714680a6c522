/*
 * Creates the Lua enum table for PathMode, then pops it off.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_DG_Tweening_PathMode : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"DG.Tweening.PathMode");
		LuaDLL.lua_pop(l, 1);
	}
}
