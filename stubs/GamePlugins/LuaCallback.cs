// Part of the native plugin stand-ins (NetWorkDll, AoiDll): calls a Lua function held by registry reference on the
// registered lua_State, under the registered error handler, as the native plugins do. Errors go to SLua's errorDelegate.
using System;
using SLua;

namespace GamePlugins
{
    static class LuaCallback
    {
        public static void Call(IntPtr L, int errfn, int fnRef, params object[] args)
        {
            if (L == IntPtr.Zero || fnRef == 0) return;
            int top = LuaDLL.lua_gettop(L);
            LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, errfn);
            LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, fnRef);
            foreach (object a in args) LuaObject.pushVar(L, a);
            if (LuaDLL.lua_pcall(L, args.Length, 0, top + 1) != 0) LuaState.ReportError(LuaDLL.lua_tostring(L, -1));
            LuaDLL.lua_settop(L, top);
        }
    }
}
