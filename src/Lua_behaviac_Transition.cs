/*
 * Binds behaviac.Transition for Lua with behaviac.AttachAction as parent; constructor ignores Lua
 * arguments and returns a new instance.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_Transition : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.Transition o=new behaviac.Transition();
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
        // Has to precede createTypeMetatable, which finishes this table with the constructor and
        // the parent type.
        getTypeTable(l,"behaviac.Transition");
        createTypeMetatable(l,constructor, typeof(behaviac.Transition),typeof(behaviac.AttachAction));
    }
}
