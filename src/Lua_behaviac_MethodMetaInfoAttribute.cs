/*
 * Binds behaviac.MethodMetaInfoAttribute for Lua with behaviac.TypeMetaInfoAttribute as parent;
 * Lua creates one through constructor.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_MethodMetaInfoAttribute : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.MethodMetaInfoAttribute o=new behaviac.MethodMetaInfoAttribute();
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
        // getTypeTable comes first; createTypeMetatable then completes that table with the
        // constructor and the parent type.
        getTypeTable(l,"behaviac.MethodMetaInfoAttribute");
        createTypeMetatable(l,constructor, typeof(behaviac.MethodMetaInfoAttribute),typeof(behaviac.TypeMetaInfoAttribute));
    }
}
