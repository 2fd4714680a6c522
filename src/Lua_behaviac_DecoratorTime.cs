/*
 * Makes behaviac.DecoratorTime constructible from Lua, adding no members of its own to those
 * inherited from DecoratorNode.
 */
using System;
using UnityEngine;
using SLua;
using Object = System.Object;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_DecoratorTime : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            // A failure in the parameterless constructor is caught and returned as a Lua error
            // rather than as a result.
            behaviac.DecoratorTime o=new behaviac.DecoratorTime();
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
        getTypeTable(l,"behaviac.DecoratorTime");
        createTypeMetatable(l,constructor, typeof(behaviac.DecoratorTime),typeof(behaviac.DecoratorNode));
    }
}
