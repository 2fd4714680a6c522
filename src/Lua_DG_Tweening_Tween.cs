/*
 * Registers DOTween's Tween type for Lua with no constructor, giving ABSSequentiable as the base
 * type for member lookup.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_DG_Tweening_Tween : LuaObject {
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"DG.Tweening.Tween");
		createTypeMetatable(l,null, typeof(DG.Tweening.Tween),typeof(DG.Tweening.Core.ABSSequentiable));
	}
}
