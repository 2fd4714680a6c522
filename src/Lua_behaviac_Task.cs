/*
 * Binds behaviac.Task for Lua with behaviac.BehaviorNode as parent; constructor makes a new
 * instance with no arguments.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_Task : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.Task o=new behaviac.Task();
            pushValue(l,true);
            pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            // Construction errors come back to Lua as an error result.
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.Task");
        createTypeMetatable(l,constructor, typeof(behaviac.Task),typeof(behaviac.BehaviorNode));
    }
}
