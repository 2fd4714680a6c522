/*
 * Registers behaviac.BehaviorTree for Lua with BehaviorNode as its base and a constructor taking
 * no arguments.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_BehaviorTree : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            // The stack is not inspected, so extra Lua arguments have no effect. Lua receives true
            // and the new tree.
            behaviac.BehaviorTree o=new behaviac.BehaviorTree();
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
        getTypeTable(l,"behaviac.BehaviorTree");
        createTypeMetatable(l,constructor, typeof(behaviac.BehaviorTree),typeof(behaviac.BehaviorNode));
    }
}
