/*
 * Exposes behaviac.WithPrecondition to Lua through SLua with a constructor and an IsValid wrapper.
 * Both push a true flag before their result and route exceptions to error. reg adds IsValid to the
 * type table and builds a metatable whose base is BehaviorNode.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[UnityEngine.Scripting.Preserve]
public class Lua_behaviac_WithPrecondition : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int constructor(IntPtr l) {
        try {
            behaviac.WithPrecondition o;
            o=new behaviac.WithPrecondition();
            // The leading true precedes the new object, giving the two values counted by the
            // return.
            pushValue(l,true);
            pushValue(l,o);
            return 2;
        }
         catch(Exception e){
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int IsValid(IntPtr l) {
        try {
            behaviac.WithPrecondition self=(behaviac.WithPrecondition)checkSelf(l);
            behaviac.Agent a1;
            // The receiver comes from slot 1, so the Agent is in slot 2 and the BehaviorTask is in
            // slot 3.
            checkType<behaviac.Agent>(l,2,out a1);
            behaviac.BehaviorTask a2;
            checkType<behaviac.BehaviorTask>(l,3,out a2);
            var ret=self.IsValid(a1,a2);
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
         catch(Exception e){
            return error(l,e);
        }
    }
    [UnityEngine.Scripting.PreserveAttribute()]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.WithPrecondition");
        addMember(l,IsValid);
        // The constructor is supplied here, so Lua can create instances through the type's
        // metatable.
        createTypeMetatable(l,constructor, typeof(behaviac.WithPrecondition),typeof(behaviac.BehaviorNode));
    }
}
