/*
 * Binds behaviac.Wait for Lua through SLua: reg sets up its type table and metatable, and
 * constructor runs when Lua calls the type.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_Wait : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.Wait o=new behaviac.Wait();
            // Returns 2: the true flag, then the new object; an exception goes to error instead.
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
        getTypeTable(l,"behaviac.Wait");
        createTypeMetatable(l,constructor, typeof(behaviac.Wait),typeof(behaviac.BehaviorNode));
    }
}
