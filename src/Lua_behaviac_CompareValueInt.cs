/*
 * Registers behaviac.CompareValueInt for Lua with ICompareValue<int> as its base and a
 * parameterless constructor.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_CompareValueInt : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            // The stack is not read, so extra Lua arguments are ignored. Lua receives true and the
            // new comparer as two values.
            behaviac.CompareValueInt o=new behaviac.CompareValueInt();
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
        getTypeTable(l,"behaviac.CompareValueInt");
        createTypeMetatable(l,constructor, typeof(behaviac.CompareValueInt),typeof(behaviac.ICompareValue<int>));
    }
}
