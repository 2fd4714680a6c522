/*
 * Binds behaviac.ComputeValueInt for Lua with behaviac.ComputeValue<int> as parent; any arguments
 * Lua passes to constructor are ignored.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_ComputeValueInt : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.ComputeValueInt o=new behaviac.ComputeValueInt();
            pushValue(l,true);
            pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            // Any exception from the parameterless constructor is reported to Lua as an error
            // rather than escaping into native code.
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.ComputeValueInt");
        createTypeMetatable(l,constructor, typeof(behaviac.ComputeValueInt),typeof(behaviac.ComputeValue<int>));
    }
}
