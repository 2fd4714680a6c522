/*
 * Registers DG.Tweening.Core.Easing.EaseCurve with Lua under its full name, with a constructor and
 * no base type.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_DG_Tweening_Core_Easing_EaseCurve : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			DG.Tweening.Core.Easing.EaseCurve o;
			// No argument is read from the stack, so Lua always gets an EaseCurve from the
			// parameterless constructor, wrapped as true followed by the object.
			o=new DG.Tweening.Core.Easing.EaseCurve();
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
		getTypeTable(l,"DG.Tweening.Core.Easing.EaseCurve");
		createTypeMetatable(l,constructor, typeof(DG.Tweening.Core.Easing.EaseCurve));
	}
}
