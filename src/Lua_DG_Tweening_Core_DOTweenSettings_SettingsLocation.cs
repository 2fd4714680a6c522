/*
 * Creates the Lua enum table for SettingsLocation, then pops it back off the stack.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_DG_Tweening_Core_DOTweenSettings_SettingsLocation : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"DG.Tweening.Core.DOTweenSettings.SettingsLocation");
		LuaDLL.lua_pop(l, 1);
	}
}
