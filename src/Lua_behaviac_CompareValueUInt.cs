/*
 * Registers behaviac.CompareValueUInt for Lua with ICompareValue<uint> as its base and a
 * parameterless constructor.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_CompareValueUInt : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            // No arguments are read from Lua. The new comparer is pushed after true, for two
            // results.
            behaviac.CompareValueUInt o=new behaviac.CompareValueUInt();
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
        getTypeTable(l,"behaviac.CompareValueUInt");
        createTypeMetatable(l,constructor, typeof(behaviac.CompareValueUInt),typeof(behaviac.ICompareValue<uint>));
    }
}
