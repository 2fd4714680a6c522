/*
 * Registers DG.Tweening.Color2 with Lua under its full name, with a constructor and
 * System.ValueType as its base type.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_DG_Tweening_Color2 : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			DG.Tweening.Color2 o;
			// The parameterless new is used whatever Lua passed, because no argument is read from
			// the stack.
			o=new DG.Tweening.Color2();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"DG.Tweening.Color2");
		createTypeMetatable(l,constructor, typeof(DG.Tweening.Color2),typeof(System.ValueType));
	}
}
