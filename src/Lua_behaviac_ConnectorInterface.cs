/*
 * Registers behaviac.ConnectorInterface for Lua with null in place of a constructor and no parent
 * type.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_ConnectorInterface : LuaObject {
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.ConnectorInterface");
        createTypeMetatable(l,null, typeof(behaviac.ConnectorInterface));
    }
}
