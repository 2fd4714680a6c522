/*
 * Binds DOTween's StringPlugin for Lua: reg sets up its type table and metatable, and constructor
 * creates instances on request.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_DG_Tweening_Plugins_StringPlugin : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			DG.Tweening.Plugins.StringPlugin o;
			o=new DG.Tweening.Plugins.StringPlugin();
			pushValue(l,true);
			pushValue(l,o);
			// Two Lua values are returned: the success flag pushed first, then the plugin.
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"DG.Tweening.Plugins.StringPlugin");
		createTypeMetatable(l,constructor, typeof(DG.Tweening.Plugins.StringPlugin));
	}
}
