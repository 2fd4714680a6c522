/*
 * Singleton wrapper around a native Aoi manager handle reached through AoiDll. The constructor
 * creates the handle and registers the script manager's Lua state and error handler with it. Every
 * other method forwards its arguments to the matching native call on that handle. Lua callbacks
 * cross as their Ref values. RegisterLuaHandler also keeps both LuaFunction objects in fields
 * until they are replaced. AddObj and AddWatcher return the native result unchanged.
 */
using System.Runtime.CompilerServices;
using SLua;
using GamePlugins;

namespace WelreNor
{
    public class AoiManager : Singleton<AoiManager>
    {
        private System.IntPtr mAoiPtr = System.IntPtr.Zero;
        private LuaFunction mEnterFunc;
        private LuaFunction mLeaveFunc;

        public AoiManager()
        {
            mAoiPtr = AoiDll.AoiManager_Create();
            AoiDll.AoiManager_RegisterLuaState(mAoiPtr, Singleton<ScriptManager>.Instance.GetLuaState().handle, Singleton<ScriptManager>.Instance.GetLuaErrorHandler());
        }

        public static AoiManager GetInstance()
        {
            return Singleton<AoiManager>.Instance;
        }

        public void Update()
        {
            AoiDll.AoiManager_Update(mAoiPtr);
        }

        public void RegisterLuaHandler(LuaFunction enterFunc, LuaFunction leaveFunc)
        {
            mEnterFunc = enterFunc;
            mLeaveFunc = leaveFunc;
            // Only the refs reach native code; GetAoiZoneObjs likewise passes luaFunc.Ref without
            // storing luaFunc.
            AoiDll.AoiManager_RegisterLuaHandler(mAoiPtr, mEnterFunc.Ref, mLeaveFunc.Ref);
        }

        public void InitAoiInfo(int mapW, int mapH, int zoneW, int zoneH)
        {
            AoiDll.AoiManager_InitAoiInfo(mAoiPtr, mapW, mapH, zoneW, zoneH);
        }

        public void Clear()
        {
            AoiDll.AoiManager_Clear(mAoiPtr);
        }

        public int AddObj(int objid, int x, int z, int size)
        {
            return AoiDll.AoiManager_AddObj(mAoiPtr, objid, x, z, size);
        }

        public void UpdateObj(int objid, int x, int z)
        {
            AoiDll.AoiManager_UpdateObj(mAoiPtr, objid, x, z);
        }

        public void DelObj(int objid)
        {
            AoiDll.AoiManager_DelObj(mAoiPtr, objid);
        }

        public int AddWatcher(int objid, int x, int z, int range, int eventFlag)
        {
            return AoiDll.AoiManager_AddWatcher(mAoiPtr, objid, x, z, range, eventFlag);
        }

        public void UpdateWatcher(int watcher, int x, int z)
        {
            AoiDll.AoiManager_UpdateWatcher(mAoiPtr, watcher, x, z);
        }

        public void DelWatcher(int watcher)
        {
            AoiDll.AoiManager_DelWatcher(mAoiPtr, watcher);
        }

        public void GetAoiZoneObjs(int zoneid, LuaFunction luaFunc)
        {
            AoiDll.AoiManager_GetAoiZoneObjs(mAoiPtr, zoneid, luaFunc.Ref);
        }
    }
}
