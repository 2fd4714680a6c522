/*
 * Registers behaviac.BehaviorTreeTask for Lua with SingeChildTask as its base and a constructor
 * taking no arguments.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_BehaviorTreeTask : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            // Lua arguments are ignored. On success two values are returned, true and then the
            // task, and an exception becomes a Lua error.
            behaviac.BehaviorTreeTask o=new behaviac.BehaviorTreeTask();
            pushValue(l,true);
            pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.BehaviorTreeTask");
        createTypeMetatable(l,constructor, typeof(behaviac.BehaviorTreeTask),typeof(behaviac.SingeChildTask));
    }
}
