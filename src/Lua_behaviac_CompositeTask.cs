/*
 * Lets Lua scripts create behaviac.CompositeTask objects: reg registers the type under its full
 * dotted name with behaviac.BranchTask as parent, and hands constructor to that metatable.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_CompositeTask : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.CompositeTask o=new behaviac.CompositeTask();
            // Two results reach Lua, a true flag first and then the new object.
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
        getTypeTable(l,"behaviac.CompositeTask");
        createTypeMetatable(l,constructor, typeof(behaviac.CompositeTask),typeof(behaviac.BranchTask));
    }
}
