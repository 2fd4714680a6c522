/*
 * Registers UnityEngine.WrapMode names and values in a Lua enum table, then pops it.
 */
using System;
using SLua;
using UnityEngine;

[UnityEngine.Scripting.Preserve]
public class Lua_UnityEngine_WrapMode : LuaObject
{
    public static void reg(IntPtr l)
    {
        getEnumTable(l,"UnityEngine.WrapMode");
        addMember(l,0,"Default");
        addMember(l,1,"Clamp");
        // Once shares value 1 with Clamp.
        addMember(l,1,"Once");
        addMember(l,2,"Loop");
        addMember(l,4,"PingPong");
        addMember(l,8,"ClampForever");
        LuaDLL.lua_pop(l, 1);
    }
}
