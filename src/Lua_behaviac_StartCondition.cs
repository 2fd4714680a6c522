/*
 * Binds behaviac.StartCondition for Lua with behaviac.Precondition as parent; constructor ignores
 * Lua arguments and makes a new instance.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_StartCondition : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.StartCondition o=new behaviac.StartCondition();
            pushValue(l,true);
            pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            // The exception becomes a Lua error result instead of crossing the native boundary.
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.StartCondition");
        createTypeMetatable(l,constructor, typeof(behaviac.StartCondition),typeof(behaviac.Precondition));
    }
}
