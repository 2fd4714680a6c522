/*
 * Binds behaviac.IfElse for Lua with behaviac.BehaviorNode as parent; constructor returns true and
 * a new instance.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_IfElse : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.IfElse o=new behaviac.IfElse();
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
        getTypeTable(l,"behaviac.IfElse");
        // The parent type passed last sets which registered Lua type this one is linked to.
        createTypeMetatable(l,constructor, typeof(behaviac.IfElse),typeof(behaviac.BehaviorNode));
    }
}
