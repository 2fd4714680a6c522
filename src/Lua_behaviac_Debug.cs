/*
 * Registers behaviac.Debug for Lua with null for the constructor and no parent type.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_Debug : LuaObject {
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.Debug");
        createTypeMetatable(l,null, typeof(behaviac.Debug));
    }
}
