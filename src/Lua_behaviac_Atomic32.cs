/*
 * Registers behaviac.Atomic32 for Lua with System.ValueType as its base and a constructor that
 * takes no arguments.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_Atomic32 : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            // The new value is pushed after true, giving Lua two results. Extra arguments are
            // ignored.
            behaviac.Atomic32 o=new behaviac.Atomic32();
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
        getTypeTable(l,"behaviac.Atomic32");
        createTypeMetatable(l,constructor, typeof(behaviac.Atomic32),typeof(System.ValueType));
    }
}
