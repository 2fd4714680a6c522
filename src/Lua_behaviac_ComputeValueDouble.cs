/*
 * Binds behaviac.ComputeValueDouble for Lua: constructor builds an instance with no arguments, and
 * reg registers it with behaviac.ComputeValue<double> as parent.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_ComputeValueDouble : LuaObject {
    /// <summary>
    /// MonoPInvokeCallback lets AOT builds call this static method from native Lua code, and
    /// Preserve keeps the Unity linker from stripping it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.ComputeValueDouble o=new behaviac.ComputeValueDouble();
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
        getTypeTable(l,"behaviac.ComputeValueDouble");
        createTypeMetatable(l,constructor, typeof(behaviac.ComputeValueDouble),typeof(behaviac.ComputeValue<double>));
    }
}
