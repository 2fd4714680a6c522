/*
 * Registers the Lua enum table for UnityEngine.WindZoneMode with its two named values, then pops
 * it off the stack.
 */
using System;
using SLua;
using UnityEngine;

[UnityEngine.Scripting.Preserve]
public class Lua_UnityEngine_WindZoneMode : LuaObject
{
    public static void reg(IntPtr l)
    {
        getEnumTable(l,"UnityEngine.WindZoneMode");
        addMember(l,0,"Directional");
        addMember(l,1,"Spherical");
        LuaDLL.lua_pop(l, 1);
    }
}
