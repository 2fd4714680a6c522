/*
 * Registers behaviac.AttachAction for Lua as a type derived from BehaviorNode, with no members and
 * no constructor.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_AttachAction : LuaObject {
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.AttachAction");
        createTypeMetatable(l,null, typeof(behaviac.AttachAction),typeof(behaviac.BehaviorNode));
    }
}
