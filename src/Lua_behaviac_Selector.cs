/*
 * Binds behaviac.Selector for Lua with behaviac.BehaviorNode as parent; constructor makes a new
 * instance with no arguments.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_Selector : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.Selector o=new behaviac.Selector();
            pushValue(l,true);
            pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            // Errors thrown while constructing are turned into a Lua error result.
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.Selector");
        createTypeMetatable(l,constructor, typeof(behaviac.Selector),typeof(behaviac.BehaviorNode));
    }
}
