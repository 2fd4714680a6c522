/*
 * Exposes the DG.Tweening.AutoPlay enum to Lua as a table that maps its four member names to their
 * integer values.
 */
using System;
using UnityEngine;
using SLua;
using DG.Tweening;
[UnityEngine.Scripting.Preserve]
public class Lua_DG_Tweening_AutoPlay : LuaObject
{
	public Lua_DG_Tweening_AutoPlay()
	{
	}

	public static void reg(IntPtr l)
	{
		LuaObject.getEnumTable(l, "DG.Tweening.AutoPlay");
		LuaObject.addMember(l, (int)DG.Tweening.AutoPlay.None, "None");
		LuaObject.addMember(l, (int)DG.Tweening.AutoPlay.AutoPlaySequences, "AutoPlaySequences");
		LuaObject.addMember(l, (int)DG.Tweening.AutoPlay.AutoPlayTweeners, "AutoPlayTweeners");
		LuaObject.addMember(l, (int)DG.Tweening.AutoPlay.All, "All");
		// Pops the enum table filled by the addMember calls, so reg leaves the Lua stack balanced.
		LuaDLL.lua_pop(l, 1);
	}
}
