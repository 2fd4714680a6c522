/*
 * Registers behaviac.CompareValueObject for Lua, naming ICompareValue<object> as its base, with a
 * constructor that takes no arguments.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_CompareValueObject : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            // No argument count check is made, so anything Lua passes is ignored. The comparer
            // follows true on the stack.
            behaviac.CompareValueObject o=new behaviac.CompareValueObject();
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
        getTypeTable(l,"behaviac.CompareValueObject");
        createTypeMetatable(l,constructor, typeof(behaviac.CompareValueObject),typeof(behaviac.ICompareValue<object>));
    }
}
