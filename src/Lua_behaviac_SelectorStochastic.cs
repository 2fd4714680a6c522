/*
 * Binds behaviac.SelectorStochastic for Lua with behaviac.CompositeStochastic as parent;
 * constructor builds a new instance with no arguments.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_SelectorStochastic : LuaObject {
    /// <summary>
    /// These attributes make the static method callable from native Lua in AOT builds and keep it
    /// through code stripping.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            behaviac.SelectorStochastic o=new behaviac.SelectorStochastic();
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
        getTypeTable(l,"behaviac.SelectorStochastic");
        createTypeMetatable(l,constructor, typeof(behaviac.SelectorStochastic),typeof(behaviac.CompositeStochastic));
    }
}
