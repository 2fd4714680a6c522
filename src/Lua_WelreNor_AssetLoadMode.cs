/*
 * Publishes the WelreNor.AssetLoadMode members to Lua as named integers 0 to 2, then pops the
 * table.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_WelreNor_AssetLoadMode : LuaObject {
    static public void reg(IntPtr l) {
        getEnumTable(l,"WelreNor.AssetLoadMode");
        addMember(l,0,"Default");
        addMember(l,1,"ResoucesMode");
        addMember(l,2,"AssetBundleMode");
        LuaDLL.lua_pop(l, 1);
    }
}
