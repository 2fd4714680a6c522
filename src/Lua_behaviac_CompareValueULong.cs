/*
 * Registers behaviac.CompareValueULong for Lua, naming ICompareValue<ulong> as its base, with a
 * constructor taking no arguments.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_CompareValueULong : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            // The stack is not inspected, so extra Lua arguments are ignored. Lua gets true
            // followed by the comparer.
            behaviac.CompareValueULong o=new behaviac.CompareValueULong();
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
        getTypeTable(l,"behaviac.CompareValueULong");
        createTypeMetatable(l,constructor, typeof(behaviac.CompareValueULong),typeof(behaviac.ICompareValue<ulong>));
    }
}
