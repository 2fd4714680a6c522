/*
 * Registers behaviac.BehaviorLoader for Lua with no members, no base type and no constructor.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_BehaviorLoader : LuaObject {
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.BehaviorLoader");
        createTypeMetatable(l,null, typeof(behaviac.BehaviorLoader));
    }
}
