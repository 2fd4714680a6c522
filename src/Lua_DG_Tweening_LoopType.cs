/*
 * Creates the Lua enum table for LoopType, then pops it off.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_DG_Tweening_LoopType : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"DG.Tweening.LoopType");
		LuaDLL.lua_pop(l, 1);
	}
}
