/*
 * Binds behaviac.TypeMetaInfoAttribute for Lua with System.Attribute as parent; three other
 * bindings here name this type as their own parent.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_TypeMetaInfoAttribute : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.TypeMetaInfoAttribute o=new behaviac.TypeMetaInfoAttribute();
            pushValue(l,true);
            pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            // Any exception from construction is handed to Lua as an error instead of unwinding
            // into native code.
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.TypeMetaInfoAttribute");
        createTypeMetatable(l,constructor, typeof(behaviac.TypeMetaInfoAttribute),typeof(System.Attribute));
    }
}
