/*
 * Publishes DOTween's ScrambleMode enum table to Lua and pops it to rebalance the stack.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_DG_Tweening_ScrambleMode : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"DG.Tweening.ScrambleMode");
		LuaDLL.lua_pop(l, 1);
	}
}
