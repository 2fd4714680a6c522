/*
 * Binds behaviac.GeneratedTypeMetaInfoAttribute for Lua with behaviac.TypeMetaInfoAttribute as
 * parent, whose binding names System.Attribute as its own parent, forming a three-level chain.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_GeneratedTypeMetaInfoAttribute : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.GeneratedTypeMetaInfoAttribute o=new behaviac.GeneratedTypeMetaInfoAttribute();
            pushValue(l,true);
            // Pushed after the true flag, so Lua receives the instance as the second result.
            pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.GeneratedTypeMetaInfoAttribute");
        createTypeMetatable(l,constructor, typeof(behaviac.GeneratedTypeMetaInfoAttribute),typeof(behaviac.TypeMetaInfoAttribute));
    }
}
