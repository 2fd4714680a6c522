/*
 * Binds behaviac.Or for Lua with behaviac.ConditionBase as parent; constructor builds it with no
 * arguments.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_Or : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.Or o=new behaviac.Or();
            pushValue(l,true);
            // Sent after the true flag, so the object is the second of two results.
            pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.Or");
        createTypeMetatable(l,constructor, typeof(behaviac.Or),typeof(behaviac.ConditionBase));
    }
}
