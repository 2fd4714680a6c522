/*
 * Binds behaviac.WaitFramesState for Lua through SLua: reg registers the type with behaviac.State
 * as its parent, and constructor builds a new instance for each Lua call.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_WaitFramesState : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.WaitFramesState o=new behaviac.WaitFramesState();
            // The count 2 covers both pushed values, true and the new object; on an exception
            // error reports instead.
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
        getTypeTable(l,"behaviac.WaitFramesState");
        createTypeMetatable(l,constructor, typeof(behaviac.WaitFramesState),typeof(behaviac.State));
    }
}
