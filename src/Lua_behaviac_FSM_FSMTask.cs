/*
 * Binds behaviac.FSM.FSMTask for Lua, naming behaviac.CompositeTask as parent, whose own binding
 * in turn names behaviac.BranchTask as its parent.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_FSM_FSMTask : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.FSM.FSMTask o=new behaviac.FSM.FSMTask();
            pushValue(l,true);
            pushValue(l,o);
            // Two results: true, then the object.
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.FSM.FSMTask");
        createTypeMetatable(l,constructor, typeof(behaviac.FSM.FSMTask),typeof(behaviac.CompositeTask));
    }
}
