/*
 * Binds behaviac.ComputeValueShort for Lua: constructor ignores Lua arguments and builds a new
 * instance, and reg sets behaviac.ComputeValue<short> as parent.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_ComputeValueShort : LuaObject {
    /// <summary>
    /// Both attributes are needed: one marks this as a native callback for AOT builds, the other
    /// keeps it through code stripping.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.ComputeValueShort o=new behaviac.ComputeValueShort();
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
        getTypeTable(l,"behaviac.ComputeValueShort");
        createTypeMetatable(l,constructor, typeof(behaviac.ComputeValueShort),typeof(behaviac.ComputeValue<short>));
    }
}
