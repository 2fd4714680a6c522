/*
 * Makes behaviac.DecoratorLoopUntil constructible from Lua and links it to DecoratorCount. It adds
 * no script-visible members of its own.
 */
using System;
using UnityEngine;
using SLua;
using Object = System.Object;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_DecoratorLoopUntil : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.DecoratorLoopUntil o=new behaviac.DecoratorLoopUntil();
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
        getTypeTable(l,"behaviac.DecoratorLoopUntil");
        // Because there are no addMember calls here, its script-visible members come from the
        // DecoratorCount chain.
        createTypeMetatable(l,constructor, typeof(behaviac.DecoratorLoopUntil),typeof(behaviac.DecoratorCount));
    }
}
