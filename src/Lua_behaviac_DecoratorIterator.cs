/*
 * Binds behaviac.DecoratorIterator for Lua with a constructor, IsValid and IterateIt. IterateIt
 * takes a ref integer, which Lua cannot pass by reference. The wrapper therefore reads the
 * starting value from an ordinary argument and hands the updated value back as an extra result.
 * reg must run before scripts can reach any of this.
 */
using System;
using UnityEngine;
using SLua;
using Object = System.Object;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_DecoratorIterator : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.DecoratorIterator o=new behaviac.DecoratorIterator();
            pushValue(l,true);
            pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    static LuaCSFunction s_IsValid=new LuaCSFunction(IsValid);
    static LuaCSFunction s_IterateIt=new LuaCSFunction(IterateIt);

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int IsValid(IntPtr l) {
        try {
            behaviac.DecoratorIterator self=(behaviac.DecoratorIterator)checkSelf(l);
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
    static public int IterateIt(IntPtr l) {
        try {
            behaviac.DecoratorIterator self=(behaviac.DecoratorIterator)checkSelf(l);
            behaviac.Agent a1;
            checkType(l,2,out a1);
            System.Int32 a2;
            // Arguments 3 and 4 are both read as Int32, and the second of them seeds the ref
            // parameter.
            checkType(l,3,out a2);
            System.Int32 a3;
            checkType(l,4,out a3);
            System.Boolean ret=self.IterateIt(a1,a2,ref a3);
            pushValue(l,true);
            pushValue(l,ret);
            // The updated ref value is pushed third, after the success flag and the Boolean
            // result, which is why the count is 3. For example, if the method raises a passed 0 to
            // 5, the pushed values are true, ret, 5.
            pushValue(l,a3);
            return 3;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.DecoratorIterator");
        addMember(l,s_IsValid);
        addMember(l,s_IterateIt);
        createTypeMetatable(l,constructor, typeof(behaviac.DecoratorIterator),typeof(behaviac.DecoratorNode));
    }
}
