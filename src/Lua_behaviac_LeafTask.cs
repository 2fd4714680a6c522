/*
 * Registers behaviac.LeafTask for Lua with behaviac.BehaviorTask as parent but null in place of a
 * constructor.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_LeafTask : LuaObject {
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.LeafTask");
        createTypeMetatable(l,null, typeof(behaviac.LeafTask),typeof(behaviac.BehaviorTask));
    }
}
