/*
 * Registers behaviac.BehaviorNode for Lua as a bare type with no members, base or constructor.
 * Several node wrappers here name it as their base.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_BehaviorNode : LuaObject {
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.BehaviorNode");
        createTypeMetatable(l,null, typeof(behaviac.BehaviorNode));
    }
}
