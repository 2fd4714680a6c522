/*
 * Registers behaviac.ComparerRegister for Lua with no base type, no members and no constructor.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_behaviac_ComparerRegister : LuaObject {
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"behaviac.ComparerRegister");
        createTypeMetatable(l,null, typeof(behaviac.ComparerRegister));
    }
}
