/*
 * Creates the Lua enum table for UpdateNotice, then pops it off the stack.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_DG_Tweening_Core_Enums_UpdateNotice : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"DG.Tweening.Core.Enums.UpdateNotice");
		LuaDLL.lua_pop(l, 1);
	}
}
