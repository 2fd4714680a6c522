/*
 * Publishes behaviac.CHILDFINISH_POLICY to Lua as a table mapping each policy name to its numeric
 * value.
 */
using System;
using UnityEngine.Scripting;
using SLua;

[Preserve]
public class Lua_behaviac_CHILDFINISH_POLICY : LuaObject
{
    public Lua_behaviac_CHILDFINISH_POLICY()
    {
    }

	public static void reg(IntPtr l)
    {
		getEnumTable(l,"behaviac.CHILDFINISH_POLICY");
		addMember(l,0,"CHILDFINISH_ONCE");
		addMember(l,1,"CHILDFINISH_LOOP");
		// Pops the enum table that getEnumTable left on the stack, keeping the stack balanced.
		LuaDLL.lua_pop(l, 1);
	}
}
