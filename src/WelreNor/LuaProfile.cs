/*
 * Wraps a native Lua profiler handle that is created once when the singleton is built. Start
 * attaches it to ScriptManager's Lua state, so that state must exist first. Stop, Save,
 * AddUserData and GetProfileTime then forward to the native side. Every method does nothing, or
 * returns 0, when creation produced no handle.
 */
using GamePlugins;
using System;
using SLua;

namespace WelreNor
{
    public class LuaProfile : Singleton<LuaProfile>
    {
        private IntPtr mPtr = IntPtr.Zero;

        public LuaProfile()
        {
            mPtr = LuaProfileDll.LuaProfile_Create();
        }

        public static LuaProfile GetInstance()
        {
            return Instance;
        }

        public void Start()
        {
            if (mPtr != IntPtr.Zero)
            {
                // Passes the raw handle of ScriptManager's current Lua state, so profiling follows
                // whichever state exists at the moment Start is called.
                LuaProfileDll.LuaProfile_Start(mPtr,
                    Singleton<ScriptManager>.Instance.GetLuaState().handle);
            }
        }

        public void Stop()
        {
            if (mPtr != IntPtr.Zero)
            {
                LuaProfileDll.LuaProfile_Stop(mPtr);
            }
        }

        public void Save()
        {
            if (mPtr != IntPtr.Zero)
            {
                // The file name is appended straight to PersistentDataPath with the current frame
                // count. On frame 1200 it ends in "profile_1200.txt", so saves on different frames
                // do not overwrite each other.
                string path = string.Format("{0}profile_{1}.txt",
                    AssetConfig.PersistentDataPath, UnityEngine.Time.frameCount);
                LuaProfileDll.LuaProfile_Save(mPtr, path);
            }
        }

        public void AddUserData(string key, string val)
        {
            if (mPtr != IntPtr.Zero)
            {
                LuaProfileDll.LuaProfile_AddUserData(mPtr, key, val);
            }
        }

        public int GetProfileTime()
        {
            if (mPtr != IntPtr.Zero)
            {
                return LuaProfileDll.LuaProfile_GetProfileTime(mPtr);
            }
            return 0;
        }
    }
}
