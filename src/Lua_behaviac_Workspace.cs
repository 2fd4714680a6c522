/*
 * Registers behaviac.Workspace with Lua with a null constructor, so Lua cannot create one here.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_Workspace : LuaObject {
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.Workspace");
        createTypeMetatable(l,null, typeof(behaviac.Workspace));
    }
}
