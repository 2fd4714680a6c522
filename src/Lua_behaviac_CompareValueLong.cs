/*
 * Registers behaviac.CompareValueLong for Lua with ICompareValue<long> as its base and a
 * constructor that takes no arguments.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_CompareValueLong : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            // Lua arguments are not examined. The result is two values, true followed by the
            // comparer.
            behaviac.CompareValueLong o=new behaviac.CompareValueLong();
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
        getTypeTable(l,"behaviac.CompareValueLong");
        createTypeMetatable(l,constructor, typeof(behaviac.CompareValueLong),typeof(behaviac.ICompareValue<long>));
    }
}
