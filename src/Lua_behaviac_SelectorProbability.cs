/*
 * Binds behaviac.SelectorProbability for Lua with behaviac.BehaviorNode as parent; constructor
 * ignores Lua arguments and returns a new instance.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_SelectorProbability : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.SelectorProbability o=new behaviac.SelectorProbability();
            pushValue(l,true);
            pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            // Any exception from construction is reported to Lua as an error rather than escaping
            // into native code.
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.SelectorProbability");
        createTypeMetatable(l,constructor, typeof(behaviac.SelectorProbability),typeof(behaviac.BehaviorNode));
    }
}
