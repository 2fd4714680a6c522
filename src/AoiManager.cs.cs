/*
 * Exposes WelreNor.AoiManager to Lua through SLua. Each static wrapper reads its arguments off the
 * Lua stack, forwards them to the manager instance found at stack index 1, and pushes a true
 * status flag followed by any return value. Lua code reaches a manager through GetInstance_s or
 * the constructor, sets it up with InitAoiInfo and RegisterLuaHandler, then feeds objects and
 * watchers in through the Add, Update and Del calls and drives it with Update. reg builds the type
 * table that scripts look up, so it has to run on a Lua state before any script uses the type.
 */
using System;
using UnityEngine;
using SLua;
using WelreNor;

/// <summary>
/// Preserve stops Unity's managed code stripping from removing this class and its members even when
/// no C# code references them directly.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_WelreNor_AoiManager : LuaObject
{
    /// <summary>
    /// MonoPInvokeCallback marks the static method as callable from native code, which
    /// ahead-of-time builds such as IL2CPP need for a method handed to the Lua runtime as a
    /// LuaCSFunction.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int constructor(IntPtr l)
    {
        try
        {
            // Builds a new manager instead of returning the shared one from GetInstance_s, so a
            // script that calls the constructor gets a separate instance from the singleton.
            AoiManager manager = new AoiManager();
            // The true pushed first is the status flag that the SLua calling convention reads
            // before the real results, and it counts toward the return value, so this returns 2.
            pushValue(l, true);
            pushValue(l, manager);
            return 2;
        }
        catch (Exception ex)
        {
            // error(l, ex) reports the exception back to Lua instead of letting it cross the
            // native boundary; every wrapper below ends with the same catch.
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int Update(IntPtr l)
    {
        try
        {
            // checkSelf takes the receiver from index 1, so in a call such as mgr:Update() mgr
            // sits there and any explicit arguments start at index 2.
            AoiManager self = (AoiManager)checkSelf(l);
            self.Update();
            pushValue(l, true);
            return 1;
        }
        catch (Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int RegisterLuaHandler(IntPtr l)
    {
        try
        {
            AoiManager self = (AoiManager)checkSelf(l);
            LuaFunction enterFunc;
            // Both callbacks are read as LuaFunction objects and handed over unchanged; which
            // events call them is decided inside AoiManager.
            checkType(l, 2, out enterFunc);
            LuaFunction leaveFunc;
            checkType(l, 3, out leaveFunc);
            self.RegisterLuaHandler(enterFunc, leaveFunc);
            pushValue(l, true);
            return 1;
        }
        catch (Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int InitAoiInfo(IntPtr l)
    {
        try
        {
            AoiManager self = (AoiManager)checkSelf(l);
            int mapx;
            // The four ints are forwarded without range checks; for mgr:InitAoiInfo(a, b, c, d), a
            // lands at index 2 and d at index 5.
            checkType(l, 2, out mapx);
            int mapz;
            checkType(l, 3, out mapz);
            int zonex;
            checkType(l, 4, out zonex);
            int zonez;
            checkType(l, 5, out zonez);
            self.InitAoiInfo(mapx, mapz, zonex, zonez);
            pushValue(l, true);
            return 1;
        }
        catch (Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int Clear(IntPtr l)
    {
        try
        {
            AoiManager self = (AoiManager)checkSelf(l);
            // Returns only the status flag; whatever state Clear resets belongs to AoiManager.
            self.Clear();
            pushValue(l, true);
            return 1;
        }
        catch (Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int AddObj(IntPtr l)
    {
        try
        {
            AoiManager self = (AoiManager)checkSelf(l);
            int objid;
            checkType(l, 2, out objid);
            int x;
            checkType(l, 3, out x);
            int z;
            checkType(l, 4, out z);
            int size;
            checkType(l, 5, out size);
            // With arguments (7, 10, 20, 1), objid is 7 from index 2, x is 10, z is 20 and size is
            // 1 from indices 3 to 5; the int result is pushed after the flag, which gives a count
            // of 2.
            int result = self.AddObj(objid, x, z, size);
            pushValue(l, true);
            pushValue(l, result);
            return 2;
        }
        catch (Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int UpdateObj(IntPtr l)
    {
        try
        {
            AoiManager self = (AoiManager)checkSelf(l);
            int objid;
            checkType(l, 2, out objid);
            int x;
            checkType(l, 3, out x);
            int z;
            checkType(l, 4, out z);
            // Unlike AddObj there is no size argument here; only the id and the new position are
            // forwarded.
            self.UpdateObj(objid, x, z);
            pushValue(l, true);
            return 1;
        }
        catch (Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int DelObj(IntPtr l)
    {
        try
        {
            AoiManager self = (AoiManager)checkSelf(l);
            int objid;
            checkType(l, 2, out objid);
            // Needs only the id at index 2; the flag is the only result.
            self.DelObj(objid);
            pushValue(l, true);
            return 1;
        }
        catch (Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int AddWatcher(IntPtr l)
    {
        try
        {
            AoiManager self = (AoiManager)checkSelf(l);
            int objid;
            checkType(l, 2, out objid);
            int x;
            checkType(l, 3, out x);
            int z;
            checkType(l, 4, out z);
            int range;
            checkType(l, 5, out range);
            int eventFlag;
            checkType(l, 6, out eventFlag);
            // The five arguments take indices 2 to 6. The returned int is the second result, and
            // UpdateWatcher and DelWatcher each read an int watcher argument from index 2.
            int watcher = self.AddWatcher(objid, x, z, range, eventFlag);
            pushValue(l, true);
            pushValue(l, watcher);
            return 2;
        }
        catch (Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int UpdateWatcher(IntPtr l)
    {
        try
        {
            AoiManager self = (AoiManager)checkSelf(l);
            int watcher;
            checkType(l, 2, out watcher);
            int x;
            checkType(l, 3, out x);
            int z;
            checkType(l, 4, out z);
            self.UpdateWatcher(watcher, x, z);
            pushValue(l, true);
            return 1;
        }
        catch (Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int DelWatcher(IntPtr l)
    {
        try
        {
            AoiManager self = (AoiManager)checkSelf(l);
            int watcher;
            checkType(l, 2, out watcher);
            self.DelWatcher(watcher);
            pushValue(l, true);
            return 1;
        }
        catch (Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int GetAoiZoneObjs(IntPtr l)
    {
        try
        {
            AoiManager self = (AoiManager)checkSelf(l);
            int zoneid;
            checkType(l, 2, out zoneid);
            LuaFunction handler;
            checkType(l, 3, out handler);
            // The handler is a Lua function passed straight to GetAoiZoneObjs; apart from the
            // status flag, nothing from that call is returned to Lua.
            self.GetAoiZoneObjs(zoneid, handler);
            pushValue(l, true);
            return 1;
        }
        catch (Exception ex)
        {
            return error(l, ex);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int GetInstance_s(IntPtr l)
    {
        try
        {
            // Unlike the other wrappers this one does not call checkSelf, so it needs no instance
            // at index 1 and returns the shared instance from the Singleton base.
            AoiManager instance = AoiManager.GetInstance();
            pushValue(l, true);
            pushValue(l, instance);
            return 2;
        }
        catch (Exception ex)
        {
            return error(l, ex);
        }
    }

    [UnityEngine.Scripting.Preserve]
    public static void reg(IntPtr l)
    {
        // getTypeTable opens the table named by the full type name, the addMember calls fill it,
        // and createTypeMetatable finishes it, so these calls keep this order.
        getTypeTable(l, "WelreNor.AoiManager");
        addMember(l, Update);
        addMember(l, RegisterLuaHandler);
        addMember(l, InitAoiInfo);
        addMember(l, Clear);
        addMember(l, AddObj);
        addMember(l, UpdateObj);
        addMember(l, DelObj);
        addMember(l, AddWatcher);
        addMember(l, UpdateWatcher);
        addMember(l, DelWatcher);
        addMember(l, GetAoiZoneObjs);
        addMember(l, GetInstance_s);
        // Passing Singleton<AoiManager> as the parent type lets lookups that miss here fall back
        // to the base type's members, and constructor handles calls made on the type itself.
        createTypeMetatable(l, constructor, typeof(AoiManager), typeof(Singleton<AoiManager>));
    }
}
