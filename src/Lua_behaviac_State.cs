/*
 * Binds behaviac.State for Lua with behaviac.BehaviorNode as parent; constructor returns true and
 * a new instance.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_State : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.State o=new behaviac.State();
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
        getTypeTable(l,"behaviac.State");
        // The last argument links this type to its behaviac.BehaviorNode parent registration.
        createTypeMetatable(l,constructor, typeof(behaviac.State),typeof(behaviac.BehaviorNode));
    }
}
