// Replacement for the SLua runtime's native binding (slua.dll): the Lua 5.4 C API from KeraLua's liblua54, with the
// functions that are macros in 5.4 written out.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace SLua
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int LuaCSFunction(IntPtr l);

    /// <summary>
    /// Lua 5.4 also defines SETPAUSE (6), SETSTEPMUL (7), ISRUNNING (9), GEN (10) and INC (11);
    /// this enum names only the first six options.
    /// </summary>
    public enum LuaGCOptions
    {
        LUA_GCSTOP = 0,
        LUA_GCRESTART = 1,
        LUA_GCCOLLECT = 2,
        LUA_GCCOUNT = 3,
        LUA_GCCOUNTB = 4,
        LUA_GCSTEP = 5,
    }

    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
    }

    public static class LuaDLL
    {
        const string LIB = "lua54";
        public const int LUA_REGISTRYINDEX = -1000000 - 1000;
        public const int LUA_RIDX_MAINTHREAD = 1;
        public const int LUA_OK = 0;
        public const int LUA_YIELD = 1;
        public const int LUA_MULTRET = -1;

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr luaL_newstate();
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void luaL_openlibs(IntPtr l);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_close(IntPtr l);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_gettop(IntPtr l);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_settop(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_absindex(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushvalue(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_rotate(IntPtr l, int idx, int n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_type(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_isinteger(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_toboolean(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern long lua_tointegerx(IntPtr l, int idx, IntPtr isnum);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern double lua_tonumberx(IntPtr l, int idx, IntPtr isnum);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern IntPtr lua_tolstring(IntPtr l, int idx, out UIntPtr len);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr lua_touserdata(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr lua_tothread(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_rawequal(IntPtr l, int a, int b);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushnil(IntPtr l);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushnumber(IntPtr l, double n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushinteger(IntPtr l, long n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern IntPtr lua_pushlstring(IntPtr l, byte[] s, UIntPtr len);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushboolean(IntPtr l, int b);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushcclosure(IntPtr l, LuaCSFunction fn, int n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_getglobal(IntPtr l, string name);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_setglobal(IntPtr l, string name);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_gettable(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_settable(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_getfield(IntPtr l, int idx, string k);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_setfield(IntPtr l, int idx, string k);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_rawget(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_rawset(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_rawgeti(IntPtr l, int idx, long n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_rawseti(IntPtr l, int idx, long n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_createtable(IntPtr l, int narr, int nrec);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr lua_newuserdatauv(IntPtr l, UIntPtr size, int nuvalue);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_getmetatable(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_setmetatable(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_next(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern long lua_rawlen(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern void lua_callk(IntPtr l, int nargs, int nresults, IntPtr ctx, IntPtr k);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern int lua_pcallk(IntPtr l, int nargs, int nresults, int errfunc, IntPtr ctx, IntPtr k);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern int luaL_loadbufferx(IntPtr l, byte[] buff, UIntPtr size, string name, string mode);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int luaL_ref(IntPtr l, int t);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void luaL_unref(IntPtr l, int t, int r);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr lua_newthread(IntPtr l);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_resume(IntPtr l, IntPtr from, int narg, out int nres);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_xmove(IntPtr from, IntPtr to, int n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void luaL_traceback(IntPtr l, IntPtr l1, string msg, int level);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern int lua_gc(IntPtr l, int what, int data, int data2);

        public static void lua_pop(IntPtr l, int n) { lua_settop(l, -n - 1); }
        public static void lua_newtable(IntPtr l) { lua_createtable(l, 0, 0); }
        public static void lua_insert(IntPtr l, int idx) { lua_rotate(l, idx, 1); }
        public static void lua_remove(IntPtr l, int idx) { lua_rotate(l, idx, -1); lua_pop(l, 1); }
        public static void lua_pushcfunction(IntPtr l, LuaCSFunction fn) { lua_pushcclosure(l, fn, 0); }
        public static bool lua_isfunction(IntPtr l, int idx) { return lua_type(l, idx) == (int)LuaTypes.LUA_TFUNCTION; }
        public static bool lua_isnil(IntPtr l, int idx) { return lua_type(l, idx) == (int)LuaTypes.LUA_TNIL; }
        public static void lua_call(IntPtr l, int nargs, int nresults) { lua_callk(l, nargs, nresults, IntPtr.Zero, IntPtr.Zero); }
        public static int lua_pcall(IntPtr l, int nargs, int nresults, int errfunc) { return lua_pcallk(l, nargs, nresults, errfunc, IntPtr.Zero, IntPtr.Zero); }
        public static long lua_tointeger(IntPtr l, int idx) { return lua_tointegerx(l, idx, IntPtr.Zero); }
        public static double lua_tonumber(IntPtr l, int idx) { return lua_tonumberx(l, idx, IntPtr.Zero); }

        /// <summary>COUNT gives kilobytes in use; STEP takes its size in data.</summary>
        public static int lua_gc(IntPtr l, LuaGCOptions what, int data) { return lua_gc(l, (int)what, data, 0); }

        public static void lua_pushstring(IntPtr l, string s)
        {
            if (s == null) { lua_pushnil(l); return; }
            lua_pushbytes(l, Encoding.UTF8.GetBytes(s));
        }

        public static void lua_pushbytes(IntPtr l, byte[] b) { lua_pushlstring(l, b, (UIntPtr)b.Length); }

        public static byte[] lua_tobytes(IntPtr l, int idx)
        {
            UIntPtr len;
            IntPtr p = lua_tolstring(l, idx, out len);
            if (p == IntPtr.Zero) return null;
            byte[] b = new byte[(int)len];
            Marshal.Copy(p, b, 0, b.Length);
            return b;
        }

        public static string lua_tostring(IntPtr l, int idx)
        {
            byte[] b = lua_tobytes(l, idx);
            return b == null ? null : Encoding.UTF8.GetString(b);
        }

        public static int luaL_loadbuffer(IntPtr l, byte[] buff, string name) { return luaL_loadbufferx(l, buff, (UIntPtr)buff.Length, name, null); }
    }
}
