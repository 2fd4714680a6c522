/*
 * Registers behaviac.OperationUtils for Lua with null for the constructor and no parent type.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_OperationUtils : LuaObject {
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.OperationUtils");
        createTypeMetatable(l,null, typeof(behaviac.OperationUtils));
    }
}
