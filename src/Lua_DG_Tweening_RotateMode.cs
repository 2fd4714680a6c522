/*
 * Registers DOTween's RotateMode enum for Lua, then pops the table off the stack.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_DG_Tweening_RotateMode : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"DG.Tweening.RotateMode");
		LuaDLL.lua_pop(l, 1);
	}
}
