/*
 * Registers DG.Tweening.CustomPlugins.PureQuaternionPlugin with Lua under its full name, with a
 * constructor and no base type.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_DG_Tweening_CustomPlugins_PureQuaternionPlugin : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			DG.Tweening.CustomPlugins.PureQuaternionPlugin o;
			// Any Lua arguments are ignored; the new plugin is pushed after true, so the wrapper
			// returns 2, and a throwing constructor is reported through error.
			o=new DG.Tweening.CustomPlugins.PureQuaternionPlugin();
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
		getTypeTable(l,"DG.Tweening.CustomPlugins.PureQuaternionPlugin");
		createTypeMetatable(l,constructor, typeof(DG.Tweening.CustomPlugins.PureQuaternionPlugin));
	}
}
