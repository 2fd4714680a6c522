/*
 * Registers behaviac.CompareValueString for Lua, naming ICompareValue<string> as its base, and
 * gives Lua a constructor taking no arguments.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_CompareValueString : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            // The stack size is not checked, so extra Lua arguments have no effect. The comparer
            // is pushed after true.
            behaviac.CompareValueString o=new behaviac.CompareValueString();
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
        getTypeTable(l,"behaviac.CompareValueString");
        createTypeMetatable(l,constructor, typeof(behaviac.CompareValueString),typeof(behaviac.ICompareValue<string>));
    }
}
