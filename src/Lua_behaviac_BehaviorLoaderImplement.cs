/*
 * Registers behaviac.BehaviorLoaderImplement for Lua as a subtype of BehaviorLoader and gives Lua
 * a constructor for it.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_BehaviorLoaderImplement : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            // The object is built without reading the stack, so Lua arguments are ignored. Two
            // values, true and the loader, are returned.
            behaviac.BehaviorLoaderImplement o=new behaviac.BehaviorLoaderImplement();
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
        getTypeTable(l,"behaviac.BehaviorLoaderImplement");
        createTypeMetatable(l,constructor, typeof(behaviac.BehaviorLoaderImplement),typeof(behaviac.BehaviorLoader));
    }
}
