/*
 * Binds behaviac.DecoratorAlwaysFailure for Lua, registered with behaviac.DecoratorNode as parent;
 * constructor ignores Lua arguments and returns a new instance.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_DecoratorAlwaysFailure : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.DecoratorAlwaysFailure o=new behaviac.DecoratorAlwaysFailure();
            // The leading true flag comes before the object, giving Lua two results in all.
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
        getTypeTable(l,"behaviac.DecoratorAlwaysFailure");
        createTypeMetatable(l,constructor, typeof(behaviac.DecoratorAlwaysFailure),typeof(behaviac.DecoratorNode));
    }
}
