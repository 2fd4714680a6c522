/*
 * Registers behaviac.CompareValueShort for Lua with ICompareValue<short> as its base and a
 * constructor that takes no arguments.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_CompareValueShort : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            // Extra Lua arguments are ignored. Two values are returned, true and the new comparer,
            // and an exception becomes a Lua error.
            behaviac.CompareValueShort o=new behaviac.CompareValueShort();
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
        getTypeTable(l,"behaviac.CompareValueShort");
        createTypeMetatable(l,constructor, typeof(behaviac.CompareValueShort),typeof(behaviac.ICompareValue<short>));
    }
}
