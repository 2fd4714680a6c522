/*
 * Makes DOTween's UpdateType enum table available to Lua, popping it once registered.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_DG_Tweening_UpdateType : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"DG.Tweening.UpdateType");
		LuaDLL.lua_pop(l, 1);
	}
}
