/*
 * Binds behaviac.CustomObjectPool for Lua with no parent type; constructor builds a new pool
 * object and pushes it after a true flag.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_CustomObjectPool : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.CustomObjectPool o=new behaviac.CustomObjectPool();
            pushValue(l,true);
            pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            // Exceptions from construction are turned into a Lua error here instead of crossing
            // into native code.
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.CustomObjectPool");
        createTypeMetatable(l,constructor, typeof(behaviac.CustomObjectPool));
    }
}
