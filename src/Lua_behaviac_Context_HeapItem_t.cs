/*
 * Binds the nested behaviac.Context.HeapItem_t for Lua under its dotted name, with no parent type;
 * Lua creates instances through constructor.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_Context_HeapItem_t : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.Context.HeapItem_t o=new behaviac.Context.HeapItem_t();
            pushValue(l,true);
            pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            // Reports the failure to Lua as an error result so the exception stays on the managed
            // side.
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.Context.HeapItem_t");
        createTypeMetatable(l,constructor, typeof(behaviac.Context.HeapItem_t));
    }
}
