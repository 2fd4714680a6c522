/*
 * Binds behaviac.WaitFrames for Lua through SLua: reg registers its type, with
 * behaviac.BehaviorNode as parent, and constructor creates instances when Lua calls it.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_WaitFrames : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.WaitFrames o=new behaviac.WaitFrames();
            // Two values go back to Lua, true and then the object; a thrown exception is handed to
            // error.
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
        getTypeTable(l,"behaviac.WaitFrames");
        createTypeMetatable(l,constructor, typeof(behaviac.WaitFrames),typeof(behaviac.BehaviorNode));
    }
}
