/*
 * Exposes behaviac.DecoratorCountLimit to Lua, so scripts can construct it and call IsValid and
 * CheckIfReInit on an instance. Each wrapper reads self from stack slot 1 and its arguments from
 * the following slots. It then calls the C# method and pushes true followed by the result. reg
 * must run against the Lua state before any of these wrappers are bound into the type table.
 */
using System;
using UnityEngine;
using SLua;
using Object = System.Object;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_DecoratorCountLimit : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.DecoratorCountLimit o=new behaviac.DecoratorCountLimit();
            // The leading true tells the SLua caller the call succeeded, and the return count
            // includes it, so 2 means the flag plus the object.
            pushValue(l,true);
            pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            // Any exception, including a failed argument conversion, is turned into a Lua error
            // here instead of unwinding across the native call.
            return error(l,e);
        }
    }
    /// <summary>
    /// The delegates are kept in static fields so they stay referenced for as long as native Lua
    /// may call them.
    /// </summary>
    static LuaCSFunction s_IsValid=new LuaCSFunction(IsValid);
    static LuaCSFunction s_CheckIfReInit=new LuaCSFunction(CheckIfReInit);

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int IsValid(IntPtr l) {
        try {
            behaviac.DecoratorCountLimit self=(behaviac.DecoratorCountLimit)checkSelf(l);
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
    static public int CheckIfReInit(IntPtr l) {
        try {
            behaviac.DecoratorCountLimit self=(behaviac.DecoratorCountLimit)checkSelf(l);
            behaviac.Agent a1;
            checkType(l,2,out a1);
            System.Boolean ret=self.CheckIfReInit(a1);
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.DecoratorCountLimit");
        addMember(l,s_IsValid);
        addMember(l,s_CheckIfReInit);
        createTypeMetatable(l,constructor, typeof(behaviac.DecoratorCountLimit),typeof(behaviac.DecoratorCount));
    }
}
