/*
 * Binds behaviac.ComputeValueByte for Lua; constructor builds it with no arguments, and reg names
 * the ComputeValue<sbyte> instantiation as its parent type.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_ComputeValueByte : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.ComputeValueByte o=new behaviac.ComputeValueByte();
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
        // getTypeTable has to run first, because createTypeMetatable completes the table it
        // opened.
        getTypeTable(l,"behaviac.ComputeValueByte");
        createTypeMetatable(l,constructor, typeof(behaviac.ComputeValueByte),typeof(behaviac.ComputeValue<sbyte>));
    }
}
