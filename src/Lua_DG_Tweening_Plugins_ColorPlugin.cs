/*
 * Registers DG.Tweening.Plugins.ColorPlugin with Lua, with a constructor and ABSTweenPlugin<Color,
 * Color, ColorOptions> as its base type.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_DG_Tweening_Plugins_ColorPlugin : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			DG.Tweening.Plugins.ColorPlugin o;
			// The stack is never read, so extra Lua arguments are ignored; the result is true
			// followed by the new plugin.
			o=new DG.Tweening.Plugins.ColorPlugin();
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
		getTypeTable(l,"DG.Tweening.Plugins.ColorPlugin");
		createTypeMetatable(l,constructor, typeof(DG.Tweening.Plugins.ColorPlugin),typeof(DG.Tweening.Plugins.Core.ABSTweenPlugin<UnityEngine.Color,UnityEngine.Color,DG.Tweening.Plugins.Options.ColorOptions>));
	}
}
