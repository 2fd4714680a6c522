// Stand-in for the game's native Lua profiler plugin (LuaProfileDll): times the span between Start and Stop, keeps
// user data, and Save writes them with the Lua state's memory in use as a text report.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using SLua;

namespace GamePlugins
{
    public static class LuaProfileDll
    {
        class Profile
        {
            public IntPtr L;
            public readonly Stopwatch Watch = new Stopwatch();
            public readonly Dictionary<string, string> Data = new Dictionary<string, string>();
        }

        static Profile Get(IntPtr p) { return (Profile)GCHandle.FromIntPtr(p).Target; }

        public static IntPtr LuaProfile_Create() { return GCHandle.ToIntPtr(GCHandle.Alloc(new Profile())); }

        public static void LuaProfile_Start(IntPtr p, IntPtr L)
        {
            Profile prof = Get(p);
            prof.L = L;
            prof.Watch.Restart();
        }

        public static void LuaProfile_Stop(IntPtr p) { Get(p).Watch.Stop(); }

        public static void LuaProfile_AddUserData(IntPtr p, string key, string val) { Get(p).Data[key] = val; }

        public static int LuaProfile_GetProfileTime(IntPtr p) { return (int)Get(p).Watch.ElapsedMilliseconds; }

        public static void LuaProfile_Save(IntPtr p, string path)
        {
            Profile prof = Get(p);
            var sb = new StringBuilder();
            sb.Append("profile_time_ms=").Append(prof.Watch.ElapsedMilliseconds).Append('\n');
            if (prof.L != IntPtr.Zero)
                sb.Append("lua_memory_kb=").Append(LuaDLL.lua_gc(prof.L, LuaGCOptions.LUA_GCCOUNT, 0)).Append('\n');
            foreach (var kv in prof.Data) sb.Append(kv.Key).Append('=').Append(kv.Value).Append('\n');
            File.WriteAllText(path, sb.ToString());
        }
    }
}
