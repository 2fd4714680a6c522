/*
 * Publishes the four members of behaviac.Workspace.EFileFormat to Lua as a name-to-integer table
 * registered under that full name.
 */
using System;
using UnityEngine;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_Workspace_EFileFormat : LuaObject
{
	public Lua_behaviac_Workspace_EFileFormat()
	{
	}

	public static void reg(IntPtr l)
	{
		LuaObject.getEnumTable(l, "behaviac.Workspace.EFileFormat");
		LuaObject.addMember(l, (int)behaviac.Workspace.EFileFormat.EFF_xml, "EFF_xml");
		LuaObject.addMember(l, (int)behaviac.Workspace.EFileFormat.EFF_bson, "EFF_bson");
		LuaObject.addMember(l, (int)behaviac.Workspace.EFileFormat.EFF_cs, "EFF_cs");
		LuaObject.addMember(l, (int)behaviac.Workspace.EFileFormat.EFF_default, "EFF_default");
		// Pops the filled enum table so the stack returns to the depth it had before reg ran.
		LuaDLL.lua_pop(l, 1);
	}
}
