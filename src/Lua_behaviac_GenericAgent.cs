/*
 * Binds behaviac.GenericAgent for Lua with behaviac.Agent as parent; constructor makes a new agent
 * with no arguments.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_GenericAgent : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.GenericAgent o=new behaviac.GenericAgent();
            pushValue(l,true);
            pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            // Any exception from constructing the agent is turned into a Lua error instead of
            // escaping into native code.
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.GenericAgent");
        createTypeMetatable(l,constructor, typeof(behaviac.GenericAgent),typeof(behaviac.Agent));
    }
}
