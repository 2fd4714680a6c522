/*
 * Registers behaviac.Utils for Lua with null for the constructor and no parent type.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_Utils : LuaObject {
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.Utils");
        createTypeMetatable(l,null, typeof(behaviac.Utils));
    }
}
