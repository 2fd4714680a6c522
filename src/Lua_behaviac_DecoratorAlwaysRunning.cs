/*
 * Binds behaviac.DecoratorAlwaysRunning for Lua with behaviac.DecoratorNode as parent, so Lua can
 * create one through constructor.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_DecoratorAlwaysRunning : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.DecoratorAlwaysRunning o=new behaviac.DecoratorAlwaysRunning();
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
        // Must precede createTypeMetatable, which finishes the table opened here and attaches
        // constructor to it.
        getTypeTable(l,"behaviac.DecoratorAlwaysRunning");
        createTypeMetatable(l,constructor, typeof(behaviac.DecoratorAlwaysRunning),typeof(behaviac.DecoratorNode));
    }
}
