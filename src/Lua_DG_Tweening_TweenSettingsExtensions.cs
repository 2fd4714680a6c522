/*
 * Registers DOTween's TweenSettingsExtensions with Lua, passing null so no Lua constructor is
 * attached.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_DG_Tweening_TweenSettingsExtensions : LuaObject {
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"DG.Tweening.TweenSettingsExtensions");
		createTypeMetatable(l,null, typeof(DG.Tweening.TweenSettingsExtensions));
	}
}
