/*
 * Registers behaviac.DecoratorCount with Lua as a type table that inherits DecoratorNode, without
 * a constructor scripts could call.
 */
using System;
using UnityEngine;
using SLua;
using Object = System.Object;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_DecoratorCount : LuaObject {
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.DecoratorCount");
        createTypeMetatable(l,null, typeof(behaviac.DecoratorCount),typeof(behaviac.DecoratorNode));
    }
}
