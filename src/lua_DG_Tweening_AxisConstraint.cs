/*
 * Publishes DG.Tweening.AxisConstraint to Lua as a table of its five member names, each mapped to
 * an integer.
 */
using System;
using UnityEngine;
using SLua;
using DG.Tweening;
[UnityEngine.Scripting.Preserve]
public class Lua_DG_Tweening_AxisConstraint : LuaObject
{
	public Lua_DG_Tweening_AxisConstraint()
	{
	}

	public static void reg(IntPtr l)
	{
		LuaObject.getEnumTable(l, "DG.Tweening.AxisConstraint");
		// The (int) casts store plain numbers, so Lua code compares against integers rather than
		// enum objects.
		LuaObject.addMember(l, (int)DG.Tweening.AxisConstraint.None, "None");
		LuaObject.addMember(l, (int)DG.Tweening.AxisConstraint.X, "X");
		LuaObject.addMember(l, (int)DG.Tweening.AxisConstraint.Y, "Y");
		LuaObject.addMember(l, (int)DG.Tweening.AxisConstraint.Z, "Z");
		LuaObject.addMember(l, (int)DG.Tweening.AxisConstraint.W, "W");
		LuaDLL.lua_pop(l, 1);
	}
}
