/*
 * Registers the UIPosSorter type for Lua with MonoBehaviour as its base and no members or
 * constructor added.
 */
using System;

using SLua;
using Debug = UnityEngine.Debug;

[UnityEngine.Scripting.Preserve]
public class Lua_UIPosSorter : LuaObject {
	public Lua_UIPosSorter()
	{
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIPosSorter");
		createTypeMetatable(l,null, typeof(UIPosSorter),typeof(UnityEngine.MonoBehaviour));
	}
}
