/*
 * Registers the FPSMonitor component for Lua with no constructor, using MonoBehaviour as its base
 * for member lookup.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_FPSMonitor : LuaObject {
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"FPSMonitor");
        createTypeMetatable(l,null, typeof(global::FPSMonitor),typeof(UnityEngine.MonoBehaviour));
    }
}
