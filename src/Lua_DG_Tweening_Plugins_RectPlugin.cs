/*
 * Registers DOTween's RectPlugin with SLua so Lua scripts can create it through constructor.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_DG_Tweening_Plugins_RectPlugin : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			DG.Tweening.Plugins.RectPlugin o;
			o=new DG.Tweening.Plugins.RectPlugin();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			// Any exception thrown while creating the plugin is handed to error, whose result is
			// returned in place of the two values.
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"DG.Tweening.Plugins.RectPlugin");
		createTypeMetatable(l,constructor, typeof(DG.Tweening.Plugins.RectPlugin));
	}
}
