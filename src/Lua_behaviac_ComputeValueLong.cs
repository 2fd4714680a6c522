/*
 * Binds behaviac.ComputeValueLong for Lua, registering behaviac.ComputeValue<long> as its parent
 * and constructor as the way Lua makes instances.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_ComputeValueLong : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.ComputeValueLong o=new behaviac.ComputeValueLong();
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
        // Opens the type table that the following createTypeMetatable call fills, so these two
        // calls keep this order.
        getTypeTable(l,"behaviac.ComputeValueLong");
        createTypeMetatable(l,constructor, typeof(behaviac.ComputeValueLong),typeof(behaviac.ComputeValue<long>));
    }
}
