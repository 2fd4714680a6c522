/*
 * Binds behaviac.False for Lua with behaviac.ConditionBase as parent; constructor builds it with
 * no arguments, as do the matching True and Or bindings.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_False : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.False o=new behaviac.False();
            pushValue(l,true);
            pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            // Construction errors are handed back to Lua as an error result.
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.False");
        createTypeMetatable(l,constructor, typeof(behaviac.False),typeof(behaviac.ConditionBase));
    }
}
