/*
 * Binds behaviac.MemberMetaInfoAttribute for Lua with behaviac.TypeMetaInfoAttribute as parent;
 * constructor ignores Lua arguments and builds a new attribute object.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_MemberMetaInfoAttribute : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.MemberMetaInfoAttribute o=new behaviac.MemberMetaInfoAttribute();
            // The true flag is pushed before the object, and return 2 tells Lua to take both
            // values.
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
        getTypeTable(l,"behaviac.MemberMetaInfoAttribute");
        createTypeMetatable(l,constructor, typeof(behaviac.MemberMetaInfoAttribute),typeof(behaviac.TypeMetaInfoAttribute));
    }
}
