/*
 * Binds the nested behaviac.ReferencedBehavior.ReferencedBehaviorTask for Lua under its dotted
 * name with behaviac.SingeChildTask as parent, while its outer type is bound with
 * behaviac.BehaviorNode as parent.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_ReferencedBehavior_ReferencedBehaviorTask : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.ReferencedBehavior.ReferencedBehaviorTask o=new behaviac.ReferencedBehavior.ReferencedBehaviorTask();
            // Two results reach Lua, true first and then the new task object.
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
        getTypeTable(l,"behaviac.ReferencedBehavior.ReferencedBehaviorTask");
        createTypeMetatable(l,constructor, typeof(behaviac.ReferencedBehavior.ReferencedBehaviorTask),typeof(behaviac.SingeChildTask));
    }
}
