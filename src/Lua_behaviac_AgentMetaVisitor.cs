/*
 * Makes behaviac.AgentMetaVisitor available to Lua as a type with no registered methods and a
 * parameterless constructor.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_AgentMetaVisitor : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            // No argument count check is made. Whatever Lua passes is ignored, and a fresh visitor
            // is pushed after true.
            behaviac.AgentMetaVisitor o=new behaviac.AgentMetaVisitor();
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
        getTypeTable(l,"behaviac.AgentMetaVisitor");
        createTypeMetatable(l,constructor, typeof(behaviac.AgentMetaVisitor));
    }
}
