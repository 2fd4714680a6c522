/*
 * Registers behaviac.FileManager for Lua with null for the constructor and no parent type.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_FileManager : LuaObject {
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.FileManager");
        createTypeMetatable(l,null, typeof(behaviac.FileManager));
    }
}
