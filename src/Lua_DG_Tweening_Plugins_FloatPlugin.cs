/*
 * Registers DG.Tweening.Plugins.FloatPlugin with Lua, with a constructor and ABSTweenPlugin<float,
 * float, FloatOptions> as its base type.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_DG_Tweening_Plugins_FloatPlugin : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			DG.Tweening.Plugins.FloatPlugin o;
			// Extra Lua arguments are ignored, because the stack is never read; the result is true
			// followed by the new plugin.
			o=new DG.Tweening.Plugins.FloatPlugin();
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
		getTypeTable(l,"DG.Tweening.Plugins.FloatPlugin");
		createTypeMetatable(l,constructor, typeof(DG.Tweening.Plugins.FloatPlugin),typeof(DG.Tweening.Plugins.Core.ABSTweenPlugin<float,float,DG.Tweening.Plugins.Options.FloatOptions>));
	}
}
