/*
 * Binds behaviac.ComputeValueFloat for Lua: reg registers it with behaviac.ComputeValue<float> as
 * parent and gives constructor as its creation entry.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_ComputeValueFloat : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.ComputeValueFloat o=new behaviac.ComputeValueFloat();
            pushValue(l,true);
            pushValue(l,o);
            // Returns 2, the count of values pushed: the true flag, then the object.
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.ComputeValueFloat");
        createTypeMetatable(l,constructor, typeof(behaviac.ComputeValueFloat),typeof(behaviac.ComputeValue<float>));
    }
}
