/*
 * Binds the nested behaviac.State.StateTask for Lua with behaviac.LeafTask as parent, a type whose
 * own binding passes null for its constructor.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_State_StateTask : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.State.StateTask o=new behaviac.State.StateTask();
            // Pushes true, then the object, for two results in all.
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
        getTypeTable(l,"behaviac.State.StateTask");
        createTypeMetatable(l,constructor, typeof(behaviac.State.StateTask),typeof(behaviac.LeafTask));
    }
}
