/*
 * Binds the nested behaviac.SocketConnection.Seq for Lua under its dotted name with no parent
 * type; Lua creates one through constructor.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_SocketConnection_Seq : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.SocketConnection.Seq o=new behaviac.SocketConnection.Seq();
            // Two values reach Lua: true, then the Seq object.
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
        getTypeTable(l,"behaviac.SocketConnection.Seq");
        createTypeMetatable(l,constructor, typeof(behaviac.SocketConnection.Seq));
    }
}
