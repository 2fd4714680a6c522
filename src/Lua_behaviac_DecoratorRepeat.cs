/*
 * Wraps behaviac.DecoratorRepeat for Lua with a constructor plus Count and IsValid. Each wrapper
 * converts stack arguments to C# types, calls the instance method and returns a success flag
 * followed by the result. The parent type given at registration is DecoratorCount.
 */
using System;
using UnityEngine;
using SLua;
using Object = System.Object;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_DecoratorRepeat : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.DecoratorRepeat o=new behaviac.DecoratorRepeat();
            pushValue(l,true);
            pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// These delegate fields are created once when the class initializes and are passed to
    /// addMember in reg.
    /// </summary>
    static LuaCSFunction s_Count=new LuaCSFunction(Count);
    static LuaCSFunction s_IsValid=new LuaCSFunction(IsValid);

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int Count(IntPtr l) {
        try {
            behaviac.DecoratorRepeat self=(behaviac.DecoratorRepeat)checkSelf(l);
            behaviac.Agent a1;
            checkType(l,2,out a1);
            // The Int32 from Count is pushed as is, with no range check applied here.
            System.Int32 ret=self.Count(a1);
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
            behaviac.DecoratorRepeat self=(behaviac.DecoratorRepeat)checkSelf(l);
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
            // A wrongly typed self, or an argument that fails conversion, throws inside the try
            // and ends up here.
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.DecoratorRepeat");
        addMember(l,s_Count);
        addMember(l,s_IsValid);
        createTypeMetatable(l,constructor, typeof(behaviac.DecoratorRepeat),typeof(behaviac.DecoratorCount));
    }
}
