/*
 * Registers behaviac.BehaviorTask for Lua as a bare type. It is the base named by task wrappers
 * such as BranchTask.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_BehaviorTask : LuaObject {
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.BehaviorTask");
        createTypeMetatable(l,null, typeof(behaviac.BehaviorTask));
    }
}
