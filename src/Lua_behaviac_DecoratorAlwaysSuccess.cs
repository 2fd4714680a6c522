/*
 * Binds behaviac.DecoratorAlwaysSuccess for Lua with behaviac.DecoratorNode as parent; constructor
 * always uses the parameterless constructor.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_DecoratorAlwaysSuccess : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.DecoratorAlwaysSuccess o=new behaviac.DecoratorAlwaysSuccess();
            pushValue(l,true);
            pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            // The caught exception becomes a Lua error result, keeping it from unwinding through
            // the native Lua caller.
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.DecoratorAlwaysSuccess");
        createTypeMetatable(l,constructor, typeof(behaviac.DecoratorAlwaysSuccess),typeof(behaviac.DecoratorNode));
    }
}
