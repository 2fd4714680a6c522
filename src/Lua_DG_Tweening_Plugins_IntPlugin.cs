/*
 * Registers DG.Tweening.Plugins.IntPlugin with Lua, with a constructor and ABSTweenPlugin<int,
 * int, NoOptions> as its base type.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_DG_Tweening_Plugins_IntPlugin : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			DG.Tweening.Plugins.IntPlugin o;
			// Extra Lua arguments are ignored, because the stack is never read; the result is true
			// followed by the new plugin.
			o=new DG.Tweening.Plugins.IntPlugin();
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
		getTypeTable(l,"DG.Tweening.Plugins.IntPlugin");
		createTypeMetatable(l,constructor, typeof(DG.Tweening.Plugins.IntPlugin),typeof(DG.Tweening.Plugins.Core.ABSTweenPlugin<int,int,DG.Tweening.Plugins.Options.NoOptions>));
	}
}
