/*
 * Registers behaviac.CompareValueUByte for Lua with ICompareValue<byte> as its base and a
 * constructor that takes no arguments.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_CompareValueUByte : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            // Whatever Lua passes is ignored. The call pushes true and then the comparer,
            // returning two values.
            behaviac.CompareValueUByte o=new behaviac.CompareValueUByte();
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
        getTypeTable(l,"behaviac.CompareValueUByte");
        createTypeMetatable(l,constructor, typeof(behaviac.CompareValueUByte),typeof(behaviac.ICompareValue<byte>));
    }
}
