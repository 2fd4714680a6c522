/*
 * Exposes the nested behaviac.AttachAction.ActionConfig to Lua under its dotted name, with no base
 * type and a constructor taking no arguments.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_AttachAction_ActionConfig : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            // Any arguments from Lua are ignored, and the new config follows the true flag on the
            // stack.
            behaviac.AttachAction.ActionConfig o=new behaviac.AttachAction.ActionConfig();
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
        getTypeTable(l,"behaviac.AttachAction.ActionConfig");
        createTypeMetatable(l,constructor, typeof(behaviac.AttachAction.ActionConfig));
    }
}
