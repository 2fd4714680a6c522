/*
 * Registers behaviac.StringUtils for Lua with null for the constructor and no parent type.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_StringUtils : LuaObject {
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.StringUtils");
        createTypeMetatable(l,null, typeof(behaviac.StringUtils));
    }
}
