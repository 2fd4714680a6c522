/*
 * Binds behaviac.Noop for Lua with behaviac.BehaviorNode as parent; constructor returns true and a
 * new instance.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_Noop : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.Noop o=new behaviac.Noop();
            pushValue(l,true);
            pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            // Construction failures reach Lua as an error result instead of an exception.
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.Noop");
        createTypeMetatable(l,constructor, typeof(behaviac.Noop),typeof(behaviac.BehaviorNode));
    }
}
