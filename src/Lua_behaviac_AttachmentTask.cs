/*
 * Registers behaviac.AttachmentTask for Lua with BehaviorTask as its base, with no constructor or
 * members.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_AttachmentTask : LuaObject {
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.AttachmentTask");
        createTypeMetatable(l,null, typeof(behaviac.AttachmentTask),typeof(behaviac.BehaviorTask));
    }
}
