/*
 * Binds behaviac.WaitState for Lua through SLua: reg registers its type table and metatable under
 * behaviac.State, and constructor makes the object.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_WaitState : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.WaitState o=new behaviac.WaitState();
            // Returns 2 for the two pushed values, true then the object; exceptions go to error.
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
        getTypeTable(l,"behaviac.WaitState");
        createTypeMetatable(l,constructor, typeof(behaviac.WaitState),typeof(behaviac.State));
    }
}
