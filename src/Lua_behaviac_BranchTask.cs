/*
 * Registers behaviac.BranchTask for Lua with BehaviorTask as its base. Lua gets no constructor or
 * members.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_BranchTask : LuaObject {
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.BranchTask");
        createTypeMetatable(l,null, typeof(behaviac.BranchTask),typeof(behaviac.BehaviorTask));
    }
}
