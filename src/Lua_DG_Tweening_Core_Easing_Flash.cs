/*
 * Registers DG.Tweening.Core.Easing.Flash with Lua under its full name, with no constructor or
 * base type.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_DG_Tweening_Core_Easing_Flash : LuaObject {
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"DG.Tweening.Core.Easing.Flash");
		createTypeMetatable(l,null, typeof(DG.Tweening.Core.Easing.Flash));
	}
}
