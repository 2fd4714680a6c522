/*
 * Registers DOTween's Tweener for Lua with no constructor, taking Tween as its base type.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_DG_Tweening_Tweener : LuaObject {
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"DG.Tweening.Tweener");
		createTypeMetatable(l,null, typeof(DG.Tweening.Tweener),typeof(DG.Tweening.Tween));
	}
}
