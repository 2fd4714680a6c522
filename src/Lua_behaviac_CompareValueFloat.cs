/*
 * Registers behaviac.CompareValueFloat for Lua, naming ICompareValue<float> as its base, and gives
 * Lua a constructor that takes no arguments.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_CompareValueFloat : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            // No argument count is checked, so whatever Lua passes is ignored. The comparer is
            // pushed after true.
            behaviac.CompareValueFloat o=new behaviac.CompareValueFloat();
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
        getTypeTable(l,"behaviac.CompareValueFloat");
        createTypeMetatable(l,constructor, typeof(behaviac.CompareValueFloat),typeof(behaviac.ICompareValue<float>));
    }
}
