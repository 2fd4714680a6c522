/*
 * Binds the behaviac.DecoratorNode base type for Lua with two methods and a read-write
 * m_bDecorateWhenChildEnds field. No constructor is registered, so scripts cannot create it
 * directly. The getter and setter each take the instance from slot 1 and read or write the field
 * directly on it.
 */
using System;
using UnityEngine;
using SLua;
using Object = System.Object;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_DecoratorNode : LuaObject {
    static LuaCSFunction s_IsManagingChildrenAsSubTrees=new LuaCSFunction(IsManagingChildrenAsSubTrees);
    static LuaCSFunction s_IsValid=new LuaCSFunction(IsValid);

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int IsManagingChildrenAsSubTrees(IntPtr l) {
        try {
            behaviac.DecoratorNode self=(behaviac.DecoratorNode)checkSelf(l);
            // Takes no arguments besides self.
            System.Boolean ret=self.IsManagingChildrenAsSubTrees();
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int IsValid(IntPtr l) {
        try {
            behaviac.DecoratorNode self=(behaviac.DecoratorNode)checkSelf(l);
            behaviac.Agent a1;
            checkType(l,2,out a1);
            behaviac.BehaviorTask a2;
            checkType(l,3,out a2);
            System.Boolean ret=self.IsValid(a1,a2);
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_m_bDecorateWhenChildEnds(IntPtr l) {
        try {
            behaviac.DecoratorNode self=(behaviac.DecoratorNode)checkSelf(l);
            pushValue(l,true);
            // The field is read at call time, so Lua sees its current value rather than a snapshot
            // taken at registration.
            pushValue(l,self.m_bDecorateWhenChildEnds);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_m_bDecorateWhenChildEnds(IntPtr l) {
        try {
            behaviac.DecoratorNode self=(behaviac.DecoratorNode)checkSelf(l);
            System.Boolean v;
            // The new value comes from slot 2 and must convert to Boolean. If it does not, the
            // field stays unchanged and error reports the failure.
            checkType(l,2,out v);
            self.m_bDecorateWhenChildEnds=v;
            pushValue(l,true);
            // Only the success flag is returned, since an assignment yields no value.
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.DecoratorNode");
        addMember(l,s_IsManagingChildrenAsSubTrees);
        addMember(l,s_IsValid);
        // Binds the name to the getter and setter pair, and the trailing true marks it as an
        // instance member.
        addMember(l,"m_bDecorateWhenChildEnds",get_m_bDecorateWhenChildEnds,set_m_bDecorateWhenChildEnds,true);
        createTypeMetatable(l,null, typeof(behaviac.DecoratorNode),typeof(behaviac.BehaviorNode));
    }
}
