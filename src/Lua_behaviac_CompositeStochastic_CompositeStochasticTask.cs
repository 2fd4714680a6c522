/*
 * Exposes the nested behaviac.CompositeStochastic.CompositeStochasticTask to Lua under its dotted
 * name, with CompositeTask as its base and a constructor taking no arguments.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_CompositeStochastic_CompositeStochasticTask : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            // The task is created without reading the stack, so extra Lua arguments are ignored.
            // True and the task are returned as two values, and any exception becomes a Lua error.
            behaviac.CompositeStochastic.CompositeStochasticTask o=new behaviac.CompositeStochastic.CompositeStochasticTask();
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
        getTypeTable(l,"behaviac.CompositeStochastic.CompositeStochasticTask");
        createTypeMetatable(l,constructor, typeof(behaviac.CompositeStochastic.CompositeStochasticTask),typeof(behaviac.CompositeTask));
    }
}
