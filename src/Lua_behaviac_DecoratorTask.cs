/*
 * Registers behaviac.DecoratorTask with Lua under SingeChildTask as its base, without a
 * constructor, so scripts cannot create one.
 */
using System;
using UnityEngine;
using SLua;
using Object = System.Object;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_DecoratorTask : LuaObject {
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.DecoratorTask");
        createTypeMetatable(l,null, typeof(behaviac.DecoratorTask),typeof(behaviac.SingeChildTask));
    }
}
