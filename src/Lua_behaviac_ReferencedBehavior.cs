/*
 * Binds behaviac.ReferencedBehavior for Lua with behaviac.BehaviorNode as parent, and its nested
 * ReferencedBehaviorTask has a separate binding of its own.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_ReferencedBehavior : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.ReferencedBehavior o=new behaviac.ReferencedBehavior();
            pushValue(l,true);
            pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            // The exception is returned to Lua as an error so it does not unwind through native
            // code.
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.ReferencedBehavior");
        createTypeMetatable(l,constructor, typeof(behaviac.ReferencedBehavior),typeof(behaviac.BehaviorNode));
    }
}
