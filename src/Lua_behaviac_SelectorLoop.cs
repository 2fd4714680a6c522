/*
 * Binds behaviac.SelectorLoop for Lua with behaviac.BehaviorNode as parent; its nested
 * SelectorLoopTask is bound with behaviac.CompositeTask as parent instead.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_SelectorLoop : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.SelectorLoop o=new behaviac.SelectorLoop();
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
        // Must run before createTypeMetatable, which completes the table opened here.
        getTypeTable(l,"behaviac.SelectorLoop");
        createTypeMetatable(l,constructor, typeof(behaviac.SelectorLoop),typeof(behaviac.BehaviorNode));
    }
}
