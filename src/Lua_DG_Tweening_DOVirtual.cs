/*
 * Registers DG.Tweening.DOVirtual with Lua under its full name, with no constructor.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_DG_Tweening_DOVirtual : LuaObject {
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"DG.Tweening.DOVirtual");
		createTypeMetatable(l,null, typeof(DG.Tweening.DOVirtual));
	}
}
