/*
 * Registers behaviac.CompareValueUShort for Lua with ICompareValue<ushort> as its base and a
 * constructor that takes no arguments.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_CompareValueUShort : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            // Lua arguments are ignored. Two values are pushed, true then the comparer, and any
            // exception is returned as a Lua error.
            behaviac.CompareValueUShort o=new behaviac.CompareValueUShort();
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
        getTypeTable(l,"behaviac.CompareValueUShort");
        createTypeMetatable(l,constructor, typeof(behaviac.CompareValueUShort),typeof(behaviac.ICompareValue<ushort>));
    }
}
