/*
 * Registers WelreNor.WelreNor for Lua with MonoBehaviour as its base and no constructor wrapper.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_WelreNor_WelreNor : LuaObject {
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"WelreNor.WelreNor");
        createTypeMetatable(l,null, typeof(WelreNor.WelreNor),typeof(UnityEngine.MonoBehaviour));
    }
}
