/*
 * Registers behaviac.SocketUtils for Lua with null for the constructor and no parent type.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_SocketUtils : LuaObject {
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.SocketUtils");
        createTypeMetatable(l,null, typeof(behaviac.SocketUtils));
    }
}
