/*
 * Registers behaviac.CompositeStochastic for Lua as a subtype of BehaviorNode, with no
 * constructor, so Lua cannot create one through this table.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_CompositeStochastic : LuaObject {
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.CompositeStochastic");
        createTypeMetatable(l,null, typeof(behaviac.CompositeStochastic),typeof(behaviac.BehaviorNode));
    }
}
