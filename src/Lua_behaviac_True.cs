using System;
using SLua;
using UnityEngine.Scripting;

/// <summary>
/// Binds behaviac.True for Lua with behaviac.ConditionBase as parent; constructor builds it with no
/// arguments.
/// </summary>
[Preserve]
public class Lua_behaviac_True : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.True o=new behaviac.True();
            // The true flag is the first of the two results, and the object is the second.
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
        getTypeTable(l,"behaviac.True");
        createTypeMetatable(l,constructor, typeof(behaviac.True),typeof(behaviac.ConditionBase));
    }
}
