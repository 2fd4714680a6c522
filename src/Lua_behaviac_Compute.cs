/*
 * Binds behaviac.Compute for Lua with behaviac.BehaviorNode as its parent type; constructor is
 * what Lua invokes to make a new instance.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_Compute : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.Compute o=new behaviac.Compute();
            pushValue(l,true);
            pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            // The exception becomes a Lua error result here, so it does not unwind through the
            // native Lua caller.
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.Compute");
        createTypeMetatable(l,constructor, typeof(behaviac.Compute),typeof(behaviac.BehaviorNode));
    }
}
