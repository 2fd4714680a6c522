/*
 * Registers behaviac.Config for Lua, passing null in place of a constructor and naming no parent
 * type.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_Config : LuaObject {
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.Config");
        createTypeMetatable(l,null, typeof(behaviac.Config));
    }
}
