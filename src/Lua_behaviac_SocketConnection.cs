/*
 * Binds behaviac.SocketConnection for Lua with no parent type; constructor builds a new connection
 * object with no arguments.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_SocketConnection : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.SocketConnection o=new behaviac.SocketConnection();
            pushValue(l,true);
            pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            // Failures in the parameterless constructor are returned to Lua as an error result.
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.SocketConnection");
        createTypeMetatable(l,constructor, typeof(behaviac.SocketConnection));
    }
}
