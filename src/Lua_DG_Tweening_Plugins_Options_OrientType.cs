/*
 * Creates the Lua enum table for OrientType, then pops it back off the stack.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_DG_Tweening_Plugins_Options_OrientType : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"DG.Tweening.Plugins.Options.OrientType");
		LuaDLL.lua_pop(l, 1);
	}
}
